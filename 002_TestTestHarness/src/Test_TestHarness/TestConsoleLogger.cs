/*
 * Checks only that a console logger can be constructed. Success marks the test Passed and returns
 * true, while any exception shows an error dialog and returns false.
 */
using System;
using System.Windows.Forms;

namespace Test_TestHarness
{
    public class TestConsoleLogger : TestHarness.test , TestHarness.ITest
    {
        public TestConsoleLogger():base("Console Logger Test")
        {}
        public override bool Test()
        {
            try
            {
                TestHarness.ConsoleLogger cnLog = new TestHarness.ConsoleLogger();
                _Result = TestHarness.test.Status.Passed;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Console Logger Test Failed", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Failure is recorded as the status name text on TestComp, not in _Result.
                TestComp.Result = TestHarness.test.Status.EXCEPTIONSTILLUNRESOLVED.ToString();
                return false;
            }

            return true;
        }
    }
}
