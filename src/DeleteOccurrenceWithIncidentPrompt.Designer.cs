namespace OblaVo.Bacchus.Windows.Occurrences
{
    partial class DeleteOccurrenceWithIncidentPrompt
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
            this.mInfoLabel = new System.Windows.Forms.Label();
            this.mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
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
            this.mButtonPanel.Location = new System.Drawing.Point(0, 50);
            this.mButtonPanel.Size = new System.Drawing.Size(311, 47);
            this.mTextTokenCustomiser.SetTokenFormat(this.mButtonPanel, null);
            // 
            // mInfoLabel
            // 
            this.mInfoLabel.Location = new System.Drawing.Point(12, 9);
            this.mInfoLabel.Name = "mInfoLabel";
            this.mInfoLabel.Size = new System.Drawing.Size(288, 48);
            this.mInfoLabel.TabIndex = 3;
            this.mInfoLabel.Text = "One or more Occurrences are referenced by an Incident. These records may only be " +
        "deleted from the related incident record(s).";
            this.mTextTokenCustomiser.SetTokenFormat(this.mInfoLabel, "One or more {Occurrences} are referenced by an Incident. These records may only b" +
                    "e deleted from the related {OccurrenceIncident} record(s).");
            // 
            // mTextTokenCustomiser
            // 
            this.mTextTokenCustomiser.PropertyName = "Text";
            // 
            // DeleteOccurrenceWithIncidentPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(311, 97);
            this.Controls.Add(this.mInfoLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteOccurrenceWithIncidentPrompt";
            this.Text = "Delete Occurrence Failed";
            this.mTextTokenCustomiser.SetTokenFormat(this, null);

            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mInfoLabel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label mInfoLabel;
        private OblaVo.Bacchus.Common.Customisation.TokenCustomiser mTextTokenCustomiser;
    }
}
