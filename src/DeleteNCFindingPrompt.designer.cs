namespace OblaVo.Bacchus.Windows.Occurrences
{
    partial class DeleteNCFindingPrompt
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

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mNonManagedImageBox = new System.Windows.Forms.PictureBox();
            this.mManagedImageBox = new System.Windows.Forms.PictureBox();
            this.mNonManagedLabel = new System.Windows.Forms.Label();
            this.mInfoLabel = new System.Windows.Forms.Label();
            this.mContinueLabel = new System.Windows.Forms.Label();
            this.mManagedLabel = new System.Windows.Forms.Label();
            this.mAssociatedImageBox = new System.Windows.Forms.PictureBox();
            this.mAssociatedLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNonManagedImageBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mManagedImageBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAssociatedImageBox)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 163);
            this.mButtonPanel.Size = new System.Drawing.Size(386, 47);
            // 
            // mNonManagedImageBox
            // 
            this.mNonManagedImageBox.Location = new System.Drawing.Point(40, 48);
            this.mNonManagedImageBox.Name = "mNonManagedImageBox";
            this.mNonManagedImageBox.Size = new System.Drawing.Size(16, 16);
            this.mNonManagedImageBox.TabIndex = 3;
            this.mNonManagedImageBox.TabStop = false;
            // 
            // mManagedImageBox
            // 
            this.mManagedImageBox.Location = new System.Drawing.Point(40, 82);
            this.mManagedImageBox.Name = "mManagedImageBox";
            this.mManagedImageBox.Size = new System.Drawing.Size(16, 16);
            this.mManagedImageBox.TabIndex = 4;
            this.mManagedImageBox.TabStop = false;
            // 
            // mNonManagedLabel
            // 
            this.mNonManagedLabel.AutoSize = true;
            this.mNonManagedLabel.Location = new System.Drawing.Point(62, 51);
            this.mNonManagedLabel.Name = "mNonManagedLabel";
            this.mNonManagedLabel.Size = new System.Drawing.Size(246, 13);
            this.mNonManagedLabel.TabIndex = 5;
            this.mNonManagedLabel.Text = "Non-managed file attachments will remain on disk.";
            // 
            // mInfoLabel
            // 
            this.mInfoLabel.AutoSize = true;
            this.mInfoLabel.Location = new System.Drawing.Point(29, 19);
            this.mInfoLabel.Name = "mInfoLabel";
            this.mInfoLabel.Size = new System.Drawing.Size(226, 13);
            this.mInfoLabel.TabIndex = 6;
            this.mInfoLabel.Text = "Selected Non-Conformance(s) will be deleted.";
            // 
            // mContinueLabel
            // 
            this.mContinueLabel.AutoSize = true;
            this.mContinueLabel.Location = new System.Drawing.Point(29, 145);
            this.mContinueLabel.Name = "mContinueLabel";
            this.mContinueLabel.Size = new System.Drawing.Size(55, 13);
            this.mContinueLabel.TabIndex = 7;
            this.mContinueLabel.Text = "Continue?";
            // 
            // mManagedLabel
            // 
            this.mManagedLabel.AutoSize = true;
            this.mManagedLabel.Location = new System.Drawing.Point(62, 82);
            this.mManagedLabel.Name = "mManagedLabel";
            this.mManagedLabel.Size = new System.Drawing.Size(293, 13);
            this.mManagedLabel.TabIndex = 8;
            this.mManagedLabel.Text = "Managed attachments (linked or embedded) will be deleted.";
            // 
            // mAssociatedImageBox
            // 
            this.mAssociatedImageBox.Location = new System.Drawing.Point(40, 114);
            this.mAssociatedImageBox.Name = "mAssociatedImageBox";
            this.mAssociatedImageBox.Size = new System.Drawing.Size(16, 16);
            this.mAssociatedImageBox.TabIndex = 9;
            this.mAssociatedImageBox.TabStop = false;
            // 
            // mAssociatedLabel
            // 
            this.mAssociatedLabel.AutoSize = true;
            this.mAssociatedLabel.Location = new System.Drawing.Point(62, 117);
            this.mAssociatedLabel.Name = "mAssociatedLabel";
            this.mAssociatedLabel.Size = new System.Drawing.Size(311, 13);
            this.mAssociatedLabel.TabIndex = 10;
            this.mAssociatedLabel.Text = "Associated Risk assessments and Classifications will be deleted.";
            // 
            // DeleteNCFindingPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 210);
            this.Controls.Add(this.mAssociatedLabel);
            this.Controls.Add(this.mAssociatedImageBox);
            this.Controls.Add(this.mNonManagedImageBox);
            this.Controls.Add(this.mManagedLabel);
            this.Controls.Add(this.mInfoLabel);
            this.Controls.Add(this.mNonManagedLabel);
            this.Controls.Add(this.mManagedImageBox);
            this.Controls.Add(this.mContinueLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteNCFindingPrompt";
            this.Text = "DeleteNCFindingPrompt";
            this.Controls.SetChildIndex(this.mContinueLabel, 0);
            this.Controls.SetChildIndex(this.mManagedImageBox, 0);
            this.Controls.SetChildIndex(this.mNonManagedLabel, 0);
            this.Controls.SetChildIndex(this.mInfoLabel, 0);
            this.Controls.SetChildIndex(this.mManagedLabel, 0);
            this.Controls.SetChildIndex(this.mNonManagedImageBox, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mAssociatedImageBox, 0);
            this.Controls.SetChildIndex(this.mAssociatedLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNonManagedImageBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mManagedImageBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAssociatedImageBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox mNonManagedImageBox;
        private System.Windows.Forms.PictureBox mManagedImageBox;
        private System.Windows.Forms.Label mNonManagedLabel;
        private System.Windows.Forms.Label mInfoLabel;
        private System.Windows.Forms.Label mContinueLabel;
        private System.Windows.Forms.Label mManagedLabel;
        private System.Windows.Forms.PictureBox mAssociatedImageBox;
        private System.Windows.Forms.Label mAssociatedLabel;
    }
}
