namespace OblaVo.Bacchus.Windows.Occurrences
{
    partial class ConfirmDeleteOccurrencePrompt
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mManagedAttachmentsAlertPicture = new System.Windows.Forms.PictureBox();
            this.mTitleLabel = new System.Windows.Forms.Label();
            this.mNonManagedAttachmentsLabelWarning = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mNonManagedAttachmentsAlertPicture = new System.Windows.Forms.PictureBox();
            this.mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mManagedAttachmentsAlertPicture)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNonManagedAttachmentsAlertPicture)).BeginInit();
            this.SuspendLayout();
            // 
            // mCancelButton
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mCancelButton, null);
            // 
            // mOkButton
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mOkButton, null);
            // 
            // mApplyButton
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mApplyButton, null);
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 136);
            this.mButtonPanel.Size = new System.Drawing.Size(351, 47);
            this.mTextTokenCustomiser.SetTokenFormat(this.mButtonPanel, null);
            // 
            // mManagedAttachmentsAlertPicture
            // 
            this.mManagedAttachmentsAlertPicture.Location = new System.Drawing.Point(25, 78);
            this.mManagedAttachmentsAlertPicture.Name = "mManagedAttachmentsAlertPicture";
            this.mManagedAttachmentsAlertPicture.Size = new System.Drawing.Size(16, 16);
            this.mManagedAttachmentsAlertPicture.TabIndex = 8;
            this.mManagedAttachmentsAlertPicture.TabStop = false;
            this.mTextTokenCustomiser.SetTokenFormat(this.mManagedAttachmentsAlertPicture, null);
            // 
            // mTitleLabel
            // 
            this.mTitleLabel.AutoSize = true;
            this.mTitleLabel.Location = new System.Drawing.Point(22, 9);
            this.mTitleLabel.Name = "mTitleLabel";
            this.mTitleLabel.Size = new System.Drawing.Size(194, 13);
            this.mTitleLabel.TabIndex = 9;
            this.mTitleLabel.Text = "Selected Occurrence(s) will be deleted.";
            this.mTextTokenCustomiser.SetTokenFormat(this.mTitleLabel, "Selected {Occurrences} will be deleted.");
            // 
            // mNonManagedAttachmentsLabelWarning
            // 
            this.mNonManagedAttachmentsLabelWarning.AutoSize = true;
            this.mNonManagedAttachmentsLabelWarning.Location = new System.Drawing.Point(56, 40);
            this.mNonManagedAttachmentsLabelWarning.Name = "mNonManagedAttachmentsLabelWarning";
            this.mNonManagedAttachmentsLabelWarning.Size = new System.Drawing.Size(246, 13);
            this.mNonManagedAttachmentsLabelWarning.TabIndex = 10;
            this.mNonManagedAttachmentsLabelWarning.Text = "Non-managed file attachments will remain on disk.";
            this.mTextTokenCustomiser.SetTokenFormat(this.mNonManagedAttachmentsLabelWarning, null);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(56, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(255, 28);
            this.label1.TabIndex = 12;
            this.label1.Text = "Managed attachments (linked or embedded) will be deleted.";
            this.mTextTokenCustomiser.SetTokenFormat(this.label1, null);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(22, 113);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(63, 20);
            this.label2.TabIndex = 13;
            this.label2.Text = "Continue?";
            this.mTextTokenCustomiser.SetTokenFormat(this.label2, null);
            // 
            // mNonManagedAttachmentsAlertPicture
            // 
            this.mNonManagedAttachmentsAlertPicture.Location = new System.Drawing.Point(25, 37);
            this.mNonManagedAttachmentsAlertPicture.Name = "mNonManagedAttachmentsAlertPicture";
            this.mNonManagedAttachmentsAlertPicture.Size = new System.Drawing.Size(16, 16);
            this.mNonManagedAttachmentsAlertPicture.TabIndex = 7;
            this.mNonManagedAttachmentsAlertPicture.TabStop = false;
            this.mTextTokenCustomiser.SetTokenFormat(this.mNonManagedAttachmentsAlertPicture, null);
            // 
            // mTextTokenCustomiser
            // 
            this.mTextTokenCustomiser.PropertyName = "Text";
            // 
            // ConfirmDeleteOccurrencePrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(351, 183);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mNonManagedAttachmentsLabelWarning);
            this.Controls.Add(this.mTitleLabel);
            this.Controls.Add(this.mManagedAttachmentsAlertPicture);
            this.Controls.Add(this.mNonManagedAttachmentsAlertPicture);
            this.Name = "ConfirmDeleteOccurrencePrompt";
            this.Text = "Delete Confirmation";
            this.mTextTokenCustomiser.SetTokenFormat(this, null);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mNonManagedAttachmentsAlertPicture, 0);
            this.Controls.SetChildIndex(this.mManagedAttachmentsAlertPicture, 0);
            this.Controls.SetChildIndex(this.mTitleLabel, 0);
            this.Controls.SetChildIndex(this.mNonManagedAttachmentsLabelWarning, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mManagedAttachmentsAlertPicture)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNonManagedAttachmentsAlertPicture)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.PictureBox mManagedAttachmentsAlertPicture;
        private System.Windows.Forms.Label mTitleLabel;
        private System.Windows.Forms.Label mNonManagedAttachmentsLabelWarning;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox mNonManagedAttachmentsAlertPicture;
        private OblaVo.Bacchus.Common.Customisation.TokenCustomiser mTextTokenCustomiser;
    }
}
