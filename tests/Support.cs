using System;
using System.IO;
using System.Reflection;
using TestHarness;
using Xunit;

// The window, the loggers and the tester share the working folder and the console.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
  static class Support
  {
    /// <summary>bin/ at the root, where the three parts are built.</summary>
    public static readonly string Bin = FindBin();

    static string FindBin()
    {
      var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
      while (!File.Exists(Path.Combine(dir.FullName, "TestHarness.sln")))
        dir = dir.Parent;
      return Path.Combine(dir.FullName, "bin");
    }

    public static string TempDir()
    {
      string dir = Path.Combine(Path.GetTempPath(), "th-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      return dir;
    }

    public static T Get<T>(object o, string field)
    {
      return (T)o.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
    }

    public static object Call(object o, string method, params object[] args)
    {
      return o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
    }

    /// <summary>Runs the action with bin/ as the current folder.</summary>
    public static void InBin(Action action)
    {
      InDir(Bin, action);
    }

    /// <summary>Runs the action with the given folder as the current folder.</summary>
    public static void InDir(string dir, Action action)
    {
      string saved = Environment.CurrentDirectory;
      Environment.CurrentDirectory = dir;
      try { action(); }
      finally { Environment.CurrentDirectory = saved; }
    }

    /// <summary>Runs the action with the console's output captured.</summary>
    public static string Console(Action action)
    {
      var saved = System.Console.Out;
      var sw = new StringWriter();
      System.Console.SetOut(sw);
      try { action(); }
      finally { System.Console.SetOut(saved); }
      return sw.ToString();
    }
  }

  /// <summary>A test that ends with the given status, running the given action first.</summary>
  class StubTest : test
  {
    readonly test.Status _status;
    public Action Body = () => { };
    public StubTest(string title, test.Status status) : base(title) { _status = status; }
    public override bool Test()
    {
      Body();
      _Result = _status;
      return _status == Status.Passed;
    }
  }
}
