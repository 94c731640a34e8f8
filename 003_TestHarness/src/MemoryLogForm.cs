/*
 * Shows logged text in a read-only rich text box that is anchored on all sides and so stretches
 * with the window. The constructor fills the box and shows the form modally at once, so creating
 * the form blocks until the user closes it.
 */
using System;
using System.Drawing;
using System.Windows.Forms;



namespace TestHarness
{
	/// <summary>
	/// Summary description for MemoryLogForm.
	/// </summary>
	public class MemoryLogForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.RichTextBox MLresultTB;

		public MemoryLogForm(string Result)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Set before ShowDialog so the text is already in place when the dialog appears.
			MLresultTB.Text = Result;
            // Blocks here until the dialog closes; the constructor returns only afterwards.
            ShowDialog(Parent);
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
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MemoryLogForm));
			this.MLresultTB = new System.Windows.Forms.RichTextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// MLresultTB
			// 
			this.MLresultTB.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.MLresultTB.BackColor = System.Drawing.SystemColors.GrayText;
			this.MLresultTB.BulletIndent = 2;
			this.MLresultTB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MLresultTB.Location = new System.Drawing.Point(32, 48);
			this.MLresultTB.Name = "MLresultTB";
			this.MLresultTB.ReadOnly = true;
			this.MLresultTB.Size = new System.Drawing.Size(608, 144);
			this.MLresultTB.TabIndex = 0;
			this.MLresultTB.Text = "MLresultTB";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.Color.LightSkyBlue;
			this.label1.Location = new System.Drawing.Point(32, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(200, 23);
			this.label1.TabIndex = 1;
			this.label1.Text = "Memory Log Results";
			// 
			// MemoryLogForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.SystemColors.ControlText;
			this.ClientSize = new System.Drawing.Size(680, 246);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.MLresultTB);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MemoryLogForm";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MemoryLogForm";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
