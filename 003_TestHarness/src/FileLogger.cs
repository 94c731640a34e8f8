/*
 * Writes a text report of each completed test to TestHarnessLog.txt under FilePath, which defaults
 * to the working directory at construction. Each call to write opens the file, writes a compact or
 * detailed report depending on ShowAll, and closes it again, so the output field is only live
 * within one call. Append decides whether the file is extended or truncated on every write; with
 * Append false only the most recent test's report survives. Test checks that FilePath is writable
 * by writing a string to TempTest.txt and reading it back.
 */
using System;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;


namespace TestHarness
	{
	/// <summary>
	/// Summary description for FileLogger.
	/// </summary>
	public class FileLogger : ILogger
	{

		private bool _ShowAll;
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

		/// <summary>
		/// The name is fixed; only the directory can be changed, through FilePath.
		/// </summary>
		private string _FileName = "TestHarnessLog.txt";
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
		public FileLogger()
		{
			// Read once here, so a later change of working directory does not move the log.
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
		protected StreamWriter output = null;
		public void write(object sender, TestCompleteEventArgs e)
		{
			try
			{
				FileMode fileMode;
				// OpenOrCreate keeps the existing content, while Create truncates the file to zero
				// length.
				if (_Append == true)
					fileMode = FileMode.OpenOrCreate;
				else
					fileMode = FileMode.Create;

				// FileShare.None makes the open fail if another handle holds the file; the
				// exception is then shown in a message box and this test's report is not written.
				FileStream fileStream = new FileStream(_FilePath + "/" + _FileName, fileMode, FileAccess.ReadWrite, FileShare.None);
				// Without this seek, OpenOrCreate would start at offset 0 and overwrite the old
				// log from its beginning.
				if (_Append == true)
					fileStream.Seek(0, SeekOrigin.End);
                
				output = new StreamWriter(fileStream,System.Text.Encoding.Default,256);
                
				output.WriteLine();
				output.WriteLine("-------------------------------------------------Start of Test------------------------------------------------");
				output.WriteLine("Test Name: " + e.TestName);
				output.WriteLine("\tFile: " + e.File);
				output.WriteLine("\tAssembly Name: " + e.FullAssemblyName);
				if(_ShowAll)	// more detailed output
				{
					
					output.Write("\tInterfaces: ");
					// "None" marks that no interface has been written yet, so only the first name
					// is written without a leading comma.
					string itf = "None";
					Type[] interfaces = sender.GetType().GetInterfaces();
					foreach(Type interfaceType in interfaces)
						if (itf == "None")
						{
							output.Write(interfaceType.ToString());
							itf = interfaceType.ToString();
						}
						else
							output.Write(", "+interfaceType.ToString());
					output.WriteLine();
					output.WriteLine("\tType: "+e.Type);
					output.WriteLine("\tBase Type: "+sender.GetType().BaseType);
					output.WriteLine("\tResult: "+e.Result);
					// The timestamp is taken when the report is written, not when the test ran.
					output.WriteLine("\tTime Tested: " + DateTime.Now.ToLongDateString() + "  " + DateTime.Now.ToShortTimeString());
					WriteTestData(output,e);
									
				}
				else
				{
					output.WriteLine("\t Result: "+e.Result);		// compact output
				}
				output.WriteLine("============================================== End of Test====================================================");
						
			}
			catch(Exception ee)
			{
				MessageBox.Show(ee.Message);
			}
			finally
			{
				// Closing the writer flushes its 256-byte buffer and closes the underlying file
				// stream.
				if (output != null)
					output.Close();	// close boundary objects
			}
		}
		public bool Test()
		{
			try
			{
				string testStr = "Hi. A Test";

				// Overwrites TempTest.txt under FilePath; any failure, such as a missing
				// directory, is caught below and gives false.
				FileStream fsTestOut = new FileStream(_FilePath + "/TempTest.txt", FileMode.Create, FileAccess.ReadWrite, FileShare.None);
				output = new StreamWriter(fsTestOut, System.Text.Encoding.Default, 256);

				output.Write(testStr);
			
				output.Close();

				FileStream fsTestIn = new FileStream(_FilePath + "/TempTest.txt", FileMode.Open, FileAccess.Read, FileShare.None);
				StreamReader sr = new StreamReader(fsTestIn, System.Text.Encoding.Default);

				string result = sr.ReadToEnd();
			
				sr.Close();

				// Succeeds only when the text reads back exactly; the reader uses the same Default
				// encoding as the writer.
				if(testStr == result)
					return true;
				return false;
			}
			catch(Exception e)
			{
				Console.WriteLine(e.Message);
				return false;
			}
		}
		/// <summary>
		/// Splits each input and output text on '\n' so every line gets the double-tab indent. For
		/// example, "a\nb" is written as "\t\ta" and "\t\tb"; with "\r\n" line ends, each written
		/// line keeps its trailing '\r'.
		/// </summary>
		private void WriteTestData(StreamWriter output, TestCompleteEventArgs e)
		{
			for(int i = 0; i < e.TestInputs.Count; i++)
			{

				// write input to file

				string input = e.TestInputs[i].ToString();
				string[] inputs = input.Split('\n');
				output.WriteLine("\tInput "+i.ToString()+":");
				output.WriteLine("\t========");
				
				for (int j = 0; j < inputs.Length; j++)
					output.WriteLine("\t\t"+ inputs[j]);			// attach tab offset
				
				
				// write output to file
				
				string TestStringOut = e.TestOutputs[i].ToString();
				string[] outputs = TestStringOut.Split('\n');
				output.WriteLine();
				output.WriteLine("\tOutput "+i.ToString()+":");
				output.WriteLine("\t=========");
				
				for (int j = 0; j < outputs.Length; j++)
					output.WriteLine("\t\t"+outputs[j]);				// attach tab offset
			}

		}
		public void showAll(bool show)
		{
			_ShowAll = show;
		}
	}
}
