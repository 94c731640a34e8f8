using System;
using System.Windows.Forms;
using System.Collections;
using System.Reflection;
using System.IO;
using System.Diagnostics;
namespace TestHarness
{
	//*******************************************************************
	//     Tester class which has the functionality to 
	//     dynamically extract the 'test' object from assembly file  
	//*******************************************************************
	

	public class tester
	{
		private int		_failed = 0; 
		private string		_path;
		protected Form		_Parent;
		protected ArrayList	_TestsSelected = new ArrayList();
		protected int		_passed = 0;
		protected int		_TestCompleted = 0;
		private ArrayList	_Tests = new ArrayList();
		
		/// <summary>
		/// Scans the current directory. Like the folder constructor, it stores each instance and
		/// registers its events; unlike it, a load error is caught and printed, and the scan goes
		/// on with the next file.
		/// </summary>
		public tester()
		{
			//Constructor
			try
			{
				path				= Environment.CurrentDirectory;	//Getting the current directory
				string[] files		= Directory.GetFiles(path, "*.dll");//Getting all the dll files in the path							
				foreach (string aFile in files) 
				{
					try
					{
						Assembly assembly			= Assembly.LoadFile(aFile);	//Load All assemblies in the address
						Type[] AssemTypes	= assembly.GetTypes();			//Get All the types in Assembly
						foreach (Type AssemType in AssemTypes) 
						{
							Type interfaceType		= AssemType.GetInterface("TestHarness.ITest",true);//Get Interface ITest
							if (interfaceType != null)
							{
								object obj = Activator.CreateInstance(AssemType);//creates an instance all the type which implements ITest Interface
								_Tests.Add(obj);//add the instance to the ArrayList _Tests
							}
						}
					}
					catch(Exception e)
					{
						Console.WriteLine("Exception Occured in tester: "+e.Message); 
					}
				}
				registerEvent();
			}
			catch(Exception e)
			{
				//Error handling code 
				Console.WriteLine("Exception Occured in tester: "+e.Message); 
			}
		}
		/// <summary>
		/// Loads every dll in the folder and creates one instance of each type implementing ITest,
		/// except the base "TestHarness.test". Any load, type or constructor exception propagates
		/// to the caller, because nothing here catches it.
		/// </summary>
		public tester(string address)
		{
			_Tests = new ArrayList();
			path = address;
			string[] files = Directory.GetFiles(address, "*.dll");	//Get All the Dll
			foreach (string aFile in files) 
			{
				Assembly assembly = Assembly.LoadFile(aFile);	//Load All assemblies in the address
				Type[] AssemTypes= assembly.GetTypes();	
				foreach (Type AssemType in AssemTypes) 
				{
					Type interfaceType = AssemType.GetInterface("TestHarness.ITest",true);//Get Interface ITest
					if ((interfaceType != null) && ( AssemType.ToString()!="TestHarness.test"))
						{
						object obj  = Activator.CreateInstance(AssemType);//creates an instance all the type which implements ITest Interface
						
						Debug.WriteLine("TYPE: " + obj.GetType().ToString());

						// The instance is stored, not its type, because later code casts each
						// entry to test.
						_Tests.Add(obj);//add the instance to the ArrayList _Tests
					}
				}
			}	
			//Register Event Method
			registerEvent();	
		}

		public int failed
		{
		    get { return _failed; }
		}


		// Tests Found
		public int TestsFound
		{
		    get { return _Tests.Count; }
		}

		// Tests Selected
		public ICollection TestsSelected
		{
		    // The setter copies the given collection, so later changes to the caller's collection
		    // do not affect the run.
		    get { return _TestsSelected; }
		    set { ArrayList selected = new ArrayList(value);	// copied first, as value may be this list
			_TestsSelected.Clear();
			_TestsSelected = selected; }

		}

		public int TotalSelected
		{
		    get { return _TestsSelected.Count; }
		}

		public int passed
		{
		    get { return _passed; }
		}

		public int TestCompleted
		{
		    get { return _TestCompleted; }
		}

		public string path
		{
		    get { return _path; }
		    set { _path = value; }
		}

		public Form Parent
		{
		    get { return _Parent; }
		    set { _Parent = value; }
		}

		/// <summary>
		/// Resets the counters and then runs the selected tests in order. The loop stops before the
		/// next test once the parent form leaves the Started state. With no parent set, every
		/// selected test runs.
		/// </summary>
		public void Test()
		{
			// Calling the Implementation of Test Method in deriving classes  
			    _passed = 0;
			       _failed = 0;
			    _TestCompleted = 0;

			    Debug.WriteLine(" Tests selected " + TestsSelected.Count );
			    TestHarnessForm harnessForm = null;
			    if (Parent != null)
				harnessForm = (TestHarnessForm)Parent;
			    foreach (test aTest in _TestsSelected)
			    {
				if (Parent != null && harnessForm.MyAppState != AppState.Started)
				    break;
				// Counted before the test runs, so a test that throws is still counted as
				// completed.
				_TestCompleted++;
				aTest.Test();
				// Raising completion calls TestCompleteEventHandler, which updates the passed and
				// failed counts.
				aTest.OnTestComplete();
			    }

		}
		/// <summary>
		/// Every found test gets the same logger list, not only the selected ones. A failed cast
		/// is printed and the loop goes on with the next entry.
		/// </summary>
		public void UpDateLoggers (ArrayList loggers)
		{
			//Calling the create logs method of the tests
			for(int i = 0;i<_Tests.Count;i++)
			{
				try
				{
					test t   	= (test)_Tests[i];			
					t.Logger	= loggers;//Update the logger
				}
				catch(Exception e)
				{
					//Failed to Initialize Logger
					Console.WriteLine("Exception occured in tester.UpdateLoggers: "+e.Message); 
				}	
			} 
		}
		public ArrayList Tests
		{
			get
			{
						
				// Return the arraylist
				return _Tests;
			}
			set 
			{
				// Create a new ArrayList from the given argument
				_Tests = new ArrayList(value);
			}
		}
		
		/// <summary>
		/// Event Handler for the Test completion event of a testcase 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		public void TestCompleteEventHandler(object sender,TestCompleteEventArgs e)
		{
			// Only the exact text "Passed" counts as a pass. Any other result, including Untested,
			// counts as a failure.
			if (e.Result == "Passed")
			_passed++;
			else
			_failed++;


		}
		public void ClearTestData()
		{
			try
			{
				TestHarnessForm aParent = (TestHarnessForm)Parent;
				// Clear Previous test data; an entry that fails is shown and the next one cleared
				foreach (object aTest in _Tests)
				{
					try
					{
						((test)aTest).ClearPreviousData();
					}
					catch(Exception e)
					{
						MessageBox.Show(e.Message,"Error");
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message,"Error");
			}
		}
		/////Register Event   
		public void registerEvent()
		{
			
			//Attaching the event Handler as the Deligate to the event
			//To all the Classes derived from the Interface ITest
			test aTest;
			// Each test is wrapped in its own try block, so one bad entry does not stop the others
			// from being registered.
			for(int j = 0 ; j < _Tests.Count; j++)
			{
				try
				{
					aTest		= (test)_Tests[j];
					aTest.TestCompleteEvent +=new test.TestCompleteDelegate(TestCompleteEventHandler);
				}
				catch(Exception e)
				{
					//Failed to Register Events
					Console.WriteLine("Exception occured in tester.registerEvent: "+e.Message); 
				}
			}			
		}
	}
}
