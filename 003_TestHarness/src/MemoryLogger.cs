/*
 * Collects test reports in an in-memory byte stream instead of a file. write(sender, e) builds the
 * same compact or detailed report as the other loggers as one string and appends it, write(string)
 * appends raw text, Read returns everything buffered so far, and Clear discards it. Each character
 * is stored as a single byte, and Read turns each byte back into one character.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;


namespace TestHarness
	{
	/// <summary>
	/// Summary description for MemoryLogger.
	/// </summary>
	public class MemoryLogger : ILogger
		{

		private bool _ShowAll;
        /// <summary>
        /// Grows with every write until Clear replaces it.
        /// </summary>
        protected MemoryStream output = new MemoryStream();
        public bool ShowAll
			{
			get
				{
				return _ShowAll;
				}
			set
				{
				_ShowAll = value;
				}
			}

		private string _FilePath;
		public string FilePath
			{
			get
				{
				return _FilePath;
				}
			set
				{
				_FilePath = value;
				}
			}

		public MemoryLogger()
			{
			FilePath = System.Environment.CurrentDirectory;
			_Append = false;
			}
		private bool _Append;
		public bool Append
			{
			get
				{
				return _Append;
				}
			set
				{
				_Append = value;
				}
			}
		public void write(object sender, TestCompleteEventArgs e)
			{
			try
				{
				string Content = "\n-------------------------------------------------Start of Test------------------------------------------------\n";

				// write to the buffer

				Content = Content + "Test Name: " + e.TestName + "\n";
				Content = Content + "\tFile: " + e.File + "\n";
				Content = Content + "\tAssembly Name: " + e.FullAssemblyName + "\n";
				if(_ShowAll)	// more detailed output
					{					
					Content += "\tInterfaces: ";
					string itf = "None";
					Type[] interfaces = sender.GetType().GetInterfaces();
					// "None" marks that no interface has been added yet, so only the first name
					// goes in without a leading comma.
					foreach(Type interfaceType in interfaces)
						if (itf == "None")
							{
							Content+= interfaceType.ToString();
							itf = interfaceType.ToString();
							}
						else
							Content = Content+", "+interfaceType.ToString();
					Content = Content + "\n\tType: "+e.Type+"\n";
					Content = Content+"\tBase Type: "+sender.GetType().BaseType+"\n";
					Content = Content + "\tResult: "+e.Result+"\n";
					Content = Content + "\tTime Tested: " + DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToShortTimeString()+"\n";
					for(int i = 0; i < e.TestInputs.Count; i++)
						{
						// write input and output to the buffer
						Content = Content + "Input " + i.ToString() + ":\n=====\n" + e.TestInputs[i] + "\n";
						Content = Content + "Output " + i.ToString() + ":\n======\n" + e.TestOutputs[i] + "\n";

						}
									
					}
				else
					{
					Content = Content + "\t Result: " + e.Result + "\n";		// compact output
					}
				Content = Content+"============================= End of Test===========================\n";
			
				// write(buffer) to the output stream

				byte[] Bytes = new byte[Content.Length];
				for(int i = 0; i < Content.Length; i++)
					Bytes[i] = System.Convert.ToByte(Content[i]);
				output.Write(Bytes,0,Bytes.Length);

				}
			catch(Exception ee)
				{
				MessageBox.Show(ee.Message);
				}
			}
        /// <summary>
        /// Closing the old stream drops its contents, and the new empty stream lets later writes
        /// and Read keep working.
        /// </summary>
        public void Clear()
            {
            output.Close();
            output = new MemoryStream();
            }
        /// <summary>
        /// No catch here: a character above 255 throws to the caller before any byte is written.
        /// </summary>
        public void write(string Content)
            {
            byte[] Bytes = new byte[Content.Length];
            for (int i = 0; i < Content.Length; i++)
                Bytes[i] = System.Convert.ToByte(Content[i]);
            output.Write(Bytes, 0, Content.Length);

            }
        /// <summary>
        /// Returns null rather than an empty string when nothing has been written. ToArray copies
        /// the whole buffer whatever the stream position, and each byte becomes the char with the
        /// same code, so text made of characters up to 255 comes back unchanged.
        /// </summary>
        public string Read()
            {
            byte[] c = output.ToArray();
            string s = null;
            for (int i = 0; i < c.Length; i++)
                s += (char)c[i];
            return s;
            }
		public void showAll(bool show)
			{
			_ShowAll = show;
			}
		}
	}
