using System;

namespace TestHarness
{
  /// <summary>
  /// implements an empty test generator interface
  /// so that derived classes can focus on generating
  /// the correct object type.
  /// </summary>
  public class TestVectorGenerator : ITestVectorGenerator
  {
    public TestVectorGenerator() { }
    /// <summary>
    /// The default returns a boxed false, never null, so callers get a value even when no override
    /// exists.
    /// </summary>
    public virtual Object GenerateNext() { return false; }
  }

}
