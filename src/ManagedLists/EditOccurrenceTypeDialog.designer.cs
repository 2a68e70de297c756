namespace OblaVo.Bacchus.Windows.Occurrences.ManagedLists
{
    partial class EditOccurrenceTypeDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mNumberSequenceGroup = new DevExpress.XtraEditors.GroupControl();
            this.mOccurrenceNumberLabel = new System.Windows.Forms.Label();
            this.mIncidentNumberLabel = new System.Windows.Forms.Label();
            this.mOccurrenceNumberEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mIncidentNumberEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mAssociatedGroup = new DevExpress.XtraEditors.GroupControl();
            this.mImageEdit = new DevExpress.XtraEditors.HyperLinkEdit();
            this.mNBLabel = new DevExpress.XtraEditors.LabelControl();
            this.mImageInfoLabel = new DevExpress.XtraEditors.LabelControl();
            this.mImageLabel = new DevExpress.XtraEditors.LabelControl();
            this.mIncidentTemplateLabel = new DevExpress.XtraEditors.LabelControl();
            this.mIncidentTemplateEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mFormLabel = new DevExpress.XtraEditors.LabelControl();
            this.mAssociatedFormEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mFormCompletionGroup = new DevExpress.XtraEditors.GroupControl();
            this.mConfidentialByDefaultCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mLocationMandatoryCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.mConfigPage = new DevExpress.XtraTab.XtraTabPage();
            this.mJobRolesPage = new DevExpress.XtraTab.XtraTabPage();
            this.mJobRolesGridControl = new OblaVo.Bacchus.Common.Windows.Controls.AddRemoveGridControl();
            this.mGridCustomiser = new OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mNameEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumberSequenceGroup)).BeginInit();
            this.mNumberSequenceGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurrenceNumberEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentNumberEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAssociatedGroup)).BeginInit();
            this.mAssociatedGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mImageEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentTemplateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAssociatedFormEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFormCompletionGroup)).BeginInit();
            this.mFormCompletionGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mConfidentialByDefaultCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLocationMandatoryCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTabControl)).BeginInit();
            this.mTabControl.SuspendLayout();
            this.mConfigPage.SuspendLayout();
            this.mJobRolesPage.SuspendLayout();
            this.SuspendLayout();
            // 
            // mNameEdit
            // 
            this.mNameEdit.Location = new System.Drawing.Point(82, 12);
            this.mNameEdit.Size = new System.Drawing.Size(357, 20);
            // 
            // mNameLabel
            // 
            this.mNameLabel.Location = new System.Drawing.Point(37, 15);
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 501);
            this.mButtonPanel.Size = new System.Drawing.Size(483, 47);
            // 
            // mNumberSequenceGroup
            // 
            this.mNumberSequenceGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mNumberSequenceGroup.Controls.Add(this.mOccurrenceNumberLabel);
            this.mNumberSequenceGroup.Controls.Add(this.mIncidentNumberLabel);
            this.mNumberSequenceGroup.Controls.Add(this.mOccurrenceNumberEdit);
            this.mNumberSequenceGroup.Controls.Add(this.mIncidentNumberEdit);
            this.mNumberSequenceGroup.Location = new System.Drawing.Point(3, 116);
            this.mNumberSequenceGroup.Name = "mNumberSequenceGroup";
            this.mNumberSequenceGroup.Size = new System.Drawing.Size(442, 96);
            this.mNumberSequenceGroup.TabIndex = 5;
            this.mNumberSequenceGroup.Text = "Numbering Sequence";
            // 
            // mOccurrenceNumberLabel
            // 
            this.mOccurrenceNumberLabel.AutoSize = true;
            this.mOccurrenceNumberLabel.Location = new System.Drawing.Point(33, 63);
            this.mOccurrenceNumberLabel.Name = "mOccurrenceNumberLabel";
            this.mOccurrenceNumberLabel.Size = new System.Drawing.Size(62, 13);
            this.mOccurrenceNumberLabel.TabIndex = 2;
            this.mOccurrenceNumberLabel.Text = "Occurrence";
            // 
            // mIncidentNumberLabel
            // 
            this.mIncidentNumberLabel.AutoSize = true;
            this.mIncidentNumberLabel.Location = new System.Drawing.Point(49, 31);
            this.mIncidentNumberLabel.Name = "mIncidentNumberLabel";
            this.mIncidentNumberLabel.Size = new System.Drawing.Size(46, 13);
            this.mIncidentNumberLabel.TabIndex = 1;
            this.mIncidentNumberLabel.Text = "Incident";
            // 
            // mOccurrenceNumberEdit
            // 
            this.mOccurrenceNumberEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mOccurrenceNumberEdit.Location = new System.Drawing.Point(101, 60);
            this.mOccurrenceNumberEdit.Name = "mOccurrenceNumberEdit";
            this.mOccurrenceNumberEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mOccurrenceNumberEdit.Size = new System.Drawing.Size(322, 20);
            this.mOccurrenceNumberEdit.TabIndex = 0;
            // 
            // mIncidentNumberEdit
            // 
            this.mIncidentNumberEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mIncidentNumberEdit.Location = new System.Drawing.Point(101, 28);
            this.mIncidentNumberEdit.Name = "mIncidentNumberEdit";
            this.mIncidentNumberEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mIncidentNumberEdit.Size = new System.Drawing.Size(322, 20);
            this.mIncidentNumberEdit.TabIndex = 0;
            // 
            // mAssociatedGroup
            // 
            this.mAssociatedGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mAssociatedGroup.Controls.Add(this.mImageEdit);
            this.mAssociatedGroup.Controls.Add(this.mNBLabel);
            this.mAssociatedGroup.Controls.Add(this.mImageInfoLabel);
            this.mAssociatedGroup.Controls.Add(this.mImageLabel);
            this.mAssociatedGroup.Controls.Add(this.mIncidentTemplateLabel);
            this.mAssociatedGroup.Controls.Add(this.mIncidentTemplateEdit);
            this.mAssociatedGroup.Controls.Add(this.mFormLabel);
            this.mAssociatedGroup.Controls.Add(this.mAssociatedFormEdit);
            this.mAssociatedGroup.Location = new System.Drawing.Point(3, 218);
            this.mAssociatedGroup.Name = "mAssociatedGroup";
            this.mAssociatedGroup.Size = new System.Drawing.Size(442, 197);
            this.mAssociatedGroup.TabIndex = 7;
            this.mAssociatedGroup.Text = "Associated";
            // 
            // mImageEdit
            // 
            this.mImageEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mImageEdit.Location = new System.Drawing.Point(101, 92);
            this.mImageEdit.Name = "mImageEdit";
            this.mImageEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mImageEdit.Size = new System.Drawing.Size(322, 20);
            this.mImageEdit.TabIndex = 14;
            // 
            // mNBLabel
            // 
            this.mNBLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mNBLabel.Location = new System.Drawing.Point(101, 176);
            this.mNBLabel.Name = "mNBLabel";
            this.mNBLabel.Size = new System.Drawing.Size(299, 13);
            this.mNBLabel.TabIndex = 13;
            this.mNBLabel.Text = "NB Images must be in JPG or PNG format and not exceed 1 MB\r\n";
            // 
            // mImageInfoLabel
            // 
            this.mImageInfoLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mImageInfoLabel.Location = new System.Drawing.Point(101, 128);
            this.mImageInfoLabel.Name = "mImageInfoLabel";
            this.mImageInfoLabel.Size = new System.Drawing.Size(330, 26);
            this.mImageInfoLabel.TabIndex = 12;
            this.mImageInfoLabel.Text = "This image will be displayed in the iPad Offline Occurrence application " +
                                        "\r\nto assist report Occurrence Report type identification and selection.";
            // 
            // mImageLabel
            // 
            this.mImageLabel.Location = new System.Drawing.Point(65, 95);
            this.mImageLabel.Name = "mImageLabel";
            this.mImageLabel.Size = new System.Drawing.Size(30, 13);
            this.mImageLabel.TabIndex = 11;
            this.mImageLabel.Text = "Image";
            // 
            // mIncidentTemplateLabel
            // 
            this.mIncidentTemplateLabel.Location = new System.Drawing.Point(9, 63);
            this.mIncidentTemplateLabel.Name = "mIncidentTemplateLabel";
            this.mIncidentTemplateLabel.Size = new System.Drawing.Size(86, 13);
            this.mIncidentTemplateLabel.TabIndex = 9;
            this.mIncidentTemplateLabel.Text = "Incident Template";
            // 
            // mIncidentTemplateEdit
            // 
            this.mIncidentTemplateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mIncidentTemplateEdit.Location = new System.Drawing.Point(101, 60);
            this.mIncidentTemplateEdit.Name = "mIncidentTemplateEdit";
            this.mIncidentTemplateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mIncidentTemplateEdit.Size = new System.Drawing.Size(322, 20);
            this.mIncidentTemplateEdit.TabIndex = 8;
            // 
            // mFormLabel
            // 
            this.mFormLabel.Location = new System.Drawing.Point(71, 31);
            this.mFormLabel.Name = "mFormLabel";
            this.mFormLabel.Size = new System.Drawing.Size(24, 13);
            this.mFormLabel.TabIndex = 1;
            this.mFormLabel.Text = "Form";
            // 
            // mAssociatedFormEdit
            // 
            this.mAssociatedFormEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mAssociatedFormEdit.Location = new System.Drawing.Point(101, 28);
            this.mAssociatedFormEdit.Name = "mAssociatedFormEdit";
            this.mAssociatedFormEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mAssociatedFormEdit.Size = new System.Drawing.Size(322, 20);
            this.mAssociatedFormEdit.TabIndex = 0;
            // 
            // mFormCompletionGroup
            // 
            this.mFormCompletionGroup.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mFormCompletionGroup.Controls.Add(this.mConfidentialByDefaultCheckEdit);
            this.mFormCompletionGroup.Controls.Add(this.mLocationMandatoryCheckEdit);
            this.mFormCompletionGroup.Location = new System.Drawing.Point(3, 3);
            this.mFormCompletionGroup.Name = "mFormCompletionGroup";
            this.mFormCompletionGroup.Size = new System.Drawing.Size(442, 107);
            this.mFormCompletionGroup.TabIndex = 10;
            this.mFormCompletionGroup.Text = "Form Completion";
            // 
            // mConfidentialByDefaultCheckEdit
            // 
            this.mConfidentialByDefaultCheckEdit.AutoSizeInLayoutControl = true;
            this.mConfidentialByDefaultCheckEdit.Location = new System.Drawing.Point(22, 61);
            this.mConfidentialByDefaultCheckEdit.Name = "mConfidentialByDefaultCheckEdit";
            this.mConfidentialByDefaultCheckEdit.Properties.Caption = Strings.SReportItemConfidentialByDefaultLabel;
            this.mConfidentialByDefaultCheckEdit.Size = new System.Drawing.Size(359, 19);
            this.mConfidentialByDefaultCheckEdit.TabIndex = 1;
            // 
            // mLocationMandatoryCheckEdit
            // 
            this.mLocationMandatoryCheckEdit.Location = new System.Drawing.Point(22, 36);
            this.mLocationMandatoryCheckEdit.Name = "mLocationMandatoryCheckEdit";
            this.mLocationMandatoryCheckEdit.Properties.Caption = "Completion of Location is Mandatory for Occurrences of this type.";
            this.mLocationMandatoryCheckEdit.Size = new System.Drawing.Size(359, 19);
            this.mLocationMandatoryCheckEdit.TabIndex = 0;
            // 
            // mTabControl
            // 
            this.mTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mTabControl.Location = new System.Drawing.Point(20, 51);
            this.mTabControl.Name = "mTabControl";
            this.mTabControl.SelectedTabPage = this.mConfigPage;
            this.mTabControl.Size = new System.Drawing.Size(454, 449);
            this.mTabControl.TabIndex = 11;
            this.mTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.mConfigPage,
            this.mJobRolesPage});
            // 
            // mConfigPage
            // 
            this.mConfigPage.Controls.Add(this.mFormCompletionGroup);
            this.mConfigPage.Controls.Add(this.mNumberSequenceGroup);
            this.mConfigPage.Controls.Add(this.mAssociatedGroup);
            this.mConfigPage.Name = "mConfigPage";
            this.mConfigPage.Size = new System.Drawing.Size(448, 421);
            this.mConfigPage.Text = "Configuration";
            // 
            // mJobRolesPage
            // 
            this.mJobRolesPage.Controls.Add(this.mJobRolesGridControl);
            this.mJobRolesPage.Name = "mJobRolesPage";
            this.mJobRolesPage.Size = new System.Drawing.Size(448, 421);
            this.mJobRolesPage.Text = "Job Roles";
            // 
            // mJobRolesGridControl
            // 
            this.mJobRolesGridControl.DataSource = null;
            this.mJobRolesGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mJobRolesGridControl.Location = new System.Drawing.Point(0, 0);
            this.mJobRolesGridControl.Name = "mJobRolesGridControl";
            this.mJobRolesGridControl.Size = new System.Drawing.Size(448, 421);
            this.mJobRolesGridControl.TabIndex = 0;
            // 
            // EditOccurrenceTypeDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(483, 548);
            this.Controls.Add(this.mTabControl);
            this.MinimumSize = new System.Drawing.Size(499, 586);
            this.Name = "EditOccurrenceTypeDialog";
            this.Text = "Edit Occurrence Type";
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mNameEdit, 0);
            this.Controls.SetChildIndex(this.mNameLabel, 0);
            this.Controls.SetChildIndex(this.mTabControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mNameEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumberSequenceGroup)).EndInit();
            this.mNumberSequenceGroup.ResumeLayout(false);
            this.mNumberSequenceGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurrenceNumberEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentNumberEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAssociatedGroup)).EndInit();
            this.mAssociatedGroup.ResumeLayout(false);
            this.mAssociatedGroup.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mImageEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentTemplateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAssociatedFormEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFormCompletionGroup)).EndInit();
            this.mFormCompletionGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mConfidentialByDefaultCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mLocationMandatoryCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTabControl)).EndInit();
            this.mTabControl.ResumeLayout(false);
            this.mConfigPage.ResumeLayout(false);
            this.mJobRolesPage.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.GroupControl mNumberSequenceGroup;
        private DevExpress.XtraEditors.LookUpEdit mIncidentNumberEdit;
        private DevExpress.XtraEditors.LookUpEdit mOccurrenceNumberEdit;
        private DevExpress.XtraEditors.GroupControl mAssociatedGroup;
        private DevExpress.XtraEditors.LookUpEdit mAssociatedFormEdit;
        private System.Windows.Forms.Label mOccurrenceNumberLabel;
        private System.Windows.Forms.Label mIncidentNumberLabel;
        private DevExpress.XtraEditors.LookUpEdit mIncidentTemplateEdit;
        private DevExpress.XtraEditors.GroupControl mFormCompletionGroup;
        private DevExpress.XtraEditors.CheckEdit mLocationMandatoryCheckEdit;
        private DevExpress.XtraEditors.CheckEdit mConfidentialByDefaultCheckEdit;
        private DevExpress.XtraTab.XtraTabControl mTabControl;
        private DevExpress.XtraTab.XtraTabPage mConfigPage;
        private DevExpress.XtraTab.XtraTabPage mJobRolesPage;
        private DevExpress.XtraEditors.LabelControl mFormLabel;
        private DevExpress.XtraEditors.LabelControl mNBLabel;
        private DevExpress.XtraEditors.LabelControl mImageInfoLabel;
        private DevExpress.XtraEditors.LabelControl mImageLabel;
        private DevExpress.XtraEditors.LabelControl mIncidentTemplateLabel;
        private DevExpress.XtraEditors.HyperLinkEdit mImageEdit;
        private OblaVo.Bacchus.Common.Windows.Controls.AddRemoveGridControl mJobRolesGridControl;
        private OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser mGridCustomiser;
    }
}
