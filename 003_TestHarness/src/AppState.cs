namespace TestHarness
{
  /// <summary>
  /// Understands the state of the running application loop
  /// </summary>
  public enum AppState
  {
    /// <summary>
    /// Started is zero, so an unassigned AppState field reads as Started.
    /// </summary>
    Started = 0,
    Paused,
    Waiting
  }

}
