namespace OblaVo.Bacchus.Windows.Occurrences.RiskAssessmentTemplates
{
    partial class RiskAssessmentMatrixDialog
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                mToolTipController.DefaultController.GetActiveObjectInfo -= new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(defaultToolTipController1_DefaultController_GetActiveObjectInfo);
                mSaveHelper.SaveFailure -= new OblaVo.Bacchus.BusinessObjects.Core.BusinessObjectEventHandler(mSaveHelper_SaveFailure);
                mSaveHelper.ConcurrencyErrorDetected -= new OblaVo.Bacchus.BusinessObjects.Core.ConcurrencyEventHandler(mSaveHelper_ConcurrencyErrorDetected);
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.mDescriptionTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mEditXValuesButton = new DevExpress.XtraEditors.SimpleButton();
            this.mEditYValuesButton = new DevExpress.XtraEditors.SimpleButton();
            this.mEditRiskValuesButton = new DevExpress.XtraEditors.SimpleButton();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mXValueLabel = new DevExpress.XtraEditors.LabelControl();
            this.mYValueLabel = new OblaVo.Bacchus.Common.Windows.Controls.VerticalLabel();
            this.mRiskMatrixGrid = new DevExpress.XtraGrid.GridControl();
            this.mRiskMatrixView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.verticalLabel1 = new OblaVo.Bacchus.Common.Windows.Controls.VerticalLabel();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.mToolTipController = new DevExpress.Utils.DefaultToolTipController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDescriptionTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskMatrixGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskMatrixView)).BeginInit();
            this.SuspendLayout();
            // 
            // mApplyButton
            // 
            this.mApplyButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // mButtonPanel
            // 
            this.mToolTipController.SetAllowHtmlText(this.mButtonPanel, DevExpress.Utils.DefaultBoolean.Default);
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 425);
            this.mButtonPanel.Size = new System.Drawing.Size(692, 47);
            // 
            // mNameTextEdit
            // 
            this.mNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mNameTextEdit.Location = new System.Drawing.Point(89, 19);
            this.mNameTextEdit.Name = "mNameTextEdit";
            this.mNameTextEdit.Size = new System.Drawing.Size(464, 19);
            this.mNameTextEdit.TabIndex = 4;
            // 
            // label1
            // 
            this.mToolTipController.SetAllowHtmlText(this.label1, DevExpress.Utils.DefaultBoolean.Default);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(49, 22);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(34, 13);
            this.label1.TabIndex = 5;
            this.label1.Text = "Name";
            // 
            // label2
            // 
            this.mToolTipController.SetAllowHtmlText(this.label2, DevExpress.Utils.DefaultBoolean.Default);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(23, 51);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Description";
            // 
            // mDescriptionTextEdit
            // 
            this.mDescriptionTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mDescriptionTextEdit.Location = new System.Drawing.Point(89, 48);
            this.mDescriptionTextEdit.Name = "mDescriptionTextEdit";
            this.mDescriptionTextEdit.Size = new System.Drawing.Size(579, 19);
            this.mDescriptionTextEdit.TabIndex = 6;
            // 
            // mEditXValuesButton
            // 
            this.mEditXValuesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mEditXValuesButton.Location = new System.Drawing.Point(59, 393);
            this.mEditXValuesButton.Name = "mEditXValuesButton";
            this.mEditXValuesButton.Size = new System.Drawing.Size(99, 23);
            this.mEditXValuesButton.TabIndex = 9;
            this.mEditXValuesButton.Text = "Edit X Values...";
            this.mEditXValuesButton.Click += new System.EventHandler(this.mEditXValuesButton_Click);
            // 
            // mEditYValuesButton
            // 
            this.mEditYValuesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mEditYValuesButton.Location = new System.Drawing.Point(164, 393);
            this.mEditYValuesButton.Name = "mEditYValuesButton";
            this.mEditYValuesButton.Size = new System.Drawing.Size(99, 23);
            this.mEditYValuesButton.TabIndex = 10;
            this.mEditYValuesButton.Text = "Edit Y Values...";
            this.mEditYValuesButton.Click += new System.EventHandler(this.mEditYValuesButton_Click);
            // 
            // mEditRiskValuesButton
            // 
            this.mEditRiskValuesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mEditRiskValuesButton.Location = new System.Drawing.Point(269, 393);
            this.mEditRiskValuesButton.Name = "mEditRiskValuesButton";
            this.mEditRiskValuesButton.Size = new System.Drawing.Size(99, 23);
            this.mEditRiskValuesButton.TabIndex = 11;
            this.mEditRiskValuesButton.Text = "Edit Risk Values...";
            this.mEditRiskValuesButton.Click += new System.EventHandler(this.mEditRiskValuesButton_Click);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.Location = new System.Drawing.Point(395, 398);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(244, 13);
            this.labelControl1.TabIndex = 12;
            this.labelControl1.Text = "Assign risk values by clicking on a cell in the matrix.";
            // 
            // mXValueLabel
            // 
            this.mXValueLabel.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.None;
            this.mXValueLabel.Location = new System.Drawing.Point(320, 82);
            this.mXValueLabel.Name = "mXValueLabel";
            this.mXValueLabel.Size = new System.Drawing.Size(218, 13);
            this.mXValueLabel.TabIndex = 13;
            this.mXValueLabel.Text = "Likelihood";
            // 
            // mYValueLabel
            // 
            this.mToolTipController.SetAllowHtmlText(this.mYValueLabel, DevExpress.Utils.DefaultBoolean.Default);
            this.mYValueLabel.Location = new System.Drawing.Point(26, 192);
            this.mYValueLabel.Name = "mYValueLabel";
            this.mYValueLabel.Size = new System.Drawing.Size(20, 47);
            this.mYValueLabel.TabIndex = 15;
            this.mYValueLabel.Text = "Severity";
            this.mYValueLabel.TextDrawMode = OblaVo.Bacchus.Common.Windows.Controls.DrawMode.BottomUp;
            // 
            // mRiskMatrixGrid
            // 
            this.mRiskMatrixGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.mRiskMatrixGrid.Location = new System.Drawing.Point(52, 100);
            this.mRiskMatrixGrid.MainView = this.mRiskMatrixView;
            this.mRiskMatrixGrid.Name = "mRiskMatrixGrid";
            this.mRiskMatrixGrid.Size = new System.Drawing.Size(616, 287);
            this.mRiskMatrixGrid.TabIndex = 16;
            this.mRiskMatrixGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mRiskMatrixView});
            // 
            // mRiskMatrixView
            // 
            this.mRiskMatrixView.Appearance.HeaderPanel.BackColor = System.Drawing.Color.CornflowerBlue;
            this.mRiskMatrixView.Appearance.HeaderPanel.BackColor2 = System.Drawing.Color.CornflowerBlue;
            this.mRiskMatrixView.Appearance.HeaderPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.mRiskMatrixView.Appearance.HeaderPanel.Options.UseBackColor = true;
            this.mRiskMatrixView.Appearance.HeaderPanel.Options.UseForeColor = true;
            this.mRiskMatrixView.GridControl = this.mRiskMatrixGrid;
            this.mRiskMatrixView.Name = "mRiskMatrixView";
            this.mRiskMatrixView.OptionsCustomization.AllowColumnMoving = false;
            this.mRiskMatrixView.OptionsCustomization.AllowColumnResizing = false;
            this.mRiskMatrixView.OptionsCustomization.AllowFilter = false;
            this.mRiskMatrixView.OptionsCustomization.AllowGroup = false;
            this.mRiskMatrixView.OptionsCustomization.AllowSort = false;
            this.mRiskMatrixView.OptionsSelection.EnableAppearanceFocusedRow = false;
            this.mRiskMatrixView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.mRiskMatrixView.OptionsSelection.MultiSelectMode = DevExpress.XtraGrid.Views.Grid.GridMultiSelectMode.CellSelect;
            this.mRiskMatrixView.OptionsSelection.UseIndicatorForSelection = false;
            this.mRiskMatrixView.OptionsView.ShowGroupPanel = false;
            this.mRiskMatrixView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.mRiskMatrixView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.mRiskMatrixView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.mRiskMatrixView.CalcRowHeight += new DevExpress.XtraGrid.Views.Grid.RowHeightEventHandler(this.mRiskMatrixView_CalcRowHeight);
            this.mRiskMatrixView.CustomDrawColumnHeader += new DevExpress.XtraGrid.Views.Grid.ColumnHeaderCustomDrawEventHandler(this.mRiskMatrixView_CustomDrawColumnHeader);
            // 
            // verticalLabel1
            // 
            this.mToolTipController.SetAllowHtmlText(this.verticalLabel1, DevExpress.Utils.DefaultBoolean.Default);
            this.verticalLabel1.Location = new System.Drawing.Point(29, 173);
            this.verticalLabel1.Name = "verticalLabel1";
            this.verticalLabel1.Size = new System.Drawing.Size(17, 19);
            this.verticalLabel1.TabIndex = 19;
            this.verticalLabel1.Text = "Y - ";
            this.verticalLabel1.TextDrawMode = OblaVo.Bacchus.Common.Windows.Controls.DrawMode.BottomUp;
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(301, 82);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(13, 13);
            this.labelControl2.TabIndex = 20;
            this.labelControl2.Text = "X -";
            // 
            // mToolTipController
            // 
            this.mToolTipController.DefaultController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.defaultToolTipController1_DefaultController_GetActiveObjectInfo);
            // 
            // RiskAssessmentMatrixDialog
            // 
            this.mToolTipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.Default);
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(692, 472);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.verticalLabel1);
            this.Controls.Add(this.mRiskMatrixGrid);
            this.Controls.Add(this.mYValueLabel);
            this.Controls.Add(this.mXValueLabel);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.mEditRiskValuesButton);
            this.Controls.Add(this.mEditYValuesButton);
            this.Controls.Add(this.mEditXValuesButton);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mDescriptionTextEdit);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mNameTextEdit);
            this.MinimumSize = new System.Drawing.Size(700, 500);
            this.Name = "RiskAssessmentMatrixDialog";
            this.Text = "Add/Edit Risk Matrix";
            this.Load += new System.EventHandler(this.RiskAssessmentMatrixDialog_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RiskAssessmentMatrixDialog_FormClosing);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.RiskAssessmentMatrixDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mNameTextEdit, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.mDescriptionTextEdit, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.mEditXValuesButton, 0);
            this.Controls.SetChildIndex(this.mEditYValuesButton, 0);
            this.Controls.SetChildIndex(this.mEditRiskValuesButton, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.mXValueLabel, 0);
            this.Controls.SetChildIndex(this.mYValueLabel, 0);
            this.Controls.SetChildIndex(this.mRiskMatrixGrid, 0);
            this.Controls.SetChildIndex(this.verticalLabel1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDescriptionTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskMatrixGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskMatrixView)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private DevExpress.XtraEditors.TextEdit mNameTextEdit;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private DevExpress.XtraEditors.TextEdit mDescriptionTextEdit;
        private DevExpress.XtraEditors.SimpleButton mEditXValuesButton;
        private DevExpress.XtraEditors.SimpleButton mEditYValuesButton;
        private DevExpress.XtraEditors.SimpleButton mEditRiskValuesButton;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl mXValueLabel;
        private OblaVo.Bacchus.Common.Windows.Controls.VerticalLabel mYValueLabel;
        private DevExpress.XtraGrid.GridControl mRiskMatrixGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mRiskMatrixView;
        private OblaVo.Bacchus.Common.Windows.Controls.VerticalLabel verticalLabel1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.Utils.DefaultToolTipController mToolTipController;
    }
}
