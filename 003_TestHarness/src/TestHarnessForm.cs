/////////////////////////////////////////////////////////////////////////
// TestHarness.cs - class test harness                                 //
/////////////////////////////////////////////////////////////////////////
/*
 * Public Interfaces:
 * 
 * AppState               - Enumeratio  // for having a state of state machine  TestHarness
 * AppView                - Enumeration // to have a different view of GUI 
 * TestHarnessForm        - Class
 *       public TestHarnessForm()
 *       Construct from tester.cs     
 *       Dipslaying Various Menu items     
 *       public void SourceAddressChangeHandler(string NewAddress)
 *       Handles the source change address event to make the Address where tester is testing as a current Address
 * public void TestCompleteEventHandler(object sender, TestCompleteEventArgs e)
        Event handler for TestComplete . 
 * Description :
 *      Various Operations 
 *       *        -Constructor  -> Tester.cs Object is incorporated here to perform the testing( interaction with Tester Package [ Tester.cs ] via TestHarness Package [ Test_Harness.cs ] 
         *        -void checkedListFoundTests_SelectedIndexChanged ( object sender , EvenArgs e) call event is triggered whenwever the tests are being selected we write the event handler here 
*/
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Reflection;// to help us load the assembly 
using System.IO;
using System.Drawing; //drawing library 
using System.Threading;
using System.ComponentModel;

namespace TestHarness
{
    /// <summary>
    /// Main window of a test harness: it lists the tests a tester object finds in a folder, lets
    /// the user tick which to run, and shows each pass or fail as it arrives. Start only sets
    /// myAppState to Started; a background thread started on Load polls that state every two
    /// seconds, runs the tester, and marshals every control change back to the window thread with
    /// Invoke. Each test raises TestCompleteEvent, and the handler appends a report to the Passed
    /// or Failed box and advances the progress bar. The Loggers list holds file, console and memory
    /// loggers in slots 0, 1 and 2; the Log menu puts a logger in its slot or nulls it, then hands
    /// the list back to the tester.
    /// </summary>
    public class TestHarnessForm : System.Windows.Forms.Form
    {

        private System.Windows.Forms.MainMenu mainMenu;
        private System.Windows.Forms.MenuItem menuFile;
        private System.Windows.Forms.MenuItem menuLog;
        private System.Windows.Forms.MenuItem menuAbout;
        private System.Windows.Forms.MenuItem menuItemStart;
        private System.Windows.Forms.MenuItem menuOptions;
        private System.Windows.Forms.StatusBar statusBar;
        private System.Windows.Forms.ProgressBar progressBar;

        private System.Windows.Forms.GroupBox groupBoxFound;
        private System.Windows.Forms.CheckBox SelectALL;
        private System.Windows.Forms.GroupBox groupBoxPassed;
        private System.Windows.Forms.GroupBox groupBoxFailed;
        private System.Windows.Forms.Button StartButton;

        private System.Windows.Forms.MenuItem menuItemStop;
        private System.Windows.Forms.MenuItem menuItemSourceAddress;
        private System.Windows.Forms.MenuItem menuItemExit;
        private System.Windows.Forms.MenuItem menuItemFileLog;
        private System.Windows.Forms.MenuItem menuItemMemoryLog;
        private System.Windows.Forms.MenuItem menuItemConsoleLog;
        private System.Windows.Forms.MenuItem menuItemFullScreen;
        private System.Windows.Forms.MenuItem menuItemSound;
        private System.Windows.Forms.MenuItem menuItemAbout;
        private System.Windows.Forms.MenuItem menuItemCredits;
        private System.Windows.Forms.MenuItem menuItemLogFileLoc;
        private System.Windows.Forms.MenuItem menuItemClearLog;
        private System.Windows.Forms.MenuItem menuItemAppendLog;
        private System.Windows.Forms.CheckedListBox checkedListFoundTests;
        private System.Windows.Forms.ToolTip SelectAllTip;
        private System.Windows.Forms.ListBox ListTestSelected;
        private System.Windows.Forms.Label LabelSelectedTests;

        private System.ComponentModel.IContainer components;


        /// all the variables are required to pass the value from Tester.cs Operation Logic to the GUI 

        private tester mytester;
        /// <summary>
        /// Folder the tests are loaded from; it is also handed to SourceAddressForm as the address
        /// to start from.
        /// </summary>
        private String currAddress;  // to be used by file logger
        private Label pathLabel;
        private RichTextBox passedBox;
        private RichTextBox failedBox;
        private System.Windows.Forms.Button StopButton;
        private MenuItem menuItemEnableFL;                               
        private FolderBrowserDialog FolderBrowser;
        private System.Windows.Forms.MenuItem menuItemShowDetails;

        Thread thrd = null;  ///THREAD 

        /// <summary>
        /// The three loggers live for the whole form, so disabling one through the menu only nulls
        /// its slot in Loggers and keeps its settings for when it is enabled again.
        /// </summary>
        FileLogger FL;           // to log all these on to a file for log Operation
        ConsoleLogger CL;        // to log all these on to Console for log  Operation       
        MemoryLogger ML;         // to log all these on to Memory for log  Operation       

        /// <summary>
        /// Read on the window thread and on the polling thread; Start and Stop change it, and the
        /// polling thread runs a pass only while it is Started.
        /// </summary>
        public AppState MyAppState { get { return myAppState; } }  // gets my tester applications current state 
        protected AppState myAppState;             //state of tester Stated, Waitig 
        private AppView myAppView;                  // for fullscreen view
        Assembly executingAssembly;
        private System.Windows.Forms.MenuItem enableML;
        private System.Windows.Forms.MenuItem menuShowMLog;
        private System.Windows.Forms.MenuItem menuClearMLog;

        /// <summary>
        /// Holds the stream for the icon embedded as a manifest resource; it stays null if that
        /// resource lookup fails.
        /// </summary>
        Stream IconStream; // to store our custom designed stream from  .ico file 

        /// <summary>
        /// Slot order is fixed by the constructor: index 0 is FL, 1 is CL, 2 is ML, and each Log
        /// menu handler writes only its own index.
        /// </summary>
        ArrayList Loggers;  // to store my Array list for wnom the rsults will lbe logged 


