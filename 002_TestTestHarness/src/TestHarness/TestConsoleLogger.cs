using System;
using System.Windows.Forms;

namespace TestHarness
{

  /////////////////////////////////////////////////////////////////////
  // TestConsoleLogger class tester
  //
  public class TestConsoleLogger : test, ITest
  {

    public TestConsoleLogger() : base("Console Logger Test") { }
  
    public override bool Test()
    {
      try
      {
        ConsoleLogger l = new ConsoleLogger();
        // The logger is attached here; whoever runs the test raises OnTestComplete afterwards,
        // and the logger writes that completion.
        TestCompleteEvent += new TestCompleteDelegate(l.write);
        _Result = test.Status.Passed;
      }
      catch(Exception ex)
      {
        MessageBox.Show(ex.Message, "Console Logger Test Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
        // The result is set to Failed only after the dialog is closed.
        _Result = test.Status.Failed;
        return false;
      }
      return true;
    }

    /// <summary>
    /// Windows Forms needs a single-threaded apartment for MessageBox.
    /// </summary>
    [STAThread]
    static void Main()
    {
      test t = new TestConsoleLogger();
      t.Test();
      t.OnTestComplete();
    }
  }
}
