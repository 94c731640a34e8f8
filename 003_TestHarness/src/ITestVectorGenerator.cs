using System;

namespace TestHarness
{
  /// <summary>
  /// The primary generator interface.
  /// Implementing objects understand how to
  /// generate the next Object that will be 
  /// passed to the GenerateAndTest loop body.
  /// </summary>  
  public interface ITestVectorGenerator
  {
    /// <summary>
    /// The result is typed Object, so callers must cast to the type their generator produces.
    /// </summary>
    Object GenerateNext();
  }
}
