/*
 * Shows a fixed-size About dialog that lists the running assembly's full name and location below a
 * fixed credit text. The constructor builds the designer controls first, then replaces the label's
 * placeholder text. The Close button is both the accept and cancel button, and clicking it
 * disposes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Reflection;
namespace TestHarness
{
  /// <summary>
  /// For creation of About dialog box
  /// </summary>
  public class AboutForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// GetExecutingAssembly returns the assembly holding this code, so the name and path shown
    /// belong to the harness itself, not to any tested DLL.
    /// </summary>
    private Assembly executingAssembly = Assembly.GetExecutingAssembly();
    /// <summary>
    /// default constructor for AboutForm that initializes components
    /// </summary>
    public AboutForm()
    {
      //
      // Required for Windows Form Designer support
      //
      InitializeComponent();
      // Must run after InitializeComponent, which creates labelConf and gives it a placeholder
      // text that this line replaces.
      labelConf.Text = "Project 2: Test Harness \n\tSoftware Modelling and Analysis CSE 681\n\tExample University\n Developer: Alex Sample (ID 000000000)\n Assembly Name: " + executingAssembly.FullName+"\n Location: "+executingAssembly.Location;
    }

    /// <summary>
    /// release memory reserved for components
    /// </summary>
    /// <param name="disposing">true to release managed resources</param>
    protected override void Dispose( bool disposing )
    {
      // Child components are released only on explicit disposal, not when called from a finalizer.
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
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(AboutForm));
      this.labelConf = new System.Windows.Forms.Label();
      this.buttonClose = new System.Windows.Forms.Button();
      this.label1 = new System.Windows.Forms.Label();
      this.SuspendLayout();
      // 
      // labelConf
      // 
      this.labelConf.ForeColor = System.Drawing.SystemColors.InactiveCaption;
      this.labelConf.Location = new System.Drawing.Point(48, 8);
      this.labelConf.Name = "labelConf";
      this.labelConf.Size = new System.Drawing.Size(440, 112);
      this.labelConf.TabIndex = 0;
      this.labelConf.Text = "label1";
      // 
      // buttonClose
      // 
      this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
      this.buttonClose.ForeColor = System.Drawing.SystemColors.Highlight;
      this.buttonClose.Location = new System.Drawing.Point(200, 128);
      this.buttonClose.Name = "buttonClose";
      this.buttonClose.TabIndex = 1;
      this.buttonClose.Text = "Close";
      this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
      // 
      // label1
      // 
      this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
      this.label1.Location = new System.Drawing.Point(0, 8);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(40, 40);
      this.label1.TabIndex = 2;
      // 
      // AboutForm
      // 
      this.AcceptButton = this.buttonClose;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.BackColor = System.Drawing.SystemColors.ControlText;
      this.CancelButton = this.buttonClose;
      this.ClientSize = new System.Drawing.Size(490, 168);
      this.Controls.Add(this.label1);
      this.Controls.Add(this.buttonClose);
      this.Controls.Add(this.labelConf);
      this.ForeColor = System.Drawing.Color.IndianRed;
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.MaximumSize = new System.Drawing.Size(496, 200);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(496, 200);
      this.Name = "AboutForm";
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "About Test Harness";
      this.TransparencyKey = System.Drawing.Color.Wheat;
      this.ResumeLayout(false);

    }
    #endregion
    /// <summary>
    /// disposes off AboutForm dialog box
    /// </summary>
    /// <param name="sender"></param>
    /// <param name="e"></param>
    private void buttonClose_Click(object sender, System.EventArgs e)
    {
      // Disposing releases the form and its controls at once, not just hiding it.
      this.Dispose();
    }
    /// <summary>
    /// For Container objects
    /// </summary>
    private System.ComponentModel.Container components = null;
    private System.Windows.Forms.Button buttonClose;
    private System.Windows.Forms.Label labelConf;
    private System.Windows.Forms.Label label1;
  }
}
