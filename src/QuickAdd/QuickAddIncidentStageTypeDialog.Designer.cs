namespace OblaVo.Bacchus.Windows.Occurrences.QuickAdd {
    partial class QuickAddIncidentStageTypeDialog {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.mDisplayTabsLabel = new System.Windows.Forms.Label();
            this.mFindingsCheck = new DevExpress.XtraEditors.CheckEdit();
            this.mTeamCheck = new DevExpress.XtraEditors.CheckEdit();
            this.mAttachmentsCheck = new DevExpress.XtraEditors.CheckEdit();
            this.mActionsCheck = new DevExpress.XtraEditors.CheckEdit();
            this.mNoteLabel = new System.Windows.Forms.Label();
            this.mAdditionalInfoPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFindingsCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTeamCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAttachmentsCheck.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsCheck.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mAdditionalInfoPanel
            // 
            this.mAdditionalInfoPanel.Controls.Add(this.mNoteLabel);
            this.mAdditionalInfoPanel.Controls.Add(this.mActionsCheck);
            this.mAdditionalInfoPanel.Controls.Add(this.mAttachmentsCheck);
            this.mAdditionalInfoPanel.Controls.Add(this.mTeamCheck);
            this.mAdditionalInfoPanel.Controls.Add(this.mFindingsCheck);
            this.mAdditionalInfoPanel.Controls.Add(this.mDisplayTabsLabel);
            this.mAdditionalInfoPanel.Size = new System.Drawing.Size(360, 147);
            this.mAdditionalInfoPanel.Visible = true;
            // 
            // mAddAsChildPanel
            // 
            this.mAddAsChildPanel.Location = new System.Drawing.Point(0, 215);
            // 
            // mParentPanel
            // 
            this.mParentPanel.Location = new System.Drawing.Point(0, 236);
            this.mParentPanel.Size = new System.Drawing.Size(360, 309);
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            // 
            // mDisplayTabsLabel
            // 
            this.mDisplayTabsLabel.AutoSize = true;
            this.mDisplayTabsLabel.Location = new System.Drawing.Point(12, 3);
            this.mDisplayTabsLabel.Name = "mDisplayTabsLabel";
            this.mDisplayTabsLabel.Size = new System.Drawing.Size(86, 13);
            this.mDisplayTabsLabel.TabIndex = 0;
            this.mDisplayTabsLabel.Text = "Display tabs for:";
            // 
            // mFindingsCheck
            // 
            this.mFindingsCheck.Location = new System.Drawing.Point(31, 42);
            this.mFindingsCheck.Name = "mFindingsCheck";
            this.mFindingsCheck.Properties.Caption = "Findings";
            this.mFindingsCheck.Size = new System.Drawing.Size(75, 18);
            this.mFindingsCheck.TabIndex = 2;
            // 
            // mTeamCheck
            // 
            this.mTeamCheck.Location = new System.Drawing.Point(31, 66);
            this.mTeamCheck.Name = "mTeamCheck";
            this.mTeamCheck.Properties.Caption = "Team";
            this.mTeamCheck.Size = new System.Drawing.Size(75, 18);
            this.mTeamCheck.TabIndex = 3;
            // 
            // mAttachmentsCheck
            // 
            this.mAttachmentsCheck.Location = new System.Drawing.Point(31, 90);
            this.mAttachmentsCheck.Name = "mAttachmentsCheck";
            this.mAttachmentsCheck.Properties.Caption = "Attachments";
            this.mAttachmentsCheck.Size = new System.Drawing.Size(75, 18);
            this.mAttachmentsCheck.TabIndex = 4;
            // 
            // mActionsCheck
            // 
            this.mActionsCheck.Location = new System.Drawing.Point(31, 19);
            this.mActionsCheck.Name = "mActionsCheck";
            this.mActionsCheck.Properties.Caption = "Actions";
            this.mActionsCheck.Size = new System.Drawing.Size(75, 18);
            this.mActionsCheck.TabIndex = 5;
            // 
            // mNoteLabel
            // 
            this.mNoteLabel.Location = new System.Drawing.Point(12, 111);
            this.mNoteLabel.Name = "mNoteLabel";
            this.mNoteLabel.Size = new System.Drawing.Size(309, 33);
            this.mNoteLabel.TabIndex = 6;
            this.mNoteLabel.Text = "Note: This will not prevent a user from adding these items. It determines the ini" +
                "tial display of the Stage only.";
            // 
            // QuickAddIncidentStageTypeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(360, 545);
            this.Name = "QuickAddIncidentStageTypeDialog";
            this.Text = "QuickAddIncidentStageTypeDialog";
            this.mAdditionalInfoPanel.ResumeLayout(false);
            this.mAdditionalInfoPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFindingsCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTeamCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAttachmentsCheck.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsCheck.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label mDisplayTabsLabel;
        private DevExpress.XtraEditors.CheckEdit mFindingsCheck;
        private DevExpress.XtraEditors.CheckEdit mActionsCheck;
        private DevExpress.XtraEditors.CheckEdit mAttachmentsCheck;
        private DevExpress.XtraEditors.CheckEdit mTeamCheck;
        private System.Windows.Forms.Label mNoteLabel;

    }
}
