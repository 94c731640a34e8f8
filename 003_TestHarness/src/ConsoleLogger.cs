/*
 * Writes a report of each completed test to standard output as an ILogger, with the test object
 * passed as sender. ShowAll or showAll chooses between a one-line result and a detailed report.
 * The detailed report lists the sender's interfaces, type and base type, and every input/output
 * pair.
 */
using System;
using System.Diagnostics;

namespace TestHarness
	{
	/// <summary>
	/// Summary description for ConsoleLogger.
	/// </summary>
	public class ConsoleLogger: ILogger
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
		public void showAll(bool value)
			{
			_ShowAll = value;
			}
		public void write(object sender, TestCompleteEventArgs e)
			{
			// The returned stream is discarded; the WriteLine calls below go through Console.Out
			// either way.
			Console.OpenStandardOutput(1024);
			Console.WriteLine("\n-----------------------------Start of Test-----------------------------------");
			Console.WriteLine("Test Name: "+e.TestName);
			Console.WriteLine("\tFile: " + e.File);
			Console.WriteLine("\tAssembly Name: " + e.FullAssemblyName);
			if(_ShowAll)	// more detailed output
				{
				Console.Write("\tInterfaces: ");
				// itf stays empty until the first interface is seen, so only later names get a
				// leading comma; for example, two interfaces A and B print as "A, B".
				string itf = "";
				Type[] interfaces = sender.GetType().GetInterfaces();
				foreach(Type interfaceType in interfaces)
					if (itf == "")
						{
						Console.Write(interfaceType.ToString());
						itf += interfaceType.ToString();
						}
					else
						{
						Console.Write(", "+interfaceType.ToString());
						itf += ", " + interfaceType.ToString();
						}
				Console.WriteLine();
				Console.WriteLine("\tType:      "+e.Type+"\n\tBase Type: "+sender.GetType().BaseType+"\n\tInterface: "+itf+"\n\tResult:    "+e.Result+"\n");
				// TestOutputs is read with the same index, so it needs at least as many entries as
				// TestInputs.
				for(int i = 0; i < e.TestInputs.Count; i++)
					{
					Console.WriteLine("Input "+i.ToString()+":\n=====\n"+e.TestInputs[i]);
					Console.WriteLine();
					Console.WriteLine("Output "+i.ToString()+":\n======\n"+e.TestOutputs[i]);
					}
				}
			else
				{
				Console.WriteLine("\t Result: "+e.Result);
				}
			Console.WriteLine("\n=============================== End of Test===============================\n");
			}
		public ConsoleLogger()
			{
			Debug.WriteLine("Console Logger CTor Hi ");
			}
		}
	}
