/*
 * Writes a short phrase to a memory logger, reads it back and compares the strings by value,
 * setting the inherited result to Passed on a match and unresolved otherwise.
 */
using System;
using System.Windows.Forms;

namespace Test_TestHarness
{
    public class Test_MemoryLogger : TestHarness.test
    {
        public Test_MemoryLogger():base("Memory Logger Test")
        {}
        public override bool Test()
        {
            try
            {
                string Phrase="Hi";
                TestHarness.MemoryLogger memLog = new TestHarness.MemoryLogger();
                memLog.write(Phrase);
                string outPhrase=memLog.Read();
                if (Phrase == outPhrase)
                    _Result = TestHarness.test.Status.Passed;
                else
                    _Result = TestHarness.test.Status.EXCEPTIONSTILLUNRESOLVED;
                // Reaching here means nothing threw, so true is returned even on a mismatch; only
                // the catch path returns false.
                return true;

            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.Message);
                _Result = TestHarness.test.Status.EXCEPTIONSTILLUNRESOLVED;
            }
            return false;
        }
    }
}
