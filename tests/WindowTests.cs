/*
 * Drives TestHarnessForm through its private controls, menu items and handlers, which Support.Get
 * and Support.Call reach by name. Each test gets a fresh window built while the current directory
 * is the build folder, so the window lists the six tests found there; Dispose closes the window
 * and restores the saved directory. Check ticks a test in the found list and selects it, and the
 * window mirrors that into its selected list and count label. Run repeats the work of the window's
 * runner thread inline, so a test can click Start and then check the results without a second
 * thread.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using TestHarness;
using Xunit;

namespace Tests
{
  /// <summary>The harness window, through its own controls and menu items (jobs 1-13).</summary>
  public class WindowTests : IDisposable
  {
    /// <summary>
    /// The directory is saved before the constructor changes it, so Dispose can restore it for
    /// tests in other classes.
    /// </summary>
    readonly string saved = Environment.CurrentDirectory;
    readonly TestHarnessForm form;

    public WindowTests()
    {
      Environment.CurrentDirectory = Support.Bin;   // the window starts in the folder of the test DLLs
      form = new TestHarnessForm();
    }

    public void Dispose()
    {
      form.Dispose();
      Environment.CurrentDirectory = saved;
    }

    T Field<T>(string name) { return Support.Get<T>(form, name); }
    MenuItem Menu(string name) { return Field<MenuItem>(name); }
    CheckedListBox Found { get { return Field<CheckedListBox>("checkedListFoundTests"); } }
    ArrayList Loggers { get { return Field<ArrayList>("Loggers"); } }

    void Check(string title)
    {
      // A title not in the list gives index -1, so Check works only for titles of listed tests.
      int i = Found.Items.Cast<test>().ToList().FindIndex(t => t.Title == title);
      Found.SetItemChecked(i, true);
      Found.SelectedIndex = i;
    }

    /// <summary>What the window's runner thread does before its box of figures.</summary>
    void Run()
    {
      // The components are disabled first, as on the runner thread, so the window is in its
      // running state while tester.Test raises the completion events.
      Support.Call(form, "DisableComponentsBeforeTesting");
      Field<tester>("mytester").Test();
    }

    [Fact]
    public void StartListsTheTestsOfItsFolderWithItsIconAndWaits()
    {
      Assert.Equal(6, Found.Items.Count);
      Assert.Contains(Found.Items.Cast<test>(), t => t.Title == "CToker Test");
      Assert.Equal("Path: " + Support.Bin, Field<Label>("pathLabel").Text);
      Assert.Equal("Test Status : Waiting", Field<StatusBar>("statusBar").Text);
      Assert.Equal(AppState.Waiting, form.MyAppState);
      Assert.Equal(0, form.Icon.ToBitmap().GetPixel(16, 16).A);   // the blank TH.ico
    }

    [Fact]
    public void CheckingTestsFillsTheSelectedListAndItsCount()
    {
      Check("File Logger Test");
      Assert.Equal("1 Test Selected for Testing", Field<Label>("LabelSelectedTests").Text);
      Check("CToker Test");
      var selected = Field<ListBox>("ListTestSelected").Items.Cast<test>().Select(t => t.Title);
      // The selected list keeps the found list's order, not the order of checking: CToker Test was
      // checked second but comes first.
      Assert.Equal(new[] { "CToker Test", "File Logger Test" }, selected);
      Assert.Equal("2 Tests Selected for Testing", Field<Label>("LabelSelectedTests").Text);
    }

    [Fact]
    public void SelectAllChecksAndClearsEveryTest()
    {
      var all = Field<CheckBox>("SelectALL");
      all.Checked = true;
      Assert.Equal(6, Found.CheckedItems.Count);
      Assert.Equal("6 Tests Selected for Testing", Field<Label>("LabelSelectedTests").Text);
      Assert.Equal("DeSelect All", all.Text);
      all.Checked = false;
      Assert.Empty(Found.CheckedItems);
      Assert.Empty(Field<ListBox>("ListTestSelected").Items);
      Assert.Equal("Select All", all.Text);
    }

    [Fact]
    public void StartRunsTheSelectedTestsIntoPassedAndFailed()
    {
      var bad = new StubTest("Failing Stub", test.Status.Failed);
      // The stub is added to the list by hand, so it must be wired to the tester and the window
      // the way the loaded tests are, tester first.
      bad.TestCompleteEvent += Field<tester>("mytester").TestCompleteEventHandler;
      bad.TestCompleteEvent += form.TestCompleteEventHandler;   // in the order the window registers them
      Found.Items.Add(bad);
      Check("File Logger Test");
      Check("Failing Stub");

      // Clicking Start moves the window to Started; Run then carries out the test run on this
      // thread.
      Menu("menuItemStart").PerformClick();
      Assert.Equal(AppState.Started, form.MyAppState);
      Run();

      Assert.Contains("Test Name: File Logger Test", Field<RichTextBox>("passedBox").Text);
      Assert.Contains("Test Name: Failing Stub", Field<RichTextBox>("failedBox").Text);
      // Each box counts its results out of the number selected: one of two tests passed and one
      // failed, and the progress bar reaches 100 once both are done.
      Assert.Equal("Passed [1/2]", Field<GroupBox>("groupBoxPassed").Text);
      Assert.Equal("Failed [1/2]", Field<GroupBox>("groupBoxFailed").Text);
      Assert.Equal(100, Field<ProgressBar>("progressBar").Value);
      Support.Call(form, "EnableComponentsAfterTesting");
      Assert.Equal("Test Status : Waiting", Field<StatusBar>("statusBar").Text);
    }

    [Fact]
    public void StopEndsTheRunBeforeTheNextTest()
    {
      var first = new StubTest("First Stub", test.Status.Passed);
      // The first stub clicks Stop from inside its own run, so the tester must check for the stop
      // before it starts each later test.
      first.Body = () => Menu("menuItemStop").PerformClick();
      var second = new StubTest("Second Stub", test.Status.Passed);
      bool secondRan = false;
      second.Body = () => secondRan = true;
      Found.Items.Add(first);
      Found.Items.Add(second);
      Check("First Stub");
      Check("Second Stub");

      Menu("menuItemStart").PerformClick();
      Run();
      Assert.Equal(AppState.Waiting, form.MyAppState);
      Assert.False(secondRan);
      // Only the first stub completed, and after the stop the window is back in Waiting.
      Assert.Equal(1, Field<tester>("mytester").TestCompleted);
    }

    [Fact]
    public void SpecifyAddressReloadsTheTestsOrPutsTheOldPathBack()
    {
      string other = Support.TempDir();
      File.Copy(Path.Combine(Support.Bin, "CStoker.dll"), Path.Combine(other, "CStoker.dll"));

      // Creating the dialog clears CanCreate so no second dialog opens while this one exists;
      // cancelling sets it back.
      var dialog = new SourceAddressForm(form, Support.Bin);
      Assert.False(SourceAddressForm.CanCreate);
      var box = Support.Get<TextBox>(dialog, "SrcAddrBox");
      // Typing a path already updates the window's path label, before OK or Cancel is pressed.
      box.Text = other;
      Assert.Equal("Path: " + other, Field<Label>("pathLabel").Text);
      // Cancel puts back the path the dialog was given, together with the six tests of the build
      // folder.
      Support.Call(dialog, "SrcAddrCancel_Click", dialog, EventArgs.Empty);
      Assert.Equal("Path: " + Support.Bin, Field<Label>("pathLabel").Text);
      Assert.Equal(6, Found.Items.Count);
      Assert.True(SourceAddressForm.CanCreate);

      dialog = new SourceAddressForm(form, Support.Bin);
      box = Support.Get<TextBox>(dialog, "SrcAddrBox");
      box.Text = other;
      // Setting Text from code leaves Modified false, so the test marks the box as edited, as
      // typing would.
      box.Modified = true;
      Support.Call(dialog, "SrcAddrOK_Click", dialog, EventArgs.Empty);
      // The other folder holds only the CStoker DLL, so the reload finds just CToker Test.
      Assert.Equal(new[] { "CToker Test" }, Found.Items.Cast<test>().Select(t => t.Title));
      Assert.True(dialog.IsDisposed);

      // A missing folder throws to the dialog, which says "Directory Not Found".
      Assert.Throws<DirectoryNotFoundException>(() => form.SourceAddressChangeHandler("/no/such/folder"));
    }

    [Fact]
    public void ExitClosesTheWindow()
    {
      form.Show();
      Menu("menuItemExit").PerformClick();
      // DoEvents processes pending window messages before Visible is read.
      Application.DoEvents();
      Assert.False(form.Visible);
    }

    [Fact]
    public void FileLogMenuClearsAppendsAndEnablesTheFileLog()
    {
      var fl = Field<FileLogger>("FL");
      fl.FilePath = Support.TempDir();
      string log = Path.Combine(fl.FilePath, "TestHarnessLog.txt");
      File.WriteAllText(log, "old entries");
      Menu("menuItemClearLog").PerformClick();
      // Clear Log empties the log file rather than deleting it.
      Assert.Equal(0, new FileInfo(log).Length);

      Menu("menuItemAppendLog").PerformClick();
      Assert.True(fl.Append);
      Menu("menuItemAppendLog").PerformClick();
      Assert.False(fl.Append);

      Menu("menuItemEnableFL").PerformClick();
      // The loggers list has fixed slots, file logger at 0, console at 1 and memory at 2;
      // switching one off puts null in its slot instead of removing it, so the other indices stay
      // put.
      Assert.Null(Loggers[0]);
      // Append is greyed out while the file log is off, and comes back when the file logger
      // returns to its slot.
      Assert.False(Menu("menuItemAppendLog").Enabled);
      Menu("menuItemEnableFL").PerformClick();
      Assert.Same(fl, Loggers[0]);
      Assert.True(Menu("menuItemAppendLog").Enabled);
    }

    [Fact]
    public void MemoryLogMenuEnablesAndClearsTheMemoryLog()
    {
      var ml = Field<MemoryLogger>("ML");
      Menu("enableML").PerformClick();
      Assert.Null(Loggers[2]);
      Menu("enableML").PerformClick();
      Assert.Same(ml, Loggers[2]);

      ml.write("entry");
      Menu("menuClearMLog").PerformClick();
      Assert.Null(ml.Read());
    }

    [Fact]
    public void ConsoleLoggingTurnsTheConsoleLoggerOffAndOn()
    {
      var cl = Loggers[1];
      Menu("menuItemConsoleLog").PerformClick();
      Assert.Null(Loggers[1]);
      // The menu item's check mark follows the console logger's state.
      Assert.False(Menu("menuItemConsoleLog").Checked);
      Menu("menuItemConsoleLog").PerformClick();
      Assert.Same(cl, Loggers[1]);
    }

    [Fact]
    public void ShowDetailsMakesTheLoggersDetailed()
    {
      Menu("menuItemShowDetails").PerformClick();
      Assert.True(Field<ConsoleLogger>("CL").ShowAll);
      Assert.True(Field<FileLogger>("FL").ShowAll);
      Assert.True(Field<MemoryLogger>("ML").ShowAll);
      Menu("menuItemShowDetails").PerformClick();
      Assert.False(Field<MemoryLogger>("ML").ShowAll);
    }

    [Fact]
    public void FullScreenAndBack()
    {
      Menu("menuItemFullScreen").PerformClick();
      Assert.Equal(FormBorderStyle.None, form.FormBorderStyle);
      Assert.Equal(Screen.PrimaryScreen.Bounds.Width, form.Width);
      Menu("menuItemFullScreen").PerformClick();
      Assert.Equal(FormBorderStyle.Sizable, form.FormBorderStyle);
      // Leaving full screen restores the sizable border and an 800 pixel width.
      Assert.Equal(800, form.Width);
    }

    [Fact]
    public void AboutAndCreditsOpenWithTheirResources()
    {
      Menu("menuItemAbout").PerformClick();
      // About opens a form that stays open after the click returns, so it is found among the open
      // forms and disposed by hand.
      var about = Application.OpenForms.OfType<AboutForm>().Single();
      Assert.Equal("About Test Harness", about.Text);
      about.Dispose();

      using (var credits = new CreditsForm())   // Credits itself opens it modally
        Assert.NotNull(credits.Icon);
    }
  }
}