        public TestHarnessForm()
        {
            mytester = new tester(System.Environment.CurrentDirectory);    // intializes the tester to start testing the local folder 
            currAddress = System.Environment.CurrentDirectory;    //intializes the path 
            FL = new FileLogger();
            CL = new ConsoleLogger();
            ML = new MemoryLogger();
            /// we have to create the loggers in here to give that to the logic of tester
            /// NOTE Tester manage everythng operation of Loggers

            myAppState = AppState.Started;   // we initialzie tester in Starte dtate 
            myAppView = AppView.Normal;

            // The running assembly is kept so the embedded icon can be read from its resources
            // after InitializeComponent.
            executingAssembly = Assembly.GetExecutingAssembly();     // to get my current executing assembly
                                                                    // and to add my ICO file to the GUI 

            IconStream = null;   // inistializes with a Stream with null object 


            Loggers = new ArrayList();  //initializses the Logger ArraList

            myAppView = AppView.Normal;  // whether GUI to set it as a Fullscreen  OR ANY OTHER thing 
            // The form ends up Waiting, so the polling thread does not start a pass until Start
            // sets Started.
            myAppState = AppState.Waiting;  // initialize it as waiting 

            // We are sending the pointer of the object to form  
            mytester.Parent = this;  // to get of the object of its Form 

            // This Add order sets the slot indexes that menuItemEnableFL_Click,
            // menuItemConsoleLog_Click and enableML_Click write to.
            Loggers.Add(FL);    // this is the order in which thelogging has to be done.
            Loggers.Add(CL);
            Loggers.Add(ML);

           // The tester gets the list before any run, so all three loggers are active by default,
           // matching the checked menu items.
           mytester.UpDateLoggers(Loggers);  //update the loggers in tester mechanism ls
     
           
           

            /// SETTING UP THE GUI FOR TESTHARNESSDLL
            InitializeComponent();   // To initalizEs the window Forms classs componenets


            // sets our own icon for the form
            try
            {
                // If the resource is missing, GetManifestResourceStream returns null and new Icon
                // throws, which the catch below reports.
                IconStream = this.executingAssembly.GetManifestResourceStream("TestHarness.TH.ico");
                this.Icon = new Icon(IconStream);
            }
            catch (Exception ex)
            {

                // An icon failure is only reported; the form goes on with its default icon.
                MessageBox.Show(ex.Message, "TestHarness Error");
            }

            // shows the path being tested and lists the tests found there
            this.pathLabel.Width = mytester.path.Length * 8 + 100;
            // The label is sized from the path length at 8 pixels a character plus 100: a 20
            // character path gives 20 * 8 + 100 = 260 pixels.
            pathLabel.Text = "Path: " + mytester.path;

            // The list box holds the tester's own test objects, so later code can cast its items
            // back to test.
            for (int i = 0; i != mytester.Tests.Count; i++)
                this.checkedListFoundTests.Items.Add(mytester.Tests[i]);

            if (myAppState == AppState.Waiting)
                statusBar.Text = "Test Status : " + AppState.Waiting.ToString() ;

            // Must run after the list is filled, since it subscribes only the tests that are
            // already in the list box.
            TestCompEventRegister(); // registers our GUI TestHarness for getting an event handler when ever a test is done with execution

        }

        /// <summary>
        /// Each call adds one more subscription to every listed test, so it is only called on
        /// freshly added items.
        /// </summary>
        private void TestCompEventRegister()   // to register our GUI TestcaompEvent as soon as a test is finihsed
            {
                foreach (test t in this.checkedListFoundTests.Items)
                    t.TestCompleteEvent += new test.TestCompleteDelegate(TestCompleteEventHandler);  // register my Delegate with every tests
            }

