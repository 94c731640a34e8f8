using System;
using System.Windows.Forms;
using System.IO;

namespace TestHarness
{
	/// <summary>
	/// The argument is the current text of the address box.
	/// </summary>
	public delegate void SourceAddressHandler(string address);
	/// <summary>
	/// Summary description for SourceAddressForm.
	/// </summary>
	public class SourceAddressForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label SourceAddrLabel;
		private System.Windows.Forms.Button SrcAddrCancel;
		private System.Windows.Forms.Button SrcAddrOK;
		private System.Windows.Forms.TextBox SrcAddrBox;

		private event SourceAddressHandler SourceAddrChange;
		private event SourceAddressHandler SourceAddrText_Changed;

		/// <summary>
		/// defining a property that would be used by the parent TestHarnessForm to create a new 
		/// SourceAddressForm. Cannot Create another Form if one form is already present.
		/// </summary>
		private static bool CanbeCreated = true; 
		/// <summary>
		/// This is false from construction until Dispose. It is static, so it covers every
		/// instance, and callers check it before creating a new form.
		/// </summary>
		public static bool CanCreate	
		{ 
			get 
			{
				return CanbeCreated;
			}
		}

		private System.ComponentModel.Container components = null;
        string PrevAddr;

		public SourceAddressForm(Form parent, string CurrAddr)
		{
			this.Owner = parent;
			// parent must be a TestHarnessForm, or this cast throws before any handler is
			// attached.
			TestHarnessForm harnessForm = (TestHarnessForm) parent;
			this.CenterToParent();			// Center the form within the bounds of the parent
			this.SourceAddrChange += new SourceAddressHandler(harnessForm.SourceAddressChangeHandler);
				this.SourceAddrText_Changed += new SourceAddressHandler(harnessForm.SetPathLabelAddress);
			// The handlers are attached first, so setting SrcAddrBox.Text on the next line already
			// raises TextChanged and the parent's label shows CurrAddr.
			InitializeComponent();
			SrcAddrBox.Text = CurrAddr;
			// This is the value restored on Cancel.
			this.PrevAddr = this.SrcAddrBox.Text;
			CanbeCreated = false;			// set the property so that another form cannot be created without closing this form
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
			// Every close path in this form goes through Dispose, so this is where the
			// single-instance flag is released.
			CanbeCreated = true;			// after the Dispose is called (the form closes), another form can be created
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.SourceAddrLabel = new System.Windows.Forms.Label();
			this.SrcAddrBox = new System.Windows.Forms.TextBox();
			this.SrcAddrOK = new System.Windows.Forms.Button();
			this.SrcAddrCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// SourceAddrLabel
			// 
			this.SourceAddrLabel.Location = new System.Drawing.Point(64, 24);
			this.SourceAddrLabel.Name = "SourceAddrLabel";
			this.SourceAddrLabel.Size = new System.Drawing.Size(368, 16);
			this.SourceAddrLabel.TabIndex = 0;
			this.SourceAddrLabel.Text = "Specify the Source Address to Test the DLLs";
			// 
			// SrcAddrBox
			// 
			this.SrcAddrBox.Location = new System.Drawing.Point(56, 48);
			this.SrcAddrBox.Name = "SrcAddrBox";
			this.SrcAddrBox.Size = new System.Drawing.Size(368, 20);
			this.SrcAddrBox.TabIndex = 1;
			this.SrcAddrBox.Text = "Specify Address Here";
			this.SrcAddrBox.TextChanged += new System.EventHandler(this.SrcAddrBox_TextChanged);
			// 
			// SrcAddrOK
			// 
			this.SrcAddrOK.Location = new System.Drawing.Point(136, 96);
			this.SrcAddrOK.Name = "SrcAddrOK";
			this.SrcAddrOK.TabIndex = 0;
			this.SrcAddrOK.Text = "OK";
			this.SrcAddrOK.Click += new System.EventHandler(this.SrcAddrOK_Click);
			// 
			// SrcAddrCancel
			// 
			this.SrcAddrCancel.Location = new System.Drawing.Point(232, 96);
			this.SrcAddrCancel.Name = "SrcAddrCancel";
			this.SrcAddrCancel.TabIndex = 3;
			this.SrcAddrCancel.Text = "Cancel";
			this.SrcAddrCancel.Click += new System.EventHandler(this.SrcAddrCancel_Click);
			// 
			// SourceAddressForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.ClientSize = new System.Drawing.Size(548, 172);
			this.ControlBox = false;
			this.Controls.Add(this.SrcAddrCancel);
			this.Controls.Add(this.SrcAddrOK);
			this.Controls.Add(this.SrcAddrBox);
			this.Controls.Add(this.SourceAddrLabel);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.MaximumSize = new System.Drawing.Size(550, 174);
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(550, 174);
			this.Name = "SourceAddressForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.WindowsDefaultBounds;
			this.Text = "Specify Address For Source Tests";
			this.TopMost = true;
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Only text the user has edited (Modified) is passed on, because text set from code does
		/// not set Modified. If the parent's handler throws, Dispose is skipped and the dialog
		/// stays open for correction.
		/// </summary>
		private void SrcAddrOK_Click(object sender, System.EventArgs e)
		{
			try
			{
				// validation if directory exists
				if (SrcAddrBox.Modified == true)
					this.SourceAddrChange(this.SrcAddrBox.Text);				// event for OK changing path in TestHarnessForm : SourceAddressChangeHandler
				this.Dispose();
			}
			catch(System.IO.DirectoryNotFoundException)
			{
				MessageBox.Show(this,"Directory - (" + this.SrcAddrBox.Text +") Not Found !!! "
					, "Directory Not Found !!! ",MessageBoxButtons.OK);
			}
			catch(System.ArgumentException ee)
			{
				MessageBox.Show(ee.Message,"Argument Exception",MessageBoxButtons.OK);
			}
			catch(System.Exception)
			{
				MessageBox.Show(this,"Error","Directory Not Found !!! ",MessageBoxButtons.OK);
			}
		}

		private void SrcAddrCancel_Click(object sender, System.EventArgs e)
		{
			// Restoring the text raises TextChanged, so the parent's label gets the previous
			// address back before the form goes away.
			this.SrcAddrBox.Text = this.PrevAddr;
			this.Dispose();
		}

		private void SrcAddrBox_TextChanged(object sender, System.EventArgs e)
		{
			// This fires on every keystroke, so the parent's label follows the typing even before
			// OK.
			this.SourceAddrText_Changed(this.SrcAddrBox.Text);				// event for Source Checkbox changing path in TestHarnessForm : SetPathLabelAddress
		}
	}
}
