/*
 * Tests the TestHarness library: the test base class and its completion event, the tester that
 * loads and runs tests from a folder, and the console, file and memory loggers. BinTests lists the
 * titles the tester should find in the build folder, and Titles turns any test collection into the
 * same ordinal-sorted array so the two compare directly. StubTest builds tests with a fixed status
 * and an optional Body action, and a MemoryLogger lets each test read back the entries written.
 * Entry builds one completed-test record with a single input and output pair for the logger tests.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using TestHarness;
using Xunit;

namespace Tests
{
  /// <summary>The library that test writers use, and the harness's own tests (jobs 14-18).</summary>
  public class HarnessTests
  {
    /// <summary>
    /// Console Logger Test appears twice, so the tester must keep both tests that carry that title,
    /// not merge them.
    /// </summary>
    static readonly string[] BinTests = {
      "CToker Test", "Console Logger Test", "Console Logger Test", "File Logger Test",
      "Memory Logger Test", "TestHarness's tester Test" };

    static string[] Titles(IEnumerable tests)
    {
      // Ordinal comparison puts CToker Test before Console Logger Test because uppercase T sorts
      // below lowercase o, which matches the order of BinTests.
      return tests.Cast<test>().Select(t => t.Title).OrderBy(s => s, StringComparer.Ordinal).ToArray();
    }

    [Fact]
    public void OnTestCompleteRaisesTheEventAndWritesToEachLoggerSkippingEmptySlots()
    {
      var t = new StubTest("Stub", test.Status.Passed);
      var log = new MemoryLogger();
      // The null slot is a logger that is switched off; OnTestComplete must skip it and still
      // write to the memory logger after it.
      t.Logger = new ArrayList { null, log };

      t.OnTestComplete();   // no subscriber: no logger is written
      Assert.Null(log.Read());

      string result = null;
      t.TestCompleteEvent += (s, e) => result = e.Result;
      // Test runs first, so the entry written next carries the stub's Passed result.
      t.Test();
      t.OnTestComplete();
      Assert.Equal("Passed", result);
      Assert.Contains("Test Name: Stub", log.Read());
      Assert.Contains("Result: Passed", log.Read());
    }

    [Fact]
    public void TesterLoadsTheTestsOfAFolderAndRunsOnlyTheSelectedOnes()
    {
      var t = new tester(Support.Bin);
      Assert.Equal(BinTests, Titles(t.Tests));   // the base class test is no test of its own

      var ok = new StubTest("Ok", test.Status.Passed);
      var bad = new StubTest("Bad", test.Status.Failed);
      var skipped = new StubTest("Skipped", test.Status.Passed);
      bool skippedRan = false;
      skipped.Body = () => skippedRan = true;
      t.Tests = new ArrayList { ok, bad, skipped };
      // registerEvent comes after Tests is replaced, so the subscription covers the three stubs
      // rather than the tests loaded from the folder.
      t.registerEvent();
      var log = new MemoryLogger();
      t.UpDateLoggers(new ArrayList { null, log });
      // Only ok and bad are selected, so the Body of skipped must never run even though it is in
      // Tests.
      t.TestsSelected = new ArrayList { ok, bad };
      t.Test();

      Assert.False(skippedRan);
      Assert.Equal(2, t.TestCompleted);
      Assert.Equal(1, t.passed);
      Assert.Equal(1, t.failed);
      Assert.Contains("Test Name: Ok", log.Read());
      Assert.Contains("Test Name: Bad", log.Read());
      Assert.DoesNotContain("Skipped", log.Read());
    }

    [Fact]
    public void TesterOfTheCurrentFolderKeepsTheTestsAndCountsTheirPassesPastABrokenDll()
    {
      string dir = Support.TempDir();
      foreach (string dll in new[] { "CStoker.dll", "Test_TestHarness.dll" })
        File.Copy(Path.Combine(Support.Bin, dll), Path.Combine(dir, dll));
      // A file named like a DLL that holds no assembly checks that loading goes on past it and
      // still finds the tests of the two real DLLs.
      File.WriteAllText(Path.Combine(dir, "broken.dll"), "no assembly");
      Support.InDir(dir, () =>
      {
        var t = new tester();
        Assert.Equal(BinTests, Titles(t.Tests));
        t.TestsSelected = t.Tests.Cast<test>().Where(x => x.Title == "Memory Logger Test").ToArray();
        t.Test();
        Assert.Equal(1, t.passed);
      });
    }

    [Fact]
    public void EachSelfTestPassesThroughTheTester()
    {
      Support.InBin(() =>   // the self-tests work in the current folder
      {
        var t = new tester(Support.Bin);
        var self = t.Tests.Cast<test>().Where(x => x.GetType().Assembly.GetName().Name == "Test_TestHarness").ToArray();
        // Five of the six tests found come from the Test_TestHarness assembly; the sixth, CToker
        // Test, comes from CStoker.
        Assert.Equal(5, self.Length);
        t.TestsSelected = self;
        Support.Console(() => t.Test());
        Assert.All(self, x => Assert.Equal("Passed", x.Result));
        Assert.Equal(self.Length, t.passed);
        Assert.Equal(0, t.failed);
      });
    }

    [Fact]
    public void ClearTestDataDropsTheRecordedPairs()
    {
      var t = new tester(Support.Bin);
      var ctoker = t.Tests.Cast<test>().Single(x => x.Title == "CToker Test");
      ctoker.Test();
      TestCompleteEventArgs args = null;
      ctoker.TestCompleteEvent += (s, e) => args = e;
      // ClearTestData runs after the test has recorded its pairs, so the event raised next must
      // carry empty input and output lists.
      t.ClearTestData();
      ctoker.OnTestComplete();
      Assert.Empty(args.TestInputs);
      Assert.Empty(args.TestOutputs);
    }

    static TestCompleteEventArgs Entry()
    {
      var e = new TestCompleteEventArgs { TestName = "Entry", Result = "Passed" };
      e.AddTestedData("in put", "out put");
      return e;
    }

    [Fact]
    public void ConsoleLoggerWritesACompactOrADetailedEntry()
    {
      var l = new ConsoleLogger();
      // Without showAll the entry holds only the name and result, not the recorded input.
      string compact = Support.Console(() => l.write(new StubTest("S", test.Status.Passed), Entry()));
      Assert.Contains("Test Name: Entry", compact);
      Assert.Contains("\t Result: Passed", compact);
      Assert.DoesNotContain("in put", compact);

      // showAll(true) adds the sender's interfaces and base type and numbered input and output
      // sections, each headed by a rule of equals signs.
      l.showAll(true);
      string detailed = Support.Console(() => l.write(new StubTest("S", test.Status.Passed), Entry()));
      Assert.Contains("Interfaces: TestHarness.ITest", detailed);
      Assert.Contains("Base Type: TestHarness.test", detailed);
      Assert.Contains("Input 0:\n=====\nin put", detailed);
      Assert.Contains("Output 0:\n======\nout put", detailed);
    }

    [Fact]
    public void FileLoggerCreatesOrAppendsItsLog()
    {
      var l = new FileLogger { FilePath = Support.TempDir() };
      string file = Path.Combine(l.FilePath, "TestHarnessLog.txt");
      var sender = new StubTest("S", test.Status.Passed);
      l.write(sender, Entry());
      l.write(sender, Entry());
      string once = File.ReadAllText(file);
      // Splitting on Start of Test and dropping the text before the first marker leaves one part
      // per entry; one part means the second write replaced the first while Append was false.
      Assert.Single(once.Split(new[] { "Start of Test" }, StringSplitOptions.None).Skip(1));
      Assert.Contains("\t Result: Passed", once);

      l.Append = true;
      l.ShowAll = true;
      l.write(sender, Entry());
      string both = File.ReadAllText(file);
      // With Append set, the third entry goes after the earlier content, so the old text stays as
      // the prefix.
      Assert.StartsWith(once, both);
      Assert.Contains("\tTime Tested: ", both);
      string nl = Environment.NewLine;
      // File entries indent their detail lines with tabs and end lines with Environment.NewLine,
      // unlike the memory logger's plain newline.
      Assert.Contains("\tInput 0:" + nl + "\t========" + nl + "\t\tin put", both);
    }

    [Fact]
    public void FileLoggerSelfTestNeedsAWritableFolder()
    {
      Assert.True(new FileLogger { FilePath = Support.TempDir() }.Test());
      bool ok = true;
      // A folder that does not exist makes the file logger's self-test return false.
      Support.Console(() => ok = new FileLogger { FilePath = "/no/such/folder" }.Test());
      Assert.False(ok);
    }

    [Fact]
    public void MemoryLoggerKeepsEntriesUntilClearedAndRefusesWideChars()
    {
      var l = new MemoryLogger();
      l.write(new StubTest("S", test.Status.Passed), Entry());
      l.write("tail");
      Assert.Contains("\t Result: Passed", l.Read());
      Assert.EndsWith("tail", l.Read());

      // A character outside the one-byte range makes write throw OverflowException, and the
      // content written before stays as it was.
      Assert.Throws<OverflowException>(() => l.write("\u20ac"));
      Assert.EndsWith("tail", l.Read());

      l.Clear();
      // After Clear, Read returns null rather than an empty string.
      Assert.Null(l.Read());
      l.ShowAll = true;
      l.write(new StubTest("S", test.Status.Passed), Entry());
      Assert.Contains("Input 0:\n=====\nin put\nOutput 0:\n======\nout put", l.Read());
    }

    [Fact]
    public void TestConsoleLoggerMainPrintsAPassedEntry()
    {
      var main = typeof(Test_TestHarness.TestConsoleLogger).Assembly.EntryPoint;
      // The entry point of the Test_TestHarness assembly is declared by
      // TestHarness.TestConsoleLogger, so running it prints one console logger entry.
      Assert.Equal("TestHarness.TestConsoleLogger", main.DeclaringType.FullName);
      string output = Support.Console(() => main.Invoke(null, null));
      Assert.Contains("Test Name: Console Logger Test", output);
      Assert.Contains("Result: Passed", output);
    }
  }
}
