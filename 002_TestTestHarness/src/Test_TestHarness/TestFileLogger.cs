/*
 * Runs a file logger's own self-test and maps its outcome onto the inherited result: true becomes
 * Passed, false becomes unresolved.
 */
using System;

namespace Test_TestHarness
{
    public class TestFileLogger : TestHarness.test , TestHarness.ITest
    {
        public TestFileLogger():base("File Logger Test")
        {}
        public override bool Test()
        {
            try
            {
                TestHarness.FileLogger FlLog = new TestHarness.FileLogger();
                if (FlLog.Test())
                    _Result = TestHarness.test.Status.Passed;
                else
                    _Result = TestHarness.test.Status.EXCEPTIONSTILLUNRESOLVED;
            }
            catch (Exception ex)
            {
                // An exception only prints its message and returns false, leaving _Result
                // unchanged.
                Console.WriteLine(ex.Message);
                return false;
            }

            return true;
        }
    }
}
