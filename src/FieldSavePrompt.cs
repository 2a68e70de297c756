using System.Windows.Forms;
using System.Drawing;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	/// <summary>
	/// Asks the user to confirm saving field properties that cannot be changed afterwards.
	/// </summary>
	public class FieldSavePrompt : BaseDialog
	{
		private System.ComponentModel.IContainer components;
		private PictureBox mFindingsAlert;
		private Label mWarningLabel;

		/// <summary>
		/// Class constructor
		/// </summary>
		public FieldSavePrompt()
		{
			InitializeComponent();
			// Same embedded alert bitmap as the delete prompt, with magenta made transparent.
			Bitmap bmp = new Bitmap(GetType(), "Resources.Alert Icon.bmp");
			bmp.MakeTransparent(Color.Magenta);
			mFindingsAlert.Image = bmp;
		}

		/// <summary>
		/// Gets or sets the display message in the dialog
		/// </summary>
		public string WarningLabel
		{
			// Setting this replaces the designer's default warning text, so set it before the
			// dialog is shown.
			get { return mWarningLabel.Text; }
			set { mWarningLabel.Text = value; }
		}

		/// <summary>
		/// Cleans up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// components stays null unless the designer adds components.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mFindingsAlert = new System.Windows.Forms.PictureBox();
			this.mWarningLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingsAlert)).BeginInit();
			this.SuspendLayout();
			// 
			// mButtonPanel
			// 
			this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.mButtonPanel.Appearance.Options.UseBackColor = true;
			this.mButtonPanel.Location = new System.Drawing.Point(0, 71);
			this.mButtonPanel.Size = new System.Drawing.Size(351, 47);
			// 
			// mFindingsAlert
			// 
			this.mFindingsAlert.Location = new System.Drawing.Point(12, 22);
			this.mFindingsAlert.Name = "mFindingsAlert";
			this.mFindingsAlert.Size = new System.Drawing.Size(16, 16);
			this.mFindingsAlert.TabIndex = 6;
			this.mFindingsAlert.TabStop = false;
			// 
			// mWarningLabel
			// 
			this.mWarningLabel.Location = new System.Drawing.Point(34, 22);
			this.mWarningLabel.Name = "mWarningLabel";
			this.mWarningLabel.Size = new System.Drawing.Size(305, 42);
			this.mWarningLabel.TabIndex = 7;
			this.mWarningLabel.Text = "Data Type, Control Type, Field Name, Reference List binding and column definition" +
    "s cannot be changed from this point on, continue?";
			// 
			// FieldSavePrompt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(351, 118);
			this.Controls.Add(this.mWarningLabel);
			this.Controls.Add(this.mFindingsAlert);
			this.Name = "FieldSavePrompt";
			this.Text = "Save/Apply Properties Confirmation";
			this.Controls.SetChildIndex(this.mButtonPanel, 0);
			this.Controls.SetChildIndex(this.mFindingsAlert, 0);
			this.Controls.SetChildIndex(this.mWarningLabel, 0);
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingsAlert)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

	}
}
