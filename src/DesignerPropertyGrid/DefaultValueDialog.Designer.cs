namespace OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid
{
	partial class DefaultValueDialog
	{
		private System.ComponentModel.IContainer	components			= null;
		private System.Windows.Forms.Button			mOkButton;
		private System.Windows.Forms.Button			mCancelButton;
		private System.Windows.Forms.Panel			mDefaultValuePanel;

		#region Windows Form Designer generated code

		private void InitializeComponent()
		{
			this.mOkButton = new System.Windows.Forms.Button();
			this.mCancelButton = new System.Windows.Forms.Button();
			this.mDefaultValuePanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			// 
			// mOkButton
			// 
			this.mOkButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mOkButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.mOkButton.Location = new System.Drawing.Point(230, 153);
			this.mOkButton.Name = "mOkButton";
			this.mOkButton.Size = new System.Drawing.Size(75, 23);
			this.mOkButton.TabIndex = 0;
			this.mOkButton.Text = "Ok";
			this.mOkButton.UseVisualStyleBackColor = true;
			// 
			// mCancelButton
			// 
			this.mCancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.mCancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mCancelButton.Location = new System.Drawing.Point(324, 153);
			this.mCancelButton.Name = "mCancelButton";
			this.mCancelButton.Size = new System.Drawing.Size(75, 23);
			this.mCancelButton.TabIndex = 1;
			this.mCancelButton.Text = "Cancel";
			this.mCancelButton.UseVisualStyleBackColor = true;
			// 
			// mDefaultValuePanel
			// 
			this.mDefaultValuePanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.mDefaultValuePanel.Location = new System.Drawing.Point(12, 12);
			this.mDefaultValuePanel.Name = "mDefaultValuePanel";
			this.mDefaultValuePanel.Size = new System.Drawing.Size(387, 135);
			this.mDefaultValuePanel.TabIndex = 2;
			// 
			// DefaultValueDialog
			// 
			this.AcceptButton = this.mOkButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.mCancelButton;
			this.ClientSize = new System.Drawing.Size(411, 188);
			this.ControlBox = false;
			this.Controls.Add(this.mDefaultValuePanel);
			this.Controls.Add(this.mCancelButton);
			this.Controls.Add(this.mOkButton);
			this.Name = "DefaultValueDialog";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Select a default value";
			this.ResumeLayout(false);
		}

		#endregion
	}
}
