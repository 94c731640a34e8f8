/*
 * Base test class. Test busy-waits until a one-second timer fires and then marks the test Passed.
 * OnTestComplete copies the current result into the shared TestCompleteEventArgs and passes it
 * first to TestCompleteEvent subscribers, then to each logger in Logger. The titled constructor
 * fills the event args once, and they are reused for every report.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Timers;

namespace TestHarness
{
	/// <summary>
	/// Summary description for test.
	/// </summary>
	public class test : ITest
	{
		public enum Status { Passed, Failed, Untested, EXCEPTIONSTILLUNRESOLVED }
		public delegate void TestCompleteDelegate(object sender, TestCompleteEventArgs e);
		public event TestCompleteDelegate TestCompleteEvent;

		protected TestCompleteEventArgs TestComp = new TestCompleteEventArgs();
		protected string _Title;
		protected Status _Result = Status.Passed;
		public ArrayList Logger
		{
			get
			{
				return _Logger;
			}
			set
			{
				_Logger = value;
			}
		}

		public string Result
		{ 
			get
			{
				return _Result.ToString();
			}
		}
		public void OnTestComplete()
		{
			// With no subscriber attached, the loggers are skipped as well.
			if(TestCompleteEvent != null)
			{
				TestComp.Result = Result;
				TestCompleteEvent(this,TestComp);	
				foreach (ILogger logger in _Logger)
					if(logger != null)
						logger.write(this,TestComp);
			}
		}
		public override string ToString()
		{
			return _Title;
		}
		public test(string title)
		{
			_Title = title;
			// Replaces the Passed default, so Result reads Untested until Test runs.
			_Result = Status.Untested;

			Delay.Elapsed +=new System.Timers.ElapsedEventHandler(Delay_Elapsed);

			// Title is read after _Title is set, so the name reported is the title argument.
			TestComp.TestName = Title;
			TestComp.Result = Result;
			TestComp.Type = this.GetType().ToString();
			Assembly thisAssembly = Assembly.GetAssembly(this.GetType());
			TestComp.FullAssemblyName = thisAssembly.FullName;
			TestComp.File = thisAssembly.Location;
		}
		public test()
		{
			Title = "Default Test";
			Delay.Elapsed +=new System.Timers.ElapsedEventHandler(Delay_Elapsed);
			Delay.Enabled = false;


		}
		public void ClearPreviousData()
		{
			TestComp.ClearTestedData();
		}
		public string Title
		{
			get
			{
				return _Title;
			}
			set
			{
				_Title = value;
			}
		}

		public virtual bool Test()
		{
			// The thread spins on the flag for about one second, keeping a CPU core busy the whole
			// time.
			Delay.Enabled = true;
			do
			{
			}while(delay);
			_Result = Status.Passed;
			Delay.Enabled = false;
			delay = true;	// armed again, so the next call waits too
			return true;
		}
		/// <summary>
		/// Interval is in milliseconds; the timer is enabled only while Test waits.
		/// </summary>
		Timer Delay = new System.Timers.Timer(1000);
		private ArrayList _Logger = new ArrayList();
		private TestVectorGenerator tvg = new TestVectorGenerator();
		volatile bool delay = true;	// set by the timer's thread, read by the spinning one
		/// <summary>
		/// Only clears the flag; Test sets it again after each wait.
		/// </summary>
		private void Delay_Elapsed(object sender, ElapsedEventArgs e)
		{
			delay = false;
		}
	}
}
