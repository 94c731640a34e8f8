namespace TestHarness
{
  /// <summary>
  /// Loggers know how to output pass/fail status of tests.
  /// </summary>
  interface ILogger
  {
    /// <summary>
    /// The signature matches an event handler taking TestCompleteEventArgs, so it can be subscribed
    /// directly.
    /// </summary>
    void write(object sender, TestCompleteEventArgs e);
    void showAll(bool show);
  }

}
