
namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    partial class AddEditStandardEventTemplateDialog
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
            // Only managed components are released, and only when called from Dispose rather than
            // a finalizer.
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditStandardEventTemplateDialog));
            this.mChildDataTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.mClassificationsPage = new DevExpress.XtraTab.XtraTabPage();
            this.mRiskAssessmentsPage = new DevExpress.XtraTab.XtraTabPage();
            this.mDescriptionLabel = new System.Windows.Forms.Label();
            this.mTitleLabel = new System.Windows.Forms.Label();
            this.mOwnerLabel = new System.Windows.Forms.Label();
            this.mDescriptionEdit = new DevExpress.XtraEditors.MemoEdit();
            this.mOwnerEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mTitleEdit = new DevExpress.XtraEditors.TextEdit();
            this.mPriorityLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mDeptTreeViewLookupEdit = new OblaVo.XtraControls.TreeViewLookupEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mChildDataTabControl)).BeginInit();
            this.mChildDataTabControl.SuspendLayout();
            this.mDescriptionEdit.Properties.BeginInit();
            this.mOwnerEdit.Properties.BeginInit();
            this.mTitleEdit.Properties.BeginInit();
            this.mPriorityLookupEdit.Properties.BeginInit();
            this.mDeptTreeViewLookupEdit.Properties.BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 369);
            this.mButtonPanel.Size = new System.Drawing.Size(722, 47);
            this.mButtonPanel.TabIndex = 7;
            // 
            // mChildDataTabControl
            // 
            this.mChildDataTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mChildDataTabControl.Location = new System.Drawing.Point(12, 174);
            this.mChildDataTabControl.Name = "mChildDataTabControl";
            this.mChildDataTabControl.SelectedTabPage = this.mClassificationsPage;
            this.mChildDataTabControl.Size = new System.Drawing.Size(698, 190);
            this.mChildDataTabControl.TabIndex = 6;
            this.mChildDataTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.mClassificationsPage,
            this.mRiskAssessmentsPage});
            // 
            // mClassificationsPage
            // 
            this.mClassificationsPage.Name = "mClassificationsPage";
            this.mClassificationsPage.Size = new System.Drawing.Size(691, 161);
            this.mClassificationsPage.Text = "Classifications";
            // 
            // mRiskAssessmentsPage
            // 
            this.mRiskAssessmentsPage.Name = "mRiskAssessmentsPage";
            this.mRiskAssessmentsPage.Size = new System.Drawing.Size(691, 161);
            this.mRiskAssessmentsPage.Text = "Risk Assessment";
            // 
            // mDescriptionLabel
            // 
            this.mDescriptionLabel.AutoSize = true;
            this.mDescriptionLabel.Location = new System.Drawing.Point(13, 51);
            this.mDescriptionLabel.Name = "mDescriptionLabel";
            this.mDescriptionLabel.Size = new System.Drawing.Size(60, 13);
            this.mDescriptionLabel.TabIndex = 2;
            this.mDescriptionLabel.Text = "Description";
            this.mDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mTitleLabel
            // 
            this.mTitleLabel.AutoSize = true;
            this.mTitleLabel.Location = new System.Drawing.Point(45, 16);
            this.mTitleLabel.Name = "mTitleLabel";
            this.mTitleLabel.Size = new System.Drawing.Size(27, 13);
            this.mTitleLabel.TabIndex = 0;
            this.mTitleLabel.Text = "Title";
            // 
            // mOwnerLabel
            // 
            this.mOwnerLabel.AutoSize = true;
            this.mOwnerLabel.Location = new System.Drawing.Point(33, 142);
            this.mOwnerLabel.Name = "mOwnerLabel";
            this.mOwnerLabel.Size = new System.Drawing.Size(39, 13);
            this.mOwnerLabel.TabIndex = 4;
            this.mOwnerLabel.Text = "Owner";
            // 
            // mDescriptionEdit
            // 
            this.mDescriptionEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mDescriptionEdit.Location = new System.Drawing.Point(79, 48);
            this.mDescriptionEdit.Name = "mDescriptionEdit";
            this.mDescriptionEdit.Size = new System.Drawing.Size(621, 74);
            this.mDescriptionEdit.TabIndex = 3;
            // 
            // mOwnerEdit
            // 
            this.mOwnerEdit.Location = new System.Drawing.Point(79, 139);
            this.mOwnerEdit.Name = "mOwnerEdit";
            this.mOwnerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mOwnerEdit.Size = new System.Drawing.Size(160, 20);
            this.mOwnerEdit.TabIndex = 5;
            // 
            // mTitleEdit
            // 
            this.mTitleEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mTitleEdit.Location = new System.Drawing.Point(79, 13);
            this.mTitleEdit.Name = "mTitleEdit";
            this.mTitleEdit.Size = new System.Drawing.Size(526, 20);
            this.mTitleEdit.TabIndex = 1;
            // 
            // mPriorityLookupEdit
            // 
            this.mPriorityLookupEdit.Location = new System.Drawing.Point(292, 139);
            this.mPriorityLookupEdit.Name = "mPriorityLookupEdit";
            this.mPriorityLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mPriorityLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.mPriorityLookupEdit.Size = new System.Drawing.Size(188, 20);
            this.mPriorityLookupEdit.TabIndex = 9;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(245, 142);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 13);
            this.label1.TabIndex = 8;
            this.label1.Text = "Priority";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(486, 142);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Department";
            // 
            // mDeptTreeViewLookupEdit
            // 
            this.mDeptTreeViewLookupEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mDeptTreeViewLookupEdit.EditObjects = ((System.Collections.IList)(resources.GetObject("mDeptTreeViewLookupEdit.EditObjects")));
            this.mDeptTreeViewLookupEdit.Location = new System.Drawing.Point(556, 139);
            this.mDeptTreeViewLookupEdit.MultiSelect = false;
            this.mDeptTreeViewLookupEdit.Name = "mDeptTreeViewLookupEdit";
            this.mDeptTreeViewLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mDeptTreeViewLookupEdit.Properties.DisplayMember = "Name";
            this.mDeptTreeViewLookupEdit.Properties.NullText = "";
            this.mDeptTreeViewLookupEdit.Properties.ValueMember = "ID";
            this.mDeptTreeViewLookupEdit.Size = new System.Drawing.Size(144, 20);
            this.mDeptTreeViewLookupEdit.TabIndex = 11;
            // 
            // AddEditStandardEventTemplateDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(722, 416);
            this.Controls.Add(this.mDeptTreeViewLookupEdit);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mPriorityLookupEdit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mTitleEdit);
            this.Controls.Add(this.mOwnerEdit);
            this.Controls.Add(this.mDescriptionEdit);
            this.Controls.Add(this.mOwnerLabel);
            this.Controls.Add(this.mDescriptionLabel);
            this.Controls.Add(this.mTitleLabel);
            this.Controls.Add(this.mChildDataTabControl);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(692, 446);
            this.Name = "AddEditStandardEventTemplateDialog";
            this.Text = "Add/Edit Standard Event";
            this.Load += new System.EventHandler(this.AddEditStandardEventTemplateDialog_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddEditStandardEventTemplateDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mChildDataTabControl, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mTitleLabel, 0);
            this.Controls.SetChildIndex(this.mDescriptionLabel, 0);
            this.Controls.SetChildIndex(this.mOwnerLabel, 0);
            this.Controls.SetChildIndex(this.mDescriptionEdit, 0);
            this.Controls.SetChildIndex(this.mOwnerEdit, 0);
            this.Controls.SetChildIndex(this.mTitleEdit, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.mPriorityLookupEdit, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.mDeptTreeViewLookupEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mChildDataTabControl)).EndInit();
            this.mChildDataTabControl.ResumeLayout(false);
            this.mDescriptionEdit.Properties.EndInit();
            this.mOwnerEdit.Properties.EndInit();
            this.mTitleEdit.Properties.EndInit();
            this.mPriorityLookupEdit.Properties.EndInit();
            this.mDeptTreeViewLookupEdit.Properties.EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// The tab pages are filled at run time with the classifications and risk assessment views
        /// rather than by the designer.
        /// </summary>
        private DevExpress.XtraTab.XtraTabControl mChildDataTabControl;
        private DevExpress.XtraTab.XtraTabPage mClassificationsPage;
        private DevExpress.XtraTab.XtraTabPage mRiskAssessmentsPage;
        private System.Windows.Forms.Label mDescriptionLabel;
        private System.Windows.Forms.Label mTitleLabel;
        private System.Windows.Forms.Label mOwnerLabel;
        private DevExpress.XtraEditors.MemoEdit mDescriptionEdit;
        private DevExpress.XtraEditors.LookUpEdit mOwnerEdit;
        private DevExpress.XtraEditors.TextEdit mTitleEdit;
        private DevExpress.XtraEditors.LookUpEdit mPriorityLookupEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        /// <summary>
        /// A single-selection tree lookup whose value member is the department ID.
        /// </summary>
        private OblaVo.XtraControls.TreeViewLookupEdit mDeptTreeViewLookupEdit;
    }
}
