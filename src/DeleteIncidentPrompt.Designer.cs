namespace OblaVo.Bacchus.Windows.Occurrences
{
    partial class DeleteIncidentPrompt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the unmanaged resources used by the Form and optionally releases the managed resources.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mOccurrencesLabel = new System.Windows.Forms.Label();
            this.mDeleteOccurrenceRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.mAlertImage = new System.Windows.Forms.PictureBox();
            this.mAlertImage2 = new System.Windows.Forms.PictureBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDeleteOccurrenceRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAlertImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAlertImage2)).BeginInit();
            this.SuspendLayout();
            // 
            // mTextTokenCustomiser
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mCancelButton, null);

            this.mTextTokenCustomiser.SetTokenFormat(this.mOkButton, null);

            this.mTextTokenCustomiser.SetTokenFormat(this.mApplyButton, null);
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 196);
            this.mButtonPanel.Size = new System.Drawing.Size(486, 47);
            this.mTextTokenCustomiser.SetTokenFormat(this.mButtonPanel, null);
            // 
            // mOccurrencesLabel
            // 
            this.mOccurrencesLabel.Location = new System.Drawing.Point(12, 9);
            this.mOccurrencesLabel.Name = "mOccurrencesLabel";
            this.mOccurrencesLabel.Size = new System.Drawing.Size(425, 21);
            this.mOccurrencesLabel.TabIndex = 2;
            this.mOccurrencesLabel.Text = "Selected Incident and any associated Non-Conformance Findings will be deleted.\r\n" +
    "";
            this.mTextTokenCustomiser.SetTokenFormat(this.mOccurrencesLabel, "Selected {Incidents} and any associated Non-Conformance Findings will be delete" +
                    "d.");
            // 
            // mDeleteOccurrenceRadioGroup
            // 
            this.mDeleteOccurrenceRadioGroup.EditValue = true;
            this.mDeleteOccurrenceRadioGroup.Location = new System.Drawing.Point(38, 109);
            this.mDeleteOccurrenceRadioGroup.Name = "mDeleteOccurrenceRadioGroup";
            this.mDeleteOccurrenceRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mDeleteOccurrenceRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.mDeleteOccurrenceRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mDeleteOccurrenceRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Delete Them"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Disassociate them, they will no longer be managed by an {OccurrenceIncident}.")});
            this.mDeleteOccurrenceRadioGroup.Size = new System.Drawing.Size(399, 54);
            this.mDeleteOccurrenceRadioGroup.TabIndex = 4;
            this.mTextTokenCustomiser.SetTokenFormat(this.mDeleteOccurrenceRadioGroup, null);
            // 
            // mAlertImage
            // 
            this.mAlertImage.Location = new System.Drawing.Point(38, 41);
            this.mAlertImage.Name = "mAlertImage";
            this.mAlertImage.Size = new System.Drawing.Size(16, 16);
            this.mAlertImage.TabIndex = 3;
            this.mAlertImage.TabStop = false;
            this.mTextTokenCustomiser.SetTokenFormat(this.mAlertImage, null);
            // 
            // mAlertImage2
            // 
            this.mAlertImage2.Location = new System.Drawing.Point(38, 63);
            this.mAlertImage2.Name = "mAlertImage2";
            this.mAlertImage2.Size = new System.Drawing.Size(16, 16);
            this.mAlertImage2.TabIndex = 5;
            this.mAlertImage2.TabStop = false;
            this.mTextTokenCustomiser.SetTokenFormat(this.mAlertImage2, null);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(60, 41);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(372, 19);
            this.label1.TabIndex = 6;
            this.label1.Text = "Non-managed file attachments will remain on disk.";
            this.mTextTokenCustomiser.SetTokenFormat(this.label1, null);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(60, 63);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(372, 19);
            this.label2.TabIndex = 7;
            this.label2.Text = "Managed attachments (linked or embedded) will be deleted.";
            this.mTextTokenCustomiser.SetTokenFormat(this.label2, null);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(12, 87);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(296, 19);
            this.label3.TabIndex = 8;
            this.label3.Text = "What should happen to associated Occurrences?";
            this.mTextTokenCustomiser.SetTokenFormat(this.label3, "What should happen to associated {Occurrences}?");
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(12, 166);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(296, 19);
            this.label4.TabIndex = 9;
            this.label4.Text = "Continue?";
            this.mTextTokenCustomiser.SetTokenFormat(this.label4, null);
            // 
            // mTextTokenCustomiser
            // 
            this.mTextTokenCustomiser.PropertyName = "Text";
            // 
            // DeleteIncidentPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(486, 243);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mAlertImage2);
            this.Controls.Add(this.mDeleteOccurrenceRadioGroup);
            this.Controls.Add(this.mOccurrencesLabel);
            this.Controls.Add(this.mAlertImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteIncidentPrompt";
            this.Text = "Delete Confirmation";
            this.mTextTokenCustomiser.SetTokenFormat(this, null);

            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mAlertImage, 0);
            this.Controls.SetChildIndex(this.mOccurrencesLabel, 0);
            this.Controls.SetChildIndex(this.mDeleteOccurrenceRadioGroup, 0);
            this.Controls.SetChildIndex(this.mAlertImage2, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.label3, 0);
            this.Controls.SetChildIndex(this.label4, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDeleteOccurrenceRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAlertImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAlertImage2)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label mOccurrencesLabel;
        private System.Windows.Forms.PictureBox mAlertImage;
        private DevExpress.XtraEditors.RadioGroup mDeleteOccurrenceRadioGroup;
        private System.Windows.Forms.PictureBox mAlertImage2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private OblaVo.Bacchus.Common.Customisation.TokenCustomiser mTextTokenCustomiser;
    }
}