        /// <summary>
        /// Disposes the designer's components container before the base form releases the rest.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if(components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mainMenu = new System.Windows.Forms.MainMenu();
            this.menuFile = new System.Windows.Forms.MenuItem();
            this.menuItemStart = new System.Windows.Forms.MenuItem();
            this.menuItemStop = new System.Windows.Forms.MenuItem();
            this.menuItemSourceAddress = new System.Windows.Forms.MenuItem();
            this.menuItemExit = new System.Windows.Forms.MenuItem();
            this.menuLog = new System.Windows.Forms.MenuItem();
            this.menuItemFileLog = new System.Windows.Forms.MenuItem();
            this.menuItemLogFileLoc = new System.Windows.Forms.MenuItem();
            this.menuItemClearLog = new System.Windows.Forms.MenuItem();
            this.menuItemAppendLog = new System.Windows.Forms.MenuItem();
            this.menuItemEnableFL = new System.Windows.Forms.MenuItem();
            this.menuItemMemoryLog = new System.Windows.Forms.MenuItem();
            this.enableML = new System.Windows.Forms.MenuItem();
            this.menuShowMLog = new System.Windows.Forms.MenuItem();
            this.menuClearMLog = new System.Windows.Forms.MenuItem();
            this.menuItemConsoleLog = new System.Windows.Forms.MenuItem();
            this.menuItemShowDetails = new System.Windows.Forms.MenuItem();
            this.menuOptions = new System.Windows.Forms.MenuItem();
            this.menuItemFullScreen = new System.Windows.Forms.MenuItem();
            this.menuItemSound = new System.Windows.Forms.MenuItem();
            this.menuAbout = new System.Windows.Forms.MenuItem();
            this.menuItemAbout = new System.Windows.Forms.MenuItem();
            this.menuItemCredits = new System.Windows.Forms.MenuItem();
            this.statusBar = new System.Windows.Forms.StatusBar();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.groupBoxFound = new System.Windows.Forms.GroupBox();
            this.StopButton = new System.Windows.Forms.Button();
            this.LabelSelectedTests = new System.Windows.Forms.Label();
            this.ListTestSelected = new System.Windows.Forms.ListBox();
            this.StartButton = new System.Windows.Forms.Button();
            this.SelectALL = new System.Windows.Forms.CheckBox();
            this.checkedListFoundTests = new System.Windows.Forms.CheckedListBox();
            this.groupBoxPassed = new System.Windows.Forms.GroupBox();
            this.passedBox = new System.Windows.Forms.RichTextBox();
            this.groupBoxFailed = new System.Windows.Forms.GroupBox();
            this.failedBox = new System.Windows.Forms.RichTextBox();
            this.SelectAllTip = new System.Windows.Forms.ToolTip( this.components );
            this.pathLabel = new System.Windows.Forms.Label();
            this.FolderBrowser = new System.Windows.Forms.FolderBrowserDialog();
            this.groupBoxFound.SuspendLayout();
            this.groupBoxPassed.SuspendLayout();
            this.groupBoxFailed.SuspendLayout();
            this.SuspendLayout();
            // 
            // mainMenu
            // 
            this.mainMenu.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuFile,
            this.menuLog,
            this.menuOptions,
            this.menuAbout} );
            // 
            // menuFile
            // 
            this.menuFile.Index = 0;
            this.menuFile.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemStart,
            this.menuItemStop,
            this.menuItemSourceAddress,
            this.menuItemExit} );
            this.menuFile.Text = "File";
            // 
            // menuItemStart
            // 
            this.menuItemStart.Index = 0;
            this.menuItemStart.Shortcut = System.Windows.Forms.Shortcut.F5;
            this.menuItemStart.Text = "Start Testing";
            this.menuItemStart.Click += new System.EventHandler( this.menuItemStart_Click );
            // 
            // menuItemStop
            // 
            this.menuItemStop.Enabled = false;
            this.menuItemStop.Index = 1;
            this.menuItemStop.Shortcut = System.Windows.Forms.Shortcut.F6;
            this.menuItemStop.Text = "Stop Testing";
            this.menuItemStop.Click += new System.EventHandler( this.menuItemStop_Click );
            // 
            // menuItemSourceAddress
            // 
            this.menuItemSourceAddress.Index = 2;
            this.menuItemSourceAddress.Shortcut = System.Windows.Forms.Shortcut.F4;
            this.menuItemSourceAddress.Text = "Specify Address for Tests DLL";
            this.menuItemSourceAddress.Click += new System.EventHandler( this.menuItemSourceAddress_Click );
            // 
            // menuItemExit
            // 
            this.menuItemExit.Index = 3;
            this.menuItemExit.Shortcut = System.Windows.Forms.Shortcut.AltF4;
            this.menuItemExit.Text = "Exit";
            this.menuItemExit.Click += new System.EventHandler( this.menuItemExit_Click );
            // 
            // menuLog
            // 
            this.menuLog.Index = 1;
            this.menuLog.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemFileLog,
            this.menuItemMemoryLog,
            this.menuItemConsoleLog,
            this.menuItemShowDetails} );
            this.menuLog.Text = "Log";
            // 
            // menuItemFileLog
            // 
            this.menuItemFileLog.Index = 0;
            this.menuItemFileLog.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemLogFileLoc,
            this.menuItemClearLog,
            this.menuItemAppendLog,
            this.menuItemEnableFL} );
            this.menuItemFileLog.Text = "File Log";
            this.menuItemFileLog.Click += new System.EventHandler( this.menuItemFileLog_Click );
            // 
            // menuItemLogFileLoc
            // 
            this.menuItemLogFileLoc.Index = 0;
            this.menuItemLogFileLoc.Text = "Specify Log File";
            this.menuItemLogFileLoc.Click += new System.EventHandler( this.menuItemLogFileLoc_Click );
            // 
            // menuItemClearLog
            // 
            this.menuItemClearLog.Index = 1;
            this.menuItemClearLog.Text = "Clear Current Log";
            this.menuItemClearLog.Click += new System.EventHandler( this.menuItemClearLog_Click );
            // 
            // menuItemAppendLog
            // 
            this.menuItemAppendLog.Index = 2;
            this.menuItemAppendLog.Text = "Append to Current Log";
            this.menuItemAppendLog.Click += new System.EventHandler( this.menuItemAppendLog_Click );
            // 
            // menuItemEnableFL
            // 
            this.menuItemEnableFL.Checked = true;
            this.menuItemEnableFL.Index = 3;
            this.menuItemEnableFL.Text = "Enable File Logging";
            this.menuItemEnableFL.Click += new System.EventHandler( this.menuItemEnableFL_Click );
            // 
            // menuItemMemoryLog
            // 
            this.menuItemMemoryLog.Index = 1;
            this.menuItemMemoryLog.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.enableML,
            this.menuShowMLog,
            this.menuClearMLog} );
            this.menuItemMemoryLog.Text = "Memory Logging";
            // 
            // enableML
            // 
            this.enableML.Checked = true;
            this.enableML.Index = 0;
            this.enableML.Text = "Enable Logging";
            this.enableML.Click += new System.EventHandler( this.enableML_Click );
            // 
            // menuShowMLog
            // 
            this.menuShowMLog.Index = 1;
            this.menuShowMLog.Text = "Show Log";
            this.menuShowMLog.Click += new System.EventHandler( this.menuShowMLog_Click );
            // 
            // menuClearMLog
            // 
            this.menuClearMLog.Index = 2;
            this.menuClearMLog.Text = "Clear Log";
            this.menuClearMLog.Click += new System.EventHandler( this.menuClearMLog_Click );
            // 
            // menuItemConsoleLog
            // 
            this.menuItemConsoleLog.Checked = true;
            this.menuItemConsoleLog.Index = 2;
            this.menuItemConsoleLog.Text = "Console Logging";
            this.menuItemConsoleLog.Click += new System.EventHandler( this.menuItemConsoleLog_Click );
            // 
            // menuItemShowDetails
            // 
            this.menuItemShowDetails.Index = 3;
            this.menuItemShowDetails.Text = "Show Details";
            this.menuItemShowDetails.Click += new System.EventHandler( this.menuItemShowDetails_Click );
            // 
            // menuOptions
            // 
            this.menuOptions.Index = 2;
            this.menuOptions.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemFullScreen,
            this.menuItemSound} );
            this.menuOptions.Text = "Options";
            // 
            // menuItemFullScreen
            // 
            this.menuItemFullScreen.Index = 0;
            this.menuItemFullScreen.Shortcut = System.Windows.Forms.Shortcut.F11;
            this.menuItemFullScreen.Text = "Toggle Full Screen";
            this.menuItemFullScreen.Click += new System.EventHandler( this.menuItemFullScreen_Click );
            // 
            // menuItemSound
            // 
            this.menuItemSound.Enabled = false;
            this.menuItemSound.Index = 1;
            this.menuItemSound.Text = "Sound On/Off";
            // 
            // menuAbout
            // 
            this.menuAbout.Index = 3;
            this.menuAbout.MenuItems.AddRange( new System.Windows.Forms.MenuItem[] {
            this.menuItemAbout,
            this.menuItemCredits} );
            this.menuAbout.Text = "About";
            // 
            // menuItemAbout
            // 
            this.menuItemAbout.Index = 0;
            this.menuItemAbout.Text = "About Test Harness";
            this.menuItemAbout.Click += new System.EventHandler( this.menuItemAbout_Click );
            // 
            // menuItemCredits
            // 
            this.menuItemCredits.Index = 1;
            this.menuItemCredits.Text = "Credits";
            this.menuItemCredits.Click += new System.EventHandler( this.menuItemCredits_Click );
            // 
            // statusBar
            // 
            this.statusBar.Location = new System.Drawing.Point( 0, 500 );
            this.statusBar.Name = "statusBar";
            this.statusBar.Size = new System.Drawing.Size( 792, 16 );
            this.statusBar.SizingGrip = false;
            this.statusBar.TabIndex = 0;
            this.statusBar.Text = "Test Status";
            // 
            // progressBar
            // 
            this.progressBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.progressBar.Location = new System.Drawing.Point( 402, 500 );
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size( 100, 16 );
            this.progressBar.Step = 1;
            this.progressBar.TabIndex = 10;
            // 
            // groupBoxFound
            // 
            this.groupBoxFound.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBoxFound.BackColor = System.Drawing.SystemColors.WindowText;
            this.groupBoxFound.Controls.Add( this.StopButton );
            this.groupBoxFound.Controls.Add( this.LabelSelectedTests );
            this.groupBoxFound.Controls.Add( this.ListTestSelected );
            this.groupBoxFound.Controls.Add( this.StartButton );
            this.groupBoxFound.Controls.Add( this.SelectALL );
            this.groupBoxFound.Controls.Add( this.checkedListFoundTests );
            this.groupBoxFound.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBoxFound.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.groupBoxFound.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.groupBoxFound.ImeMode = System.Windows.Forms.ImeMode.On;
            this.groupBoxFound.Location = new System.Drawing.Point( 16, 24 );
            this.groupBoxFound.Name = "groupBoxFound";
            this.groupBoxFound.Size = new System.Drawing.Size( 296, 402 );
            this.groupBoxFound.TabIndex = 4;
            this.groupBoxFound.TabStop = false;
            this.groupBoxFound.Text = "Tests Found ";
            // 
            // StopButton
            // 
            this.StopButton.Enabled = false;
            this.StopButton.Location = new System.Drawing.Point( 192, 24 );
            this.StopButton.Name = "StopButton";
            this.StopButton.Size = new System.Drawing.Size( 72, 23 );
            this.StopButton.TabIndex = 5;
            this.StopButton.Text = "Stop ( F6)";
            this.StopButton.Click += new System.EventHandler( this.StopButton_Click );
            // 
            // LabelSelectedTests
            // 
            this.LabelSelectedTests.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.LabelSelectedTests.Location = new System.Drawing.Point( 24, 242 );
            this.LabelSelectedTests.Name = "LabelSelectedTests";
            this.LabelSelectedTests.Size = new System.Drawing.Size( 184, 23 );
            this.LabelSelectedTests.TabIndex = 4;
            this.LabelSelectedTests.Text = "Tests Selected for Testing";
            this.LabelSelectedTests.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ListTestSelected
            // 
            this.ListTestSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.ListTestSelected.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.ListTestSelected.Location = new System.Drawing.Point( 24, 266 );
            this.ListTestSelected.MultiColumn = true;
            this.ListTestSelected.Name = "ListTestSelected";
            this.ListTestSelected.Size = new System.Drawing.Size( 240, 95 );
            this.ListTestSelected.TabIndex = 3;
            // 
            // StartButton
            // 
            this.StartButton.Location = new System.Drawing.Point( 112, 24 );
            this.StartButton.Name = "StartButton";
            this.StartButton.Size = new System.Drawing.Size( 72, 24 );
            this.StartButton.TabIndex = 2;
            this.StartButton.Text = "Start ( F5)";
            this.StartButton.Click += new System.EventHandler( this.StartButton_Click );
            // 
            // SelectALL
            // 
            this.SelectALL.Location = new System.Drawing.Point( 24, 32 );
            this.SelectALL.Name = "SelectALL";
            this.SelectALL.Size = new System.Drawing.Size( 88, 16 );
            this.SelectALL.TabIndex = 1;
            this.SelectALL.Text = "Select All";
            this.SelectALL.MouseHover += new System.EventHandler( this.SelectALL_MouseHover );
            this.SelectALL.CheckedChanged += new System.EventHandler( this.SelectAll_CheckedChanged );
            // 
            // checkedListFoundTests
            // 
            this.checkedListFoundTests.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.checkedListFoundTests.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.checkedListFoundTests.CheckOnClick = true;
            this.checkedListFoundTests.Location = new System.Drawing.Point( 24, 56 );
            this.checkedListFoundTests.MultiColumn = true;
            this.checkedListFoundTests.Name = "checkedListFoundTests";
            this.checkedListFoundTests.Size = new System.Drawing.Size( 240, 139 );
            this.checkedListFoundTests.TabIndex = 0;
            this.checkedListFoundTests.ThreeDCheckBoxes = true;
            this.checkedListFoundTests.SelectedIndexChanged += new System.EventHandler( this.checkedListFoundTests_SelectedIndexChanged );
            // 
            // groupBoxPassed
            // 
            this.groupBoxPassed.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxPassed.Controls.Add( this.passedBox );
            this.groupBoxPassed.ForeColor = System.Drawing.Color.LawnGreen;
            this.groupBoxPassed.Location = new System.Drawing.Point( 368, 24 );
            this.groupBoxPassed.Name = "groupBoxPassed";
            this.groupBoxPassed.Size = new System.Drawing.Size( 402, 170 );
            this.groupBoxPassed.TabIndex = 5;
            this.groupBoxPassed.TabStop = false;
            this.groupBoxPassed.Text = "Passed ";
            // 
            // passedBox
            // 
            this.passedBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.passedBox.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.passedBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.passedBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.passedBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.passedBox.Location = new System.Drawing.Point( 32, 32 );
            this.passedBox.Name = "passedBox";
            this.passedBox.ReadOnly = true;
            this.passedBox.Size = new System.Drawing.Size( 354, 123 );
            this.passedBox.TabIndex = 1;
            this.passedBox.TabStop = false;
            this.passedBox.Text = "";
            // 
            // groupBoxFailed
            // 
            this.groupBoxFailed.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBoxFailed.Controls.Add( this.failedBox );
            this.groupBoxFailed.ForeColor = System.Drawing.Color.Coral;
            this.groupBoxFailed.Location = new System.Drawing.Point( 368, 234 );
            this.groupBoxFailed.Name = "groupBoxFailed";
            this.groupBoxFailed.Size = new System.Drawing.Size( 402, 192 );
            this.groupBoxFailed.TabIndex = 6;
            this.groupBoxFailed.TabStop = false;
            this.groupBoxFailed.Text = "Failed ";
            // 
            // failedBox
            // 
            this.failedBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.failedBox.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.failedBox.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.failedBox.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.failedBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.failedBox.Location = new System.Drawing.Point( 32, 32 );
            this.failedBox.Name = "failedBox";
            this.failedBox.ReadOnly = true;
            this.failedBox.Size = new System.Drawing.Size( 354, 144 );
            this.failedBox.TabIndex = 0;
            this.failedBox.Text = "";
            // 
            // pathLabel
            // 
            this.pathLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.pathLabel.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.pathLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.pathLabel.Location = new System.Drawing.Point( 88, 442 );
            this.pathLabel.Name = "pathLabel";
            this.pathLabel.Size = new System.Drawing.Size( 8, 16 );
            this.pathLabel.TabIndex = 7;
            this.pathLabel.Text = "label";
            // 
            // FolderBrowser
            // 
            this.FolderBrowser.SelectedPath = "C:\\";
            // 
            // TestHarnessForm
            // 
            this.AllowDrop = true;
            this.AutoScaleBaseSize = new System.Drawing.Size( 6, 13 );
            this.BackColor = System.Drawing.SystemColors.WindowText;
            this.ClientSize = new System.Drawing.Size( 792, 516 );
            this.Controls.Add( this.pathLabel );
            this.Controls.Add( this.groupBoxFailed );
            this.Controls.Add( this.groupBoxPassed );
            this.Controls.Add( this.groupBoxFound );
            this.Controls.Add( this.progressBar );
            this.Controls.Add( this.statusBar );
            this.Font = new System.Drawing.Font( "Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)) );
            this.Menu = this.mainMenu;
            this.MinimumSize = new System.Drawing.Size( 750, 550 );
            this.Name = "TestHarnessForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Test Harness (SMA CSE 681 Project 2 ) - By Ixrivel Zaltenia";
            this.Load += new System.EventHandler( this.TestHarness_Load );
            this.groupBoxFound.ResumeLayout( false );
            this.groupBoxPassed.ResumeLayout( false );
            this.groupBoxFailed.ResumeLayout( false );
            this.ResumeLayout( false );

        }
        #endregion
        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            // STAThread on Main is required for Windows Forms; Run blocks until the form closes or
            // Application.Exit is called.
            Application.Run( new TestHarnessForm() );
        }


        // To update the changes in SELECT ALL 
        private void SelectAll_CheckedChanged(object sender, System.EventArgs e)
        {
            // Changing checks by code does not refresh ListTestSelected, so both branches end by
            // calling the list's handler directly.
            if (SelectALL.Checked)                //update hte checked items
            {
                SelectALL.Text = "DeSelect All";
                /// after selecting all items/ or deselecting all items 
                /// what we have to do is we have to update the checked items of concern List
                    for (int i = 0; i != this.checkedListFoundTests.Items.Count; i++)
                        if (this.checkedListFoundTests.GetItemChecked(i) == false)
                            this.checkedListFoundTests.SetItemChecked(i, true);
                
            }
            else
            {
                /////////////// what we have to do is we have to update the checked items of concern List ///////
                    for (int i = 0; i != this.checkedListFoundTests.Items.Count; i++)
                        this.checkedListFoundTests.SetItemChecked(i, false);

                // Setting Checked to the value it already has raises no second CheckedChanged, so
                // this does not loop.
                SelectALL.Checked = false;
                SelectALL.Text = "Select All";
            }
            
            checkedListFoundTests_SelectedIndexChanged(this, new EventArgs());
            return;
        }


        /// <summary>
        /// The polling thread is a background thread, so it does not keep the process alive after
        /// Exit.
        /// </summary>
        private void menuItemExit_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Flips the menu tick and FL.Append together so the two always agree; ThreadTask reads
        /// this tick to decide whether to clear the log before a run.
        /// </summary>
        private void menuItemAppendLog_Click(object sender, System.EventArgs e)
        {
            if (menuItemAppendLog.Checked)
            {
                menuItemAppendLog.Checked = false;
                FL.Append = false;
            }
            else { menuItemAppendLog.Checked = true; FL.Append = true; }
            return;
        }

        
        /// <summary>
        /// Rebuilds the selected list from scratch on every call from the ticked indexes, so it
        /// stays in the order of the found list.
        /// </summary>
        private void checkedListFoundTests_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            ListTestSelected.Items.Clear();      // CLEARS ALL THE SELECTED ITEMS 
            for (int i = 0; i != this.checkedListFoundTests.CheckedIndices.Count; i++)
                ListTestSelected.Items.Add(this.checkedListFoundTests.Items[this.checkedListFoundTests.CheckedIndices[i]]);

            // Picks singular or plural from the count: 1 gives "1 Test Selected for Testing", 0 or
            // 3 gives "0 Tests" or "3 Tests".
            if (this.ListTestSelected.Items.Count != 1)
                LabelSelectedTests.Text = this.ListTestSelected.Items.Count.ToString() + " Tests Selected for Testing";
            else LabelSelectedTests.Text = this.ListTestSelected.Items.Count.ToString() + " Test Selected for Testing";
            return;
        }


        /// <summary>
        /// Runs on the window thread by Invoke at the start of a pass when appending is off;
        /// FileMode.Create makes an empty TestHarnessLog.txt in FL.FilePath, replacing any old one.
        /// </summary>
        private void ClearLogFile()
        {
            try
            {
                new FileStream(FL.FilePath + "/TestHarnessLog.txt",FileMode.Create, FileAccess.Write, FileShare.None).Close();
            }
            catch (Exception e)  // REPORTS IF THE LOG FILE CANNOT BE CREATED
            {
                MessageBox.Show(this, e.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            finally
            {
                // Set even if the file could not be created, so the tests of this pass append to
                // one file instead of each overwriting it.
                FL.Append = true;    // FROM NOW ON WE APPEND TO THE CLEARED FILE
            }
            return;
        }


        /// <summary>
        /// Runs on the window thread at the start of a pass; it locks the selection controls,
        /// enables Stop, and hands the selected items to the tester before it runs.
        /// </summary>
        private void DisableComponentsBeforeTesting()
        {
         
            SelectALL.Enabled = false;
            checkedListFoundTests.Enabled = false;
            StartButton.Enabled = false;
            menuItemStart.Enabled = false;
            menuItemStop.Enabled = true;
            StopButton.Enabled = true;
            mytester.TestsSelected = ListTestSelected.Items;
                  
            // Clears the previous pass's reports and counts so this pass's results start from
            // empty boxes.
            passedBox.Text = "";
            failedBox.Text = "";

            groupBoxPassed.Text = "Passed ";
            groupBoxFailed.Text = "Failed ";
            return;
        }
        ////////////////////////////////////////////////////////////////////

        void ThreadTask()
        {
            // The loop never exits; it polls the state every two seconds, and the thread ends only
            // with the process.
            while (true)
            {
                if (myAppState == AppState.Started)
                {
                    try
                    {
                        // Control changes go through Invoke because this code runs on the polling
                        // thread, not the thread that owns the controls.
                        Invoke(new MethodInvoker(DisableComponentsBeforeTesting));   // sets the appropriate enable/disable state of with the buttons of testing

                        if (!menuItemAppendLog.Checked)  /// IF WE ARE NOT  TO APPEND IT TO THE CURRENT LOG FILE } FLAG 
                                Invoke(new MethodInvoker(ClearLogFile));        // IT WILL CLEAR THE LOG FILE 

                        // Runs on this thread and blocks until the tester returns; completion
                        // events raised meanwhile reach TestCompleteEventHandler, which marshals
                        // itself to the window thread.
                        mytester.Test();               // WHERE THE ACTUAL TESTING BEGINS
                        Invoke(new MethodInvoker(ShowStatistics));

                        // ClearLogFile set Append to true for the pass; with the append tick off
                        // it is reset here so FL.Append matches the menu again.
                        if (!menuItemAppendLog.Checked)
                               FL.Append = false;
                        
                    }
                    catch (Exception e)
                    {
                        MessageBox.Show(e.Message, "Error!", MessageBoxButtons.OK);
                    }

                    finally
                    {
                        ///THE TESTING HAS BEEN COMPLETE FOR THIS FOLDER LOCATION 
                        /// WE WILL RE-SET THE STATE OF THE DIALOG BOX BACK TO IT WAITING STATE
                        Invoke(new MethodInvoker(EnableComponentsAfterTesting)); // RESET THE DIALOG BOX COMPONENTS 
                        // The state is already back to Waiting from the finally block, so the next
                        // poll does not start another pass.
                        Thread.Sleep(2000);    // MACHINE SLEEPS FOR SOME TIME 
                    }
                }   /// END OF STARTED 
                Thread.Sleep(2000);            // MACHINE SLEEPS FOR SOME TIME 
            }     /// THE TASK THREAD FOR TESTHARNESS.CS WILL ALWAYS KEEP RUNNING
        }
        // The runner thread hands this box, and every other change of the window, to the window's thread.
        private void ShowStatistics()
        {
            // Counts are read from the tester after the pass: for example 5 executed, 1 failed, 4
            // passed; the title adds the current time.
            MessageBox.Show(this, "\tTests Executed -  " + mytester.TestCompleted
                                                  + "\n\t   Tests Failed    -  " + mytester.failed
                                                       + "\n\t Tests Passed    -  " + mytester.passed, "Test Statistics for Execution on " + System.DateTime.Now ,
                                                                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Reverses DisableComponentsBeforeTesting and sets the state to Waiting, which is what
        /// stops ThreadTask from running the same selection again.
        /// </summary>
        private void EnableComponentsAfterTesting()
        {
            StartButton.Enabled = true;
            menuItemStart.Enabled = true;
            menuItemStop.Enabled = false;
            StopButton.Enabled = false;
            checkedListFoundTests.Enabled = true;
            SelectALL.Enabled = true;
            progressBar.Value = 0;
                myAppState = AppState.Waiting;
            // AND WILL UPDATE THE SYSTEMS GUI TO ACCOMODATE IT TO ITS NEW STATE
            statusBar.Text = "Test Status : " + myAppState.ToString();
            return;

        }

        /// <summary>
        /// Start only changes state; the polling thread notices Started within about two seconds
        /// and runs the pass.
        /// </summary>
        private void StartButton_Click(object sender, System.EventArgs e)
        {
            // triggers evnt for operating for tester .cs correctly

            progressBar.Value = 0;
            // A second click while Started changes nothing; with no ticked tests the user is
            // warned and the state stays as it was.
            if (myAppState == AppState.Waiting && this.ListTestSelected.Items.Count != 0)
            {
                myAppState = AppState.Started ;
            }
            else
                if (ListTestSelected.Items.Count == 0)
            {
                MessageBox.Show(this, "No Tests Selected for Testing. Please Select desired Tests and try again. ",
                                                              "No Tests Selected!", MessageBoxButtons.OK);
            }
              // The status bar shows the state after the click: Started, or Waiting if nothing was
              // selected.
              statusBar.Text = "Test Status : " + myAppState.ToString();
            return;
        }

        private void SelectALL_MouseHover(object sender, System.EventArgs e)
        {
            SelectAllTip.SetToolTip(SelectALL, "Check the box to Select All Tests\nUncheck to Deselect All Tests");

        }

        
        /// <summary>
        /// F5 and the Start button share one path, so both apply the same checks on the selection.
        /// </summary>
        private void menuItemStart_Click(object sender, System.EventArgs e)
        {
            StartButton_Click(this, new EventArgs());
        }



        private void menuItemSourceAddress_Click(object sender, System.EventArgs e)
        {
            // The address form opens only when SourceAddressForm.CanCreate reports true.
            if (SourceAddressForm.CanCreate == true)
            {
                SourceAddressForm newForm = new SourceAddressForm(this, currAddress);
                newForm.Show();
            }
        }

        // EVENT DELEGATE HANDLER FOR INSTANCERCHANGE EVENT SAME AS WE HAD FOR TESTCOMPLETE EVENT
        public void SourceAddressChangeHandler(String NewAddr)
        {
            // assigns the test harness to newly specified destination
            currAddress = NewAddr;      // to get the path of myCurrAddress Change which base for inputting for file logger 
            // A new tester replaces the old one, so it needs the form as Parent and the same
            // Loggers list again; reusing that list keeps each logger's enabled or disabled slot.
            mytester = new tester(currAddress);      // initialze our tester for currentAddress
            mytester.Parent = this;
            mytester.UpDateLoggers(Loggers);

            /// once this we have to update our window for those tests which are new assemblies inside out tester.cs//tester()  condtructor 
            // The old test objects are dropped from the list before the new ones are added and
            // subscribed.
            this.checkedListFoundTests.Items.Clear();      // clears the list of found tests
            for (int i = 0; i != mytester.Tests.Count; i++)
                this.checkedListFoundTests.Items.Add(mytester.Tests[i]);  // adds the test to our list box

            TestCompEventRegister(); /// register the DELEGATE event with the functionality
        }


        /// <summary>
        /// The polling thread starts once the form has loaded; IsBackground lets the process exit
        /// when the window closes.
        /// </summary>
        private void TestHarness_Load(object sender, System.EventArgs e)
        {
            thrd = new Thread(new ThreadStart(this.ThreadTask));
            thrd.IsBackground = true;
            thrd.Start();
        }
        
        /// <summary>
        /// Sets only the label text; its width keeps the value set in the constructor.
        /// </summary>
        public void SetPathLabelAddress(String a)
        {
            this.pathLabel.Text = "Path: " + a;
        }

        public void TestCompleteEventHandler(object sender, TestCompleteEventArgs e)
        {
            if (InvokeRequired)   // raised on the runner thread: the window's thread updates the controls
            {
                Invoke(new test.TestCompleteDelegate(TestCompleteEventHandler), sender, e);
                return;
            }
            // Runs on the window thread once the Invoke above has marshaled the call.
            statusBar.Text = "Test Status: Executed Test - " + e.TestName;
            // Only the exact text "Passed" counts as a pass; any other result goes to the Failed
            // box.
            if (e.Result == "Passed")
            {
                BoxFormatting(passedBox, sender, e);
            }
            else  // implying the test failed
            {
                BoxFormatting(failedBox, sender, e);
            }
            // Titles show counts out of tests completed so far, e.g. "Passed [2/3]" and "Failed
            // [1/3]".
            groupBoxPassed.Text = "Passed [" + mytester.passed + "/" + mytester.TestCompleted + "]";
            groupBoxFailed.Text = "Failed [" + mytester.failed + "/" + mytester.TestCompleted + "]";
            // Integer percentage of the selected tests finished: 3 of 8 gives 100 * 3 / 8 = 37.
            int CompletePercent = 100 * mytester.TestCompleted / mytester.TotalSelected;
            statusBar.Text += "  (" + CompletePercent.ToString() + " % Completed)";
            // Increment by the difference so the bar lands on the percentage: from 25 to 37 it
            // adds 12.
            progressBar.Increment(CompletePercent - progressBar.Value);  // to increment the progress Bar
        }

        /// <summary>
        /// Appends one numbered report to the given box; reports pile up until the next pass clears
        /// both boxes.
        /// </summary>
        private void BoxFormatting(RichTextBox box, object sender, TestCompleteEventArgs e)
        {
            try
            {
                String InterfaceType = "";
                // Interfaces come from the runtime type of the test that raised the event; two
                // interfaces IA and IB give "IA, IB".
                Type[] Interfaces = sender.GetType().GetInterfaces();
                // lists the interfaces the test implements

                foreach (Type t in Interfaces)
                    if (InterfaceType == "")
                        InterfaceType += t.ToString();
                    else
                        InterfaceType += ", " + t.ToString();

                box.Text += mytester.TestCompleted.ToString() + ". Test Name: " + e.TestName + "\n\tFile:      " + e.File +
                            "\n\tType:      " + e.Type + "\n\tBase Type: " + sender.GetType().BaseType +
                            "\n\tInterface: " + InterfaceType + "\n\tResult:    " + e.Result +
                            "\n\t\n--------------------------------------------------------------\n";
            }
            catch (Exception ex)
            {
                // A formatting error is written to the console and the report is left out; the
                // caller's counts and progress still update.
                Console.WriteLine("Exception Occured in TestHarness.BoxFormatting: " + ex.Message);
            }

        }

        /// <summary>
        /// Only acts while Started; it returns the state to Waiting and reopens Start and the found
        /// list.
        /// </summary>
        private void StopButton_Click(object sender, System.EventArgs e)
        {
            if (myAppState == AppState.Started)
            {
                /// to change the value state to waiting 
                myAppState = AppState.Waiting;
                    StopButton.Enabled = false;
                    menuItemStop.Enabled = false;
                    StartButton.Enabled = true;
                    menuItemStart.Enabled = true;
                    checkedListFoundTests.Enabled = true;
            }
        }

        private void menuItemFileLog_Click(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// The tick shows whether FL is in slot 0; enabling puts FL back and sets the append tick
        /// from FL.Append, disabling nulls the slot and greys out append.
        /// </summary>
        private void menuItemEnableFL_Click(object sender, System.EventArgs e)
        {
            if (menuItemEnableFL.Checked == false)
            {
                menuItemEnableFL.Checked = true;
                menuItemAppendLog.Enabled = true;
                Loggers[0] = FL;
                if (FL.Append == true)
                    menuItemAppendLog.Checked = true;
                else menuItemAppendLog.Checked = false;

                mytester.UpDateLoggers(Loggers);
            }
            else
            {
                Loggers[0] = null;
                menuItemEnableFL.Checked = false;
                menuItemAppendLog.Enabled = false;
            }
        }

        private void menuItemClearLog_Click(object sender, System.EventArgs e)
        {
            try
            {
                // FileMode.Truncate empties an existing log file but throws if the file does not
                // exist, and that message is shown.
                new FileStream(FL.FilePath + "/TestHarnessLog.txt", FileMode.Truncate, FileAccess.ReadWrite, FileShare.None).Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, ex.Message, "File Error", MessageBoxButtons.OK);
            }
            return;
        }

    
        private void menuItemLogFileLoc_Click(object sender, System.EventArgs e)
        {
            // The chosen folder is taken only on OK; a cancel keeps the current one. The log file
            // name is added to it later.
            if (FolderBrowser.ShowDialog() == DialogResult.OK)
                FL.FilePath = FolderBrowser.SelectedPath;
        }

        /// <summary>
        /// Console logging is slot 1; the updated list is passed to the tester on both branches.
        /// </summary>
        private void menuItemConsoleLog_Click(object sender, System.EventArgs e)
        {
            if (menuItemConsoleLog.Checked)
            {
                menuItemConsoleLog.Checked = false;
                Loggers[1] = null;
            }
            else
            {
                menuItemConsoleLog.Checked = true;
                Loggers[1] = CL;
            }
            mytester.UpDateLoggers(Loggers);
        }

        /// <summary>
        /// Sets ShowAll on all three loggers, enabled or not, so a logger enabled later keeps the
        /// same detail level.
        /// </summary>
        private void menuItemShowDetails_Click(object sender, System.EventArgs e)
        {
            try
            {
                if (menuItemShowDetails.Checked)
                {
                    menuItemShowDetails.Checked = false;

                    CL.ShowAll = false;
                    FL.ShowAll = false;
                    ML.ShowAll = false;
                    // The foreach skips null slots, so only enabled loggers get the showAll call.
                    foreach (ILogger L in Loggers)
                    {
                        if (L != null)
                            L.showAll(false);
                    }
                }
                else
                {
                    menuItemShowDetails.Checked = true;
                    CL.ShowAll = true;
                    FL.ShowAll = true;
                    ML.ShowAll = true;
                    foreach (ILogger L in Loggers)
                        if (L != null)
                            L.showAll(true);
                }
                mytester.UpDateLoggers(Loggers);
            }
            catch (Exception ex)
            {
                // A failure here is only written to the console; the tick may already have
                // flipped.
                Console.WriteLine("Exception Occured in TestHarness.menuItem_Click " + ex.Message);
            }
        }

        private void menuItemAbout_Click(object sender, System.EventArgs e)
        {
           // The About form is modeless, while the Credits form below is modal and blocks this
           // window until closed.
           AboutForm newForm = new AboutForm();
		    newForm.Show();
        }

        private void menuItemCredits_Click(object sender, System.EventArgs e)
        {
            CreditsForm newForm = new CreditsForm();
            newForm.ShowDialog();
        }

        /// <summary>
        /// The view toggles between the primary screen's full bounds without a border and a sizable
        /// 800 by 600 window at 100, 100.
        /// </summary>
        private void menuItemFullScreen_Click(object sender, System.EventArgs e)
        {
            if (myAppView == AppView.Normal)
            {
                myAppView = AppView.FullScreen;
                // Leaves any maximized state first, so the position and size set next apply to the
                // window.
                this.WindowState = FormWindowState.Normal;
                this.Left = this.Top = 0;
                this.FormBorderStyle = FormBorderStyle.None;
                this.Width = Screen.PrimaryScreen.Bounds.Width;
                this.Height = Screen.PrimaryScreen.Bounds.Height;
            }
            else
            {
                this.Left = this.Top = 100;
                myAppView = AppView.Normal;
                this.FormBorderStyle = FormBorderStyle.Sizable;
                this.Width = 800;
                this.Height = 600;
            }
            
        }

        /// <summary>
        /// F6 and the Stop button share one path and its Started check.
        /// </summary>
        private void menuItemStop_Click(object sender, System.EventArgs e)
        {
            StopButton_Click(menuItemStop, new EventArgs());
        }

        /// <summary>
        /// The tick shows the state before the click: a ticked item nulls slot 2, an unticked one
        /// puts ML back, then the tick flips.
        /// </summary>
        private void enableML_Click(object sender, System.EventArgs e)
        {
            if (enableML.Checked == true)
                Loggers[2] = null;
            else Loggers[2] = ML;
            enableML.Checked = !enableML.Checked;

            mytester.UpDateLoggers(this.Loggers);
        }

        private void menuShowMLog_Click(object sender, System.EventArgs e)
        {
            // Reads the memory logger's current contents and passes them to a new MemoryLogForm.
            new MemoryLogForm(this.ML.Read());
        }

        private void menuClearMLog_Click(object sender, System.EventArgs e)
        {
            // Clears only the memory logger's stored entries; the file and console logs are
            // untouched.
            this.ML.Clear();
        }


    }
}
