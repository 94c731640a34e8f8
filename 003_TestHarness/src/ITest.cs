using System;

namespace TestHarness
{
  /// <summary>
  /// The primary testing interface.
  /// Understands how to Test an Object to determin
  /// if the Object abides by its rules
  /// Users of this interface must ensure that they 
  /// can provide their own Compare method 
  /// to ScriptTester and Test method to ScriptTest.
  /// </summary>
  public interface ITest
  {
    /// <summary>
    /// Returns true when the test passes and false when it fails; the interface takes no input.
    /// </summary>
    bool Test();
  }
}
