/*
 * Carries the details of one finished test to TestCompleteEvent handlers: descriptive strings, a
 * result text and two lists of tested data whose entries are paired by index.
 */
using System;
using System.Collections;


namespace TestHarness
{

	public class TestCompleteEventArgs : System.EventArgs
	{
		protected string _Type;
		protected string _interfaceImplemented;
		protected string _TestName;
		protected string _Result;
		protected ArrayList _Inputs;
		protected string _File;
		protected string _FullAssembly;
		protected ArrayList _Outputs;
		
		public TestCompleteEventArgs()
		{
			_Type			= "Not Set";
			_interfaceImplemented	= "Not Set";
			_TestName		= "Not Set";
			_Result			= "Not Set";
			_Inputs			= new ArrayList();
			_File			= "Not Set";
			_FullAssembly		= "Not Set";
			_Outputs		= new ArrayList();
			// Replaces the "Not Set" placeholder, so a new object reports the text of
			// test.Status.Untested until a result is assigned.
			Result			= test.Status.Untested.ToString();
		}
		public string Type
		{
			get{return _Type;}
			set{_Type = value;}
		}
		public string interfaceImplemented
		{
			get{return _interfaceImplemented;}
			set{_interfaceImplemented = value;}
		}
		public string TestName
		{
			get{return _TestName;}
			set{_TestName = value;}
		}
		/// <summary>
		/// tester counts only the exact text "Passed" as a pass; any other value, including the
		/// default, is counted as failed.
		/// </summary>
		public string Result
		{
			get{return _Result;}
			set{_Result = value;}
		}
		public ArrayList TestInputs
		{
			get{return _Inputs;}
		}
		public ArrayList TestOutputs
		{
			get{return _Outputs;}
		}
		public string File
		{	
			get{return _File;}
			set{_File = value;}
		}
		public string FullAssemblyName
		{
			get{return _FullAssembly;}
			set{_FullAssembly = value;}
		}
		/// <summary>
		/// Appending to both lists together keeps each input at the same index as its output.
		/// </summary>
		public void AddTestedData (string input,string output)
		{
			_Inputs.Add(input);
			_Outputs.Add(output);
		}
		/// <summary>
		/// Clears both lists together so the index pairing stays aligned.
		/// </summary>
		public void ClearTestedData()
		{
			_Inputs.Clear();
			_Outputs.Clear();
		}
	}    
}
