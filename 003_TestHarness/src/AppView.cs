namespace TestHarness
{
  /// <summary>
  /// Understands the presentation state of the app
  /// </summary>
  public enum AppView
  {
    /// <summary>
    /// Normal is zero, so a default AppView value is Normal.
    /// </summary>
    Normal = 0,
    FullScreen
  }

}
