namespace OblaVo.Bacchus.Windows.Occurrences
{
    partial class DeleteOrDisassociateNCFindingPrompt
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
            this.components = new System.ComponentModel.Container();
            this.mInfoLabel = new System.Windows.Forms.Label();
            this.mDeleteDisassociateRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.mtextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDeleteDisassociateRadioGroup.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mtextTokenCustomiser
            // 
            this.mtextTokenCustomiser.SetTokenFormat(this.mCancelButton, null);
            this.mtextTokenCustomiser.SetTokenFormat(this.mOkButton, null);
            this.mtextTokenCustomiser.SetTokenFormat(this.mApplyButton, null);
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 93);
            this.mButtonPanel.Size = new System.Drawing.Size(376, 47);
            this.mtextTokenCustomiser.SetTokenFormat(this.mButtonPanel, null);
            // 
            // mInfoLabel
            // 
            this.mInfoLabel.AutoSize = true;
            this.mInfoLabel.Location = new System.Drawing.Point(23, 9);
            this.mInfoLabel.Name = "mInfoLabel";
            this.mInfoLabel.Size = new System.Drawing.Size(311, 13);
            this.mInfoLabel.TabIndex = 3;
            this.mInfoLabel.Text = "What do you want to do with the related Non-Conformance(s)?";
            this.mtextTokenCustomiser.SetTokenFormat(this.mInfoLabel, null);
            // 
            // mDeleteDisassociateRadioGroup
            // 
            this.mDeleteDisassociateRadioGroup.EditValue = false;
            this.mDeleteDisassociateRadioGroup.Location = new System.Drawing.Point(45, 26);
            this.mDeleteDisassociateRadioGroup.Name = "mDeleteDisassociateRadioGroup";
            this.mDeleteDisassociateRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mDeleteDisassociateRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.mDeleteDisassociateRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mDeleteDisassociateRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(false, "Disassociate from the {OccurrenceIncident}"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(true, "Delete")});
            this.mDeleteDisassociateRadioGroup.Size = new System.Drawing.Size(240, 61);
            this.mDeleteDisassociateRadioGroup.TabIndex = 4;
            this.mtextTokenCustomiser.SetTokenFormat(this.mDeleteDisassociateRadioGroup, null);
            // 
            // mtextTokenCustomiser
            // 
            this.mtextTokenCustomiser.PropertyName = "Text";
            // 
            // DeleteOrDisassociateNCFindingPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(376, 140);
            this.Controls.Add(this.mInfoLabel);
            this.Controls.Add(this.mDeleteDisassociateRadioGroup);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "DeleteOrDisassociateNCFindingPrompt";
            this.Text = "Delete/Disassociate NC Finding(s)";
            this.mtextTokenCustomiser.SetTokenFormat(this, null);
            this.Controls.SetChildIndex(this.mDeleteDisassociateRadioGroup, 0);
            this.Controls.SetChildIndex(this.mInfoLabel, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDeleteDisassociateRadioGroup.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label mInfoLabel;
        private DevExpress.XtraEditors.RadioGroup mDeleteDisassociateRadioGroup;
        private OblaVo.Bacchus.Common.Customisation.TokenCustomiser mtextTokenCustomiser;
    }
}
