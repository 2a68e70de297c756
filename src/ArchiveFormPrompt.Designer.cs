namespace OblaVo.Bacchus.Windows.Occurrences
{
	partial class ArchiveFormPrompt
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArchiveFormPrompt));
			this.mOccurrencesLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
			this.SuspendLayout();
			// 
			// mButtonPanel
			// 
			this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.mButtonPanel.Appearance.Options.UseBackColor = true;
			this.mButtonPanel.Location = new System.Drawing.Point(0, 48);
			this.mButtonPanel.Size = new System.Drawing.Size(289, 47);
			// 
			// mOccurrencesLabel
			// 
			this.mOccurrencesLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mOccurrencesLabel.Location = new System.Drawing.Point(12, 18);
			this.mOccurrencesLabel.Name = "mOccurrencesLabel";
			this.mOccurrencesLabel.Size = new System.Drawing.Size(270, 27);
			this.mOccurrencesLabel.TabIndex = 3;
			this.mOccurrencesLabel.Text = "Are you sure you wish to archive the following forms?";
			// 
			// ArchiveFormPrompt
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(289, 95);
			this.Controls.Add(this.mOccurrencesLabel);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "ArchiveFormPrompt";
			this.Text = "";
			this.Controls.SetChildIndex(this.mButtonPanel, 0);
			this.Controls.SetChildIndex(this.mOccurrencesLabel, 0);
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.Label mOccurrencesLabel;
	}
}
