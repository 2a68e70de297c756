namespace OblaVo.Bacchus.Windows.Occurrences
{
    partial class EditIncidentReactionTimeDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EditIncidentReactionTimeDialog));
            this.mReactionTimeEdit = new DevExpress.XtraEditors.SpinEdit();
            this.mDurationEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mReactionTimeLabel = new System.Windows.Forms.Label();
            this.mInfoLabel = new System.Windows.Forms.Label();
            this.mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReactionTimeEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDurationEdit.Properties)).BeginInit();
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
            this.mButtonPanel.Location = new System.Drawing.Point(0, 106);
            this.mButtonPanel.Size = new System.Drawing.Size(377, 47);
            this.mTextTokenCustomiser.SetTokenFormat(this.mButtonPanel, null);
            // 
            // mReactionTimeEdit
            // 
            this.mReactionTimeEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mReactionTimeEdit.Location = new System.Drawing.Point(179, 12);
            this.mReactionTimeEdit.Name = "mReactionTimeEdit";
            this.mReactionTimeEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mReactionTimeEdit.Properties.IsFloatValue = false;
            this.mReactionTimeEdit.Properties.Mask.EditMask = "N00";
            this.mReactionTimeEdit.Properties.MaxValue = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.mReactionTimeEdit.Size = new System.Drawing.Size(64, 19);
            this.mReactionTimeEdit.TabIndex = 3;
            this.mTextTokenCustomiser.SetTokenFormat(this.mReactionTimeEdit, null);
            // 
            // mDurationEdit
            // 
            this.mDurationEdit.Location = new System.Drawing.Point(249, 12);
            this.mDurationEdit.Name = "mDurationEdit";
            this.mDurationEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown)});
            this.mDurationEdit.Properties.ShowFooter = false;
            this.mDurationEdit.Properties.ShowHeader = false;
            this.mDurationEdit.Size = new System.Drawing.Size(109, 19);
            this.mDurationEdit.TabIndex = 4;
            this.mTextTokenCustomiser.SetTokenFormat(this.mDurationEdit, null);
            // 
            // mReactionTimeLabel
            // 
            this.mReactionTimeLabel.AutoSize = true;
            this.mReactionTimeLabel.Location = new System.Drawing.Point(12, 15);
            this.mReactionTimeLabel.Name = "mReactionTimeLabel";
            this.mReactionTimeLabel.Size = new System.Drawing.Size(161, 13);
            this.mReactionTimeLabel.TabIndex = 5;
            this.mReactionTimeLabel.Text = "Mandatory report reaction time:";
            this.mTextTokenCustomiser.SetTokenFormat(this.mReactionTimeLabel, null);
            // 
            // mInfoLabel
            // 
            this.mInfoLabel.Location = new System.Drawing.Point(12, 38);
            this.mInfoLabel.Name = "mInfoLabel";
            this.mInfoLabel.Size = new System.Drawing.Size(346, 43);
            this.mInfoLabel.TabIndex = 6;
            this.mInfoLabel.Text = resources.GetString("mInfoLabel.Text");
            this.mTextTokenCustomiser.SetTokenFormat(this.mInfoLabel, resources.GetString("mInfoLabel.TokenFormat"));
            // 
            // mTextTokenCustomiser
            // 
            this.mTextTokenCustomiser.PropertyName = "Text";
            // 
            // EditIncidentReactionTimeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(377, 153);
            this.Controls.Add(this.mReactionTimeLabel);
            this.Controls.Add(this.mDurationEdit);
            this.Controls.Add(this.mReactionTimeEdit);
            this.Controls.Add(this.mInfoLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "EditIncidentReactionTimeDialog";
            this.Text = "Reaction Time";
            this.mTextTokenCustomiser.SetTokenFormat(this, null);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.EditIncidentReactionTimeDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mInfoLabel, 0);
            this.Controls.SetChildIndex(this.mReactionTimeEdit, 0);
            this.Controls.SetChildIndex(this.mDurationEdit, 0);
            this.Controls.SetChildIndex(this.mReactionTimeLabel, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReactionTimeEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDurationEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.SpinEdit mReactionTimeEdit;
        private DevExpress.XtraEditors.LookUpEdit mDurationEdit;
        private System.Windows.Forms.Label mReactionTimeLabel;
        private System.Windows.Forms.Label mInfoLabel;
        private Bacchus.Common.Customisation.TokenCustomiser mTextTokenCustomiser;
    }
}
