namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	partial class AddNewColumnDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support.
		/// </summary>
		private void InitializeComponent()
		{
			this.mColumnName = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mColumnName.Properties)).BeginInit();
			this.SuspendLayout();
			// 
			// mButtonPanel
			// 
			this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.mButtonPanel.Appearance.Options.UseBackColor = true;
			this.mButtonPanel.Location = new System.Drawing.Point(0, 67);
			this.mButtonPanel.Size = new System.Drawing.Size(300, 47);
			// 
			// mColumnName
			// 
			this.mColumnName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mColumnName.Location = new System.Drawing.Point(45, 22);
			this.mColumnName.Name = "mColumnName";
			this.mColumnName.Size = new System.Drawing.Size(230, 20);
			this.mColumnName.TabIndex = 3;
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(12, 25);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(27, 13);
			this.labelControl1.TabIndex = 4;
			this.labelControl1.Text = "Name";
			// 
			// AddNewColumnDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(300, 114);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.mColumnName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.HelpButton = true;
			this.Name = "AddNewColumnDialog";
			this.Text = "Add new column";
			this.Load += new System.EventHandler(this.AddNewColumnDialog_Load);
			this.DialogClosing += new OblaVo.Bacchus.Common.Windows.Core.DialogClosingEventHandler(this.AddNewColumnDialog_DialogClosing);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddNewColumnDialog_HelpRequested);
			this.Controls.SetChildIndex(this.mColumnName, 0);
			this.Controls.SetChildIndex(this.labelControl1, 0);
			this.Controls.SetChildIndex(this.mButtonPanel, 0);
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mColumnName.Properties)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private DevExpress.XtraEditors.TextEdit mColumnName;
		private DevExpress.XtraEditors.LabelControl labelControl1;
	}
}
