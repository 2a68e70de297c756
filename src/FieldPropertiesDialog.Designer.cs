namespace OblaVo.Bacchus.Windows.Occurrences
{
    using System.ComponentModel;
    partial class FieldPropertiesDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FieldPropertiesDialog));
            this.mFieldNameTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mDisplayNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.mDataTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.mControlTypeLabel = new DevExpress.XtraEditors.LabelControl();
            this.mCategoryLabel = new DevExpress.XtraEditors.LabelControl();
            this.mDescriptionLabel = new DevExpress.XtraEditors.LabelControl();
            this.mOKSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mCancelSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mDefaultLabelTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mConfidentialCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mToolTipMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.mTooltipLabelControl = new DevExpress.XtraEditors.LabelControl();
            this.mCategoryLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mDataTypeLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mControlTypeLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mFieldPropertiesTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.mDataTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mDefaultsTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mDefaultControlPanel = new System.Windows.Forms.Panel();
            this.mDefaultValueInfoLabel = new DevExpress.XtraEditors.LabelControl();
            this.mDefaultValueWarningLabel = new System.Windows.Forms.Label();
            this.mValidationTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mDeleteValidatorSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mAddValidatorSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mValidatorList = new DevExpress.XtraGrid.GridControl();
            this.mValidatorView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mValidatorNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mValidatorTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mParameterColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gridView2 = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mEditValidatorSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mFormattingTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mSuffixTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mSuffixLabel = new DevExpress.XtraEditors.LabelControl();
            this.mPrefixLabel = new DevExpress.XtraEditors.LabelControl();
            this.mPrefixTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mIsMultiSelectCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mIsMatchingCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mIsSummaryCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mOfficeUseOnlyCheckEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mApplySimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.mValidatorCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.DeleteValidatorCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddValidatorCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditValidatorCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mFieldNameTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDefaultLabelTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mConfidentialCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolTipMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCategoryLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDataTypeLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mControlTypeLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFieldPropertiesTabControl)).BeginInit();
            this.mFieldPropertiesTabControl.SuspendLayout();
            this.mDefaultsTabPage.SuspendLayout();
            this.mValidationTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mValidatorList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mValidatorView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).BeginInit();
            this.mFormattingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mSuffixTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPrefixTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIsMultiSelectCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIsMatchingCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIsSummaryCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOfficeUseOnlyCheckEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mFieldNameTextEdit
            // 
            this.mFieldNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.mFieldNameTextEdit.Location = new System.Drawing.Point(92, 12);
            this.mFieldNameTextEdit.Name = "mFieldNameTextEdit";
            this.mFieldNameTextEdit.Size = new System.Drawing.Size(322, 20);
            this.mFieldNameTextEdit.TabIndex = 0;
            this.mFieldNameTextEdit.EditValueChanged += new System.EventHandler(this.mFieldNameTextEdit_EditValueChanged);
            this.mFieldNameTextEdit.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mFieldNameTextEdit_KeyDown);
            this.mFieldNameTextEdit.Validated += new System.EventHandler(this.mDisplayNameTextEdit_Validated);
            // 
            // mDisplayNameLabel
            // 
            this.mDisplayNameLabel.Location = new System.Drawing.Point(34, 15);
            this.mDisplayNameLabel.Name = "mDisplayNameLabel";
            this.mDisplayNameLabel.Size = new System.Drawing.Size(52, 13);
            this.mDisplayNameLabel.TabIndex = 1;
            this.mDisplayNameLabel.Text = "Field Name";
            // 
            // mDataTypeLabel
            // 
            this.mDataTypeLabel.Location = new System.Drawing.Point(36, 41);
            this.mDataTypeLabel.Name = "mDataTypeLabel";
            this.mDataTypeLabel.Size = new System.Drawing.Size(50, 13);
            this.mDataTypeLabel.TabIndex = 3;
            this.mDataTypeLabel.Text = "Data Type";
            // 
            // mControlTypeLabel
            // 
            this.mControlTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mControlTypeLabel.Location = new System.Drawing.Point(244, 42);
            this.mControlTypeLabel.Name = "mControlTypeLabel";
            this.mControlTypeLabel.Size = new System.Drawing.Size(62, 13);
            this.mControlTypeLabel.TabIndex = 5;
            this.mControlTypeLabel.Text = "Control Type";
            // 
            // mCategoryLabel
            // 
            this.mCategoryLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCategoryLabel.Location = new System.Drawing.Point(438, 15);
            this.mCategoryLabel.Name = "mCategoryLabel";
            this.mCategoryLabel.Size = new System.Drawing.Size(45, 13);
            this.mCategoryLabel.TabIndex = 7;
            this.mCategoryLabel.Text = "Category";
            // 
            // mDescriptionLabel
            // 
            this.mDescriptionLabel.Location = new System.Drawing.Point(23, 68);
            this.mDescriptionLabel.Name = "mDescriptionLabel";
            this.mDescriptionLabel.Size = new System.Drawing.Size(63, 13);
            this.mDescriptionLabel.TabIndex = 8;
            this.mDescriptionLabel.Text = "Default Label";
            // 
            // mOKSimpleButton
            // 
            this.mOKSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mOKSimpleButton.Location = new System.Drawing.Point(408, 437);
            this.mOKSimpleButton.Name = "mOKSimpleButton";
            this.mOKSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.mOKSimpleButton.TabIndex = 17;
            this.mOKSimpleButton.Text = "&OK";
            this.mOKSimpleButton.Click += new System.EventHandler(this.mOKSimpleButton_Click);
            // 
            // mCancelSimpleButton
            // 
            this.mCancelSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mCancelSimpleButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.mCancelSimpleButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.mCancelSimpleButton.Location = new System.Drawing.Point(492, 437);
            this.mCancelSimpleButton.Name = "mCancelSimpleButton";
            this.mCancelSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelSimpleButton.TabIndex = 18;
            this.mCancelSimpleButton.Text = "&Cancel";
            // 
            // mDefaultLabelTextEdit
            // 
            this.mDefaultLabelTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.mDefaultLabelTextEdit.Location = new System.Drawing.Point(92, 65);
            this.mDefaultLabelTextEdit.Name = "mDefaultLabelTextEdit";
            this.mDefaultLabelTextEdit.Size = new System.Drawing.Size(375, 20);
            this.mDefaultLabelTextEdit.TabIndex = 5;
            this.mDefaultLabelTextEdit.EditValueChanged += new System.EventHandler(this.mDefaultLabelTextEdit_EditValueChanged);
            this.mDefaultLabelTextEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mDefaultLabelTextEdit_KeyUp);
            // 
            // mConfidentialCheckEdit
            // 
            this.mConfidentialCheckEdit.Location = new System.Drawing.Point(93, 146);
            this.mConfidentialCheckEdit.Name = "mConfidentialCheckEdit";
            this.mConfidentialCheckEdit.Properties.Caption = "Confidential?";
            this.mConfidentialCheckEdit.Size = new System.Drawing.Size(91, 19);
            this.mConfidentialCheckEdit.TabIndex = 7;
            this.mConfidentialCheckEdit.ToolTip = "Information entered into this field will only be visible to permitted users (on a" +
                " confidential report)";
            // 
            // mToolTipMemoEdit
            // 
            this.mToolTipMemoEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.mToolTipMemoEdit.Location = new System.Drawing.Point(92, 91);
            this.mToolTipMemoEdit.Name = "mToolTipMemoEdit";
            this.mToolTipMemoEdit.Size = new System.Drawing.Size(562, 49);
            this.mToolTipMemoEdit.TabIndex = 6;
            // 
            // mTooltipLabelControl
            // 
            this.mTooltipLabelControl.Location = new System.Drawing.Point(52, 94);
            this.mTooltipLabelControl.Name = "mTooltipLabelControl";
            this.mTooltipLabelControl.Size = new System.Drawing.Size(34, 13);
            this.mTooltipLabelControl.TabIndex = 15;
            this.mTooltipLabelControl.Text = "ToolTip";
            // 
            // mCategoryLookupEdit
            // 
            this.mCategoryLookupEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCategoryLookupEdit.EditValue = "-1";
            this.mCategoryLookupEdit.Location = new System.Drawing.Point(492, 12);
            this.mCategoryLookupEdit.Name = "mCategoryLookupEdit";
            this.mCategoryLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", 10, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)))});
            this.mCategoryLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.mCategoryLookupEdit.Properties.DisplayMember = "Name";
            this.mCategoryLookupEdit.Properties.NullText = "";
            this.mCategoryLookupEdit.Properties.ShowFooter = false;
            this.mCategoryLookupEdit.Properties.ShowHeader = false;
            this.mCategoryLookupEdit.Properties.ShowLines = false;
            this.mCategoryLookupEdit.Properties.ValueMember = "ID";
            this.mCategoryLookupEdit.Size = new System.Drawing.Size(159, 20);
            this.mCategoryLookupEdit.TabIndex = 1;
            // 
            // mDataTypeLookupEdit
            // 
            this.mDataTypeLookupEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.mDataTypeLookupEdit.EditValue = "";
            this.mDataTypeLookupEdit.Location = new System.Drawing.Point(92, 38);
            this.mDataTypeLookupEdit.Name = "mDataTypeLookupEdit";
            this.mDataTypeLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", 10, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)))});
            this.mDataTypeLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.mDataTypeLookupEdit.Properties.DisplayMember = "DataTypeFriendlyName";
            this.mDataTypeLookupEdit.Properties.NullText = "";
            this.mDataTypeLookupEdit.Properties.ShowFooter = false;
            this.mDataTypeLookupEdit.Properties.ShowHeader = false;
            this.mDataTypeLookupEdit.Size = new System.Drawing.Size(138, 20);
            this.mDataTypeLookupEdit.TabIndex = 2;
            this.mDataTypeLookupEdit.EditValueChanged += new System.EventHandler(this.mDataTypeLookupEdit_SelectedIndexChanged);
            // 
            // mControlTypeLookupEdit
            // 
            this.mControlTypeLookupEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mControlTypeLookupEdit.EditValue = "";
            this.mControlTypeLookupEdit.Location = new System.Drawing.Point(312, 39);
            this.mControlTypeLookupEdit.Name = "mControlTypeLookupEdit";
            this.mControlTypeLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", 10, true, true, false, DevExpress.Utils.HorzAlignment.Center, ((System.Drawing.Image)(null)))});
            this.mControlTypeLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("ControlTypeFriendlyName", "Control Type", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.mControlTypeLookupEdit.Properties.DisplayMember = "ControlTypeFriendlyName";
            this.mControlTypeLookupEdit.Properties.NullText = "";
            this.mControlTypeLookupEdit.Properties.ShowFooter = false;
            this.mControlTypeLookupEdit.Properties.ShowHeader = false;
            this.mControlTypeLookupEdit.Properties.ValueMember = "ControlTypeName";
            this.mControlTypeLookupEdit.Size = new System.Drawing.Size(155, 20);
            this.mControlTypeLookupEdit.TabIndex = 3;
            this.mControlTypeLookupEdit.EditValueChanged += new System.EventHandler(this.mControlTypeLookupEdit_EditValueChanged);
            // 
            // mFieldPropertiesTabControl
            // 
            this.mFieldPropertiesTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mFieldPropertiesTabControl.Location = new System.Drawing.Point(92, 171);
            this.mFieldPropertiesTabControl.Name = "mFieldPropertiesTabControl";
            this.mFieldPropertiesTabControl.SelectedTabPage = this.mDataTabPage;
            this.mFieldPropertiesTabControl.Size = new System.Drawing.Size(562, 260);
            this.mFieldPropertiesTabControl.TabIndex = 10;
            this.mFieldPropertiesTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.mDataTabPage,
            this.mDefaultsTabPage,
            this.mValidationTabPage,
            this.mFormattingTabPage});
            this.mFieldPropertiesTabControl.Text = "xtraTabControl1";
            this.mFieldPropertiesTabControl.SelectedPageChanged += new DevExpress.XtraTab.TabPageChangedEventHandler(this.mFieldPropertiesTabControl_SelectedPageChanged);
            // 
            // mDataTabPage
            // 
            this.mDataTabPage.Name = "mDataTabPage";
            this.mDataTabPage.Size = new System.Drawing.Size(553, 229);
            this.mDataTabPage.Text = "Data";
            // 
            // mDefaultsTabPage
            // 
            this.mDefaultsTabPage.Controls.Add(this.mDefaultControlPanel);
            this.mDefaultsTabPage.Controls.Add(this.mDefaultValueInfoLabel);
            this.mDefaultsTabPage.Controls.Add(this.mDefaultValueWarningLabel);
            this.mDefaultsTabPage.Name = "mDefaultsTabPage";
            this.mDefaultsTabPage.Size = new System.Drawing.Size(553, 229);
            this.mDefaultsTabPage.Text = "Defaults";
            // 
            // mDefaultControlPanel
            // 
            this.mDefaultControlPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDefaultControlPanel.Location = new System.Drawing.Point(6, 22);
            this.mDefaultControlPanel.MinimumSize = new System.Drawing.Size(539, 192);
            this.mDefaultControlPanel.Name = "mDefaultControlPanel";
            this.mDefaultControlPanel.Size = new System.Drawing.Size(539, 192);
            this.mDefaultControlPanel.TabIndex = 1;
            // 
            // mDefaultValueInfoLabel
            // 
            this.mDefaultValueInfoLabel.Location = new System.Drawing.Point(3, 3);
            this.mDefaultValueInfoLabel.Name = "mDefaultValueInfoLabel";
            this.mDefaultValueInfoLabel.Size = new System.Drawing.Size(184, 13);
            this.mDefaultValueInfoLabel.TabIndex = 0;
            this.mDefaultValueInfoLabel.Text = "Enter the default value(s) for this field";
            // 
            // mDefaultValueWarningLabel
            // 
            this.mDefaultValueWarningLabel.Location = new System.Drawing.Point(3, 3);
            this.mDefaultValueWarningLabel.Name = "mDefaultValueWarningLabel";
            this.mDefaultValueWarningLabel.Size = new System.Drawing.Size(477, 47);
            this.mDefaultValueWarningLabel.TabIndex = 2;
            this.mDefaultValueWarningLabel.Text = resources.GetString("mDefaultValueWarningLabel.Text");
            this.mDefaultValueWarningLabel.Visible = false;
            // 
            // mValidationTabPage
            // 
            this.mValidationTabPage.Controls.Add(this.mDeleteValidatorSimpleButton);
            this.mValidationTabPage.Controls.Add(this.mAddValidatorSimpleButton);
            this.mValidationTabPage.Controls.Add(this.mValidatorList);
            this.mValidationTabPage.Controls.Add(this.mEditValidatorSimpleButton);
            this.mValidationTabPage.Name = "mValidationTabPage";
            this.mValidationTabPage.Size = new System.Drawing.Size(553, 229);
            this.mValidationTabPage.Text = "Validation";
            // 
            // mDeleteValidatorSimpleButton
            // 
            this.mDeleteValidatorSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mValidatorCommandManager.SetCommand(this.mDeleteValidatorSimpleButton, this.DeleteValidatorCommand);
            this.mDeleteValidatorSimpleButton.Location = new System.Drawing.Point(468, 201);
            this.mDeleteValidatorSimpleButton.Name = "mDeleteValidatorSimpleButton";
            this.mDeleteValidatorSimpleButton.Size = new System.Drawing.Size(77, 23);
            this.mDeleteValidatorSimpleButton.TabIndex = 16;
            this.mDeleteValidatorSimpleButton.Text = "Delete";
            // 
            // mAddValidatorSimpleButton
            // 
            this.mAddValidatorSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mValidatorCommandManager.SetCommand(this.mAddValidatorSimpleButton, this.AddValidatorCommand);
            this.mAddValidatorSimpleButton.Location = new System.Drawing.Point(311, 201);
            this.mAddValidatorSimpleButton.Name = "mAddValidatorSimpleButton";
            this.mAddValidatorSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.mAddValidatorSimpleButton.TabIndex = 13;
            this.mAddValidatorSimpleButton.Text = "Add...";
            // 
            // mValidatorList
            // 
            this.mValidatorList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            // 
            // mValidatorList.EmbeddedNavigator
            // 
            this.mValidatorList.EmbeddedNavigator.Name = "";
            this.mValidatorList.Location = new System.Drawing.Point(3, 3);
            this.mValidatorList.MainView = this.mValidatorView;
            this.mValidatorList.Name = "mValidatorList";
            this.mValidatorList.Size = new System.Drawing.Size(547, 192);
            this.mValidatorList.TabIndex = 15;
            this.mValidatorList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mValidatorView,
            this.gridView2});
            // 
            // mValidatorView
            // 
            this.mValidatorView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mValidatorNameColumn,
            this.mValidatorTypeColumn,
            this.mParameterColumn});
            this.mValidatorView.GridControl = this.mValidatorList;
            this.mValidatorView.Name = "mValidatorView";
            this.mValidatorView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mValidatorView_SelectionChanged);
            // 
            // mValidatorNameColumn
            // 
            this.mValidatorNameColumn.Caption = "Name";
            this.mValidatorNameColumn.FieldName = "DisplayName";
            this.mValidatorNameColumn.Name = "mValidatorNameColumn";
            this.mValidatorNameColumn.Visible = true;
            this.mValidatorNameColumn.VisibleIndex = 0;
            // 
            // mValidatorTypeColumn
            // 
            this.mValidatorTypeColumn.Caption = "Validator";
            this.mValidatorTypeColumn.FieldName = "ValidatorFriendlyName";
            this.mValidatorTypeColumn.Name = "mValidatorTypeColumn";
            this.mValidatorTypeColumn.Visible = true;
            this.mValidatorTypeColumn.VisibleIndex = 1;
            // 
            // mParameterColumn
            // 
            this.mParameterColumn.Caption = "Parameter";
            this.mParameterColumn.FieldName = "Parameter";
            this.mParameterColumn.Name = "mParameterColumn";
            this.mParameterColumn.OptionsColumn.AllowSort = DevExpress.Utils.DefaultBoolean.True;
            this.mParameterColumn.Visible = true;
            this.mParameterColumn.VisibleIndex = 2;
            // 
            // gridView2
            // 
            this.gridView2.GridControl = this.mValidatorList;
            this.gridView2.Name = "gridView2";
            // 
            // mEditValidatorSimpleButton
            // 
            this.mEditValidatorSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mValidatorCommandManager.SetCommand(this.mEditValidatorSimpleButton, this.EditValidatorCommand);
            this.mEditValidatorSimpleButton.Location = new System.Drawing.Point(392, 201);
            this.mEditValidatorSimpleButton.Name = "mEditValidatorSimpleButton";
            this.mEditValidatorSimpleButton.Size = new System.Drawing.Size(70, 23);
            this.mEditValidatorSimpleButton.TabIndex = 14;
            this.mEditValidatorSimpleButton.Text = "Edit...";
            // 
            // mFormattingTabPage
            // 
            this.mFormattingTabPage.Controls.Add(this.mSuffixTextEdit);
            this.mFormattingTabPage.Controls.Add(this.mSuffixLabel);
            this.mFormattingTabPage.Controls.Add(this.mPrefixLabel);
            this.mFormattingTabPage.Controls.Add(this.mPrefixTextEdit);
            this.mFormattingTabPage.Name = "mFormattingTabPage";
            this.mFormattingTabPage.Size = new System.Drawing.Size(553, 229);
            this.mFormattingTabPage.Text = "Formatting";
            // 
            // mSuffixTextEdit
            // 
            this.mSuffixTextEdit.Location = new System.Drawing.Point(50, 43);
            this.mSuffixTextEdit.Name = "mSuffixTextEdit";
            this.mSuffixTextEdit.Size = new System.Drawing.Size(100, 20);
            this.mSuffixTextEdit.TabIndex = 16;
            // 
            // mSuffixLabel
            // 
            this.mSuffixLabel.Location = new System.Drawing.Point(16, 46);
            this.mSuffixLabel.Name = "mSuffixLabel";
            this.mSuffixLabel.Size = new System.Drawing.Size(28, 13);
            this.mSuffixLabel.TabIndex = 9;
            this.mSuffixLabel.Text = "Suffix";
            // 
            // mPrefixLabel
            // 
            this.mPrefixLabel.Location = new System.Drawing.Point(16, 20);
            this.mPrefixLabel.Name = "mPrefixLabel";
            this.mPrefixLabel.Size = new System.Drawing.Size(28, 13);
            this.mPrefixLabel.TabIndex = 6;
            this.mPrefixLabel.Text = "Prefix";
            // 
            // mPrefixTextEdit
            // 
            this.mPrefixTextEdit.Location = new System.Drawing.Point(50, 17);
            this.mPrefixTextEdit.Name = "mPrefixTextEdit";
            this.mPrefixTextEdit.Size = new System.Drawing.Size(100, 20);
            this.mPrefixTextEdit.TabIndex = 15;
            // 
            // mIsMultiSelectCheckEdit
            // 
            this.mIsMultiSelectCheckEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mIsMultiSelectCheckEdit.Enabled = false;
            this.mIsMultiSelectCheckEdit.Location = new System.Drawing.Point(506, 40);
            this.mIsMultiSelectCheckEdit.Name = "mIsMultiSelectCheckEdit";
            this.mIsMultiSelectCheckEdit.Properties.Caption = "Allow Multi-select?";
            this.mIsMultiSelectCheckEdit.Size = new System.Drawing.Size(148, 19);
            this.mIsMultiSelectCheckEdit.TabIndex = 4;
            this.mIsMultiSelectCheckEdit.ToolTip = "Allow the user to select multiple values for this field.";
            this.mIsMultiSelectCheckEdit.CheckedChanged += new System.EventHandler(this.mIsMultiSelectCheckEdit_CheckedChanged);
            // 
            // mIsMatchingCheckEdit
            // 
            this.mIsMatchingCheckEdit.Location = new System.Drawing.Point(278, 146);
            this.mIsMatchingCheckEdit.Name = "mIsMatchingCheckEdit";
            this.mIsMatchingCheckEdit.Properties.Caption = "Matching?";
            this.mIsMatchingCheckEdit.Size = new System.Drawing.Size(80, 19);
            this.mIsMatchingCheckEdit.TabIndex = 9;
            this.mIsMatchingCheckEdit.ToolTip = "Use this field to find Incidents that relate to the same Occurrence.";
            // 
            // mIsSummaryCheckEdit
            // 
            this.mIsSummaryCheckEdit.Location = new System.Drawing.Point(190, 146);
            this.mIsSummaryCheckEdit.Name = "mIsSummaryCheckEdit";
            this.mIsSummaryCheckEdit.Properties.Caption = "Summary?";
            this.mIsSummaryCheckEdit.Size = new System.Drawing.Size(82, 19);
            this.mIsSummaryCheckEdit.TabIndex = 8;
            this.mIsSummaryCheckEdit.ToolTip = "Field will be available as a column on the Occurrence list.";
            // 
            // mOfficeUseOnlyCheckEdit
            // 
            this.mOfficeUseOnlyCheckEdit.Location = new System.Drawing.Point(364, 146);
            this.mOfficeUseOnlyCheckEdit.Name = "mOfficeUseOnlyCheckEdit";
            this.mOfficeUseOnlyCheckEdit.Properties.Caption = "Office Use Only?";
            this.mOfficeUseOnlyCheckEdit.Size = new System.Drawing.Size(117, 19);
            this.mOfficeUseOnlyCheckEdit.TabIndex = 19;
            this.mOfficeUseOnlyCheckEdit.ToolTip = "Only users with appropriate security will be able to complete this field.";
            // 
            // mApplySimpleButton
            // 
            this.mApplySimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mApplySimpleButton.Cursor = System.Windows.Forms.Cursors.Default;
            this.mApplySimpleButton.Location = new System.Drawing.Point(576, 437);
            this.mApplySimpleButton.Name = "mApplySimpleButton";
            this.mApplySimpleButton.Size = new System.Drawing.Size(75, 23);
            this.mApplySimpleButton.TabIndex = 20;
            this.mApplySimpleButton.Text = "&Apply";
            this.mApplySimpleButton.Click += new System.EventHandler(this.mApplySimpleButton_Click);
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // mValidatorCommandManager
            // 
            this.mValidatorCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.AddValidatorCommand,
            this.EditValidatorCommand,
            this.DeleteValidatorCommand});
            // 
            // DeleteValidatorCommand
            // 
            this.DeleteValidatorCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteValidator;
            this.DeleteValidatorCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ValidatorCommand_Execute);
            this.DeleteValidatorCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ValidatorCommand_Update);
            // 
            // AddValidatorCommand
            // 
            this.AddValidatorCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddValidator;
            this.AddValidatorCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ValidatorCommand_Execute);
            this.AddValidatorCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ValidatorCommand_Update);
            // 
            // EditValidatorCommand
            // 
            this.EditValidatorCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditValidator;
            this.EditValidatorCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ValidatorCommand_Execute);
            this.EditValidatorCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ValidatorCommand_Update);
            // 
            // FieldPropertiesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.CancelButton = this.mCancelSimpleButton;
            this.ClientSize = new System.Drawing.Size(678, 472);
            this.Controls.Add(this.mApplySimpleButton);
            this.Controls.Add(this.mOfficeUseOnlyCheckEdit);
            this.Controls.Add(this.mIsSummaryCheckEdit);
            this.Controls.Add(this.mIsMatchingCheckEdit);
            this.Controls.Add(this.mIsMultiSelectCheckEdit);
            this.Controls.Add(this.mFieldPropertiesTabControl);
            this.Controls.Add(this.mControlTypeLookupEdit);
            this.Controls.Add(this.mDataTypeLookupEdit);
            this.Controls.Add(this.mCategoryLookupEdit);
            this.Controls.Add(this.mTooltipLabelControl);
            this.Controls.Add(this.mToolTipMemoEdit);
            this.Controls.Add(this.mConfidentialCheckEdit);
            this.Controls.Add(this.mDefaultLabelTextEdit);
            this.Controls.Add(this.mCancelSimpleButton);
            this.Controls.Add(this.mOKSimpleButton);
            this.Controls.Add(this.mDescriptionLabel);
            this.Controls.Add(this.mCategoryLabel);
            this.Controls.Add(this.mControlTypeLabel);
            this.Controls.Add(this.mDataTypeLabel);
            this.Controls.Add(this.mDisplayNameLabel);
            this.Controls.Add(this.mFieldNameTextEdit);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(686, 500);
            this.Name = "FieldPropertiesDialog";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Property Editor";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.FieldPropertiesDialog_HelpRequested);
            ((System.ComponentModel.ISupportInitialize)(this.mFieldNameTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDefaultLabelTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mConfidentialCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolTipMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mCategoryLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDataTypeLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mControlTypeLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFieldPropertiesTabControl)).EndInit();
            this.mFieldPropertiesTabControl.ResumeLayout(false);
            this.mDefaultsTabPage.ResumeLayout(false);
            this.mDefaultsTabPage.PerformLayout();
            this.mValidationTabPage.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mValidatorList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mValidatorView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridView2)).EndInit();
            this.mFormattingTabPage.ResumeLayout(false);
            this.mFormattingTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mSuffixTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPrefixTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIsMultiSelectCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIsMatchingCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIsSummaryCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOfficeUseOnlyCheckEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraEditors.TextEdit mFieldNameTextEdit;
        private DevExpress.XtraEditors.LabelControl mDisplayNameLabel;
        private DevExpress.XtraEditors.LabelControl mDataTypeLabel;
        private DevExpress.XtraEditors.LabelControl mControlTypeLabel;
        private DevExpress.XtraEditors.LabelControl mCategoryLabel;
        private DevExpress.XtraEditors.LabelControl mDescriptionLabel;
        private DevExpress.XtraEditors.SimpleButton mOKSimpleButton;
        private DevExpress.XtraEditors.SimpleButton mCancelSimpleButton;
        private DevExpress.XtraEditors.TextEdit mDefaultLabelTextEdit;
        private DevExpress.XtraEditors.LabelControl mTooltipLabelControl;
        private DevExpress.XtraEditors.MemoEdit mToolTipMemoEdit;
        private DevExpress.XtraEditors.CheckEdit mConfidentialCheckEdit;
        private DevExpress.XtraEditors.LookUpEdit mCategoryLookupEdit;
        private DevExpress.XtraEditors.LookUpEdit mDataTypeLookupEdit;
        private DevExpress.XtraEditors.LookUpEdit mControlTypeLookupEdit;
        private DevExpress.XtraTab.XtraTabControl mFieldPropertiesTabControl;
        private DevExpress.XtraTab.XtraTabPage mDataTabPage;
        private DevExpress.XtraEditors.CheckEdit mIsMultiSelectCheckEdit;
        private DevExpress.XtraTab.XtraTabPage mValidationTabPage;
        private DevExpress.XtraEditors.SimpleButton mEditValidatorSimpleButton;
        private DevExpress.XtraEditors.SimpleButton mAddValidatorSimpleButton;
        private DevExpress.XtraTab.XtraTabPage mFormattingTabPage;
        private DevExpress.XtraEditors.LabelControl mPrefixLabel;
        private DevExpress.XtraEditors.TextEdit mSuffixTextEdit;
        private DevExpress.XtraEditors.LabelControl mSuffixLabel;
        private DevExpress.XtraEditors.TextEdit mPrefixTextEdit;
        private DevExpress.XtraGrid.GridControl mValidatorList;
        private DevExpress.XtraGrid.Views.Grid.GridView mValidatorView;
        private DevExpress.XtraGrid.Views.Grid.GridView gridView2;
        private DevExpress.XtraGrid.Columns.GridColumn mValidatorNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mValidatorTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mParameterColumn;
        private DevExpress.XtraEditors.CheckEdit mIsSummaryCheckEdit;
        private DevExpress.XtraEditors.CheckEdit mIsMatchingCheckEdit;
        private DevExpress.XtraTab.XtraTabPage mDefaultsTabPage;
        private DevExpress.XtraEditors.LabelControl mDefaultValueInfoLabel;
        private System.Windows.Forms.Panel mDefaultControlPanel;
        private DevExpress.XtraEditors.CheckEdit mOfficeUseOnlyCheckEdit;
        private DevExpress.XtraEditors.SimpleButton mApplySimpleButton;
        private System.Windows.Forms.ErrorProvider mErrorProvider;
        private DevExpress.XtraEditors.SimpleButton mDeleteValidatorSimpleButton;
        private OblaVo.Bacchus.CommandsCore.CommandManager mValidatorCommandManager;
        private OblaVo.Bacchus.CommandsCore.Command AddValidatorCommand;
        private OblaVo.Bacchus.CommandsCore.Command EditValidatorCommand;
        private OblaVo.Bacchus.CommandsCore.Command DeleteValidatorCommand;
        private System.Windows.Forms.Label mDefaultValueWarningLabel;

    }
}
