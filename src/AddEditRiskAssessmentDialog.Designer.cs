namespace OblaVo.Bacchus.Windows.Occurrences
{
    partial class AddEditRiskAssessmentDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        #region Windows Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        
        protected override void Dispose( bool disposing )
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditRiskAssessmentDialog));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject2 = new DevExpress.Utils.SerializableAppearanceObject();
            this.mMatrixValuesPanel = new OblaVo.Bacchus.Common.Windows.Controls.FlickerReducedTableLayoutPanel();
            this.mTitleLabel = new System.Windows.Forms.Label();
            this.mXValueEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mTooltipController = new DevExpress.Utils.ToolTipController(this.components);
            this.mXValueLabel = new System.Windows.Forms.Label();
            this.mTitleEdit = new DevExpress.XtraEditors.TextEdit();
            this.mYValueLabel = new System.Windows.Forms.Label();
            this.mDefaultActionEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mMatrixUsedEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mMatrixLabel = new System.Windows.Forms.Label();
            this.mRiskValueEdit = new DevExpress.XtraEditors.TextEdit();
            this.fieldConnectorControl1 = new OblaVo.Bacchus.Windows.OccurrencesControls.FieldConnectorControl();
            this.fieldConnectorControl2 = new OblaVo.Bacchus.Windows.OccurrencesControls.FieldConnectorControl();
            this.fieldConnectorControl3 = new OblaVo.Bacchus.Windows.OccurrencesControls.FieldConnectorControl();
            this.mRiskLabel = new System.Windows.Forms.Label();
            this.mDefaultActionLabel = new System.Windows.Forms.Label();
            this.mYValueEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mPerformedLayoutPanel = new OblaVo.Bacchus.Common.Windows.Controls.FlickerReducedTableLayoutPanel();
            this.mCommentLabel = new System.Windows.Forms.Label();
            this.mPerformedOnLabel = new System.Windows.Forms.Label();
            this.mOwnerLabel = new System.Windows.Forms.Label();
            this.mCommentEdit = new DevExpress.XtraEditors.MemoEdit();
            this.mOwnerEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mPerformedDateEdit = new OblaVo.XtraControls.DateTimeEdit();
            this.mLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.LabelCustomiser(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            this.mMatrixValuesPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mXValueEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTitleEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDefaultActionEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMatrixUsedEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskValueEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mYValueEdit.Properties)).BeginInit();
            this.mPerformedLayoutPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCommentEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPerformedDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPerformedDateEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 309);
            this.mButtonPanel.Size = new System.Drawing.Size(639, 47);
            // 
            // mMatrixValuesPanel
            // 
            this.mMatrixValuesPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mMatrixValuesPanel.ColumnCount = 8;
            this.mMatrixValuesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.mMatrixValuesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.52297F));
            this.mMatrixValuesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mMatrixValuesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 32.52297F));
            this.mMatrixValuesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mMatrixValuesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.mMatrixValuesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mMatrixValuesPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 34.95406F));
            this.mMatrixValuesPanel.Controls.Add(this.mTitleLabel, 0, 0);
            this.mMatrixValuesPanel.Controls.Add(this.mXValueEdit, 3, 6);
            this.mMatrixValuesPanel.Controls.Add(this.mXValueLabel, 3, 5);
            this.mMatrixValuesPanel.Controls.Add(this.mTitleEdit, 1, 0);
            this.mMatrixValuesPanel.Controls.Add(this.mYValueLabel, 3, 1);
            this.mMatrixValuesPanel.Controls.Add(this.mDefaultActionEdit, 7, 4);
            this.mMatrixValuesPanel.Controls.Add(this.mMatrixUsedEdit, 1, 4);
            this.mMatrixValuesPanel.Controls.Add(this.mMatrixLabel, 0, 4);
            this.mMatrixValuesPanel.Controls.Add(this.mRiskValueEdit, 5, 4);
            this.mMatrixValuesPanel.Controls.Add(this.fieldConnectorControl1, 2, 2);
            this.mMatrixValuesPanel.Controls.Add(this.fieldConnectorControl2, 4, 2);
            this.mMatrixValuesPanel.Controls.Add(this.fieldConnectorControl3, 6, 4);
            this.mMatrixValuesPanel.Controls.Add(this.mRiskLabel, 5, 3);
            this.mMatrixValuesPanel.Controls.Add(this.mDefaultActionLabel, 7, 3);
            this.mMatrixValuesPanel.Controls.Add(this.mYValueEdit, 3, 2);
            this.mMatrixValuesPanel.Location = new System.Drawing.Point(12, 12);
            this.mMatrixValuesPanel.Name = "mMatrixValuesPanel";
            this.mMatrixValuesPanel.RowCount = 7;
            this.mMatrixValuesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mMatrixValuesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.mMatrixValuesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.mMatrixValuesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 13F));
            this.mMatrixValuesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 23F));
            this.mMatrixValuesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 12F));
            this.mMatrixValuesPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 22F));
            this.mMatrixValuesPanel.Size = new System.Drawing.Size(615, 144);
            this.mMatrixValuesPanel.TabIndex = 0;
            // 
            // mTitleLabel
            // 
            this.mTitleLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.mTitleLabel.AutoSize = true;
            this.mTitleLabel.Location = new System.Drawing.Point(30, 6);
            this.mTitleLabel.Name = "mTitleLabel";
            this.mTitleLabel.Size = new System.Drawing.Size(27, 13);
            this.mTitleLabel.TabIndex = 0;
            this.mTitleLabel.Text = "Title";
            this.mTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mXValueEdit
            // 
            this.mXValueEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mXValueEdit.Location = new System.Drawing.Point(236, 120);
            this.mXValueEdit.Name = "mXValueEdit";
            this.mXValueEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.mXValueEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.mXValueEdit.Properties.NullText = "";
            this.mXValueEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.mXValueEdit.Size = new System.Drawing.Size(127, 20);
            this.mXValueEdit.TabIndex = 7;
            this.mXValueEdit.ToolTipController = this.mTooltipController;
            this.mXValueEdit.EditValueChanged += new System.EventHandler(this.mXValueEdit_EditValueChanged);
            this.mTooltipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.mTooltipController_GetActiveObjectInfo);
            // 
            // mXValueLabel
            // 
            this.mXValueLabel.AutoSize = true;
            this.mXValueLabel.Location = new System.Drawing.Point(236, 104);
            this.mXValueLabel.Name = "mXValueLabel";
            this.mXValueLabel.Size = new System.Drawing.Size(53, 12);
            this.mXValueLabel.TabIndex = 6;
            this.mXValueLabel.Text = "Likelihood";
            this.mXValueLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // mTitleEdit
            // 
            this.mTitleEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mMatrixValuesPanel.SetColumnSpan(this.mTitleEdit, 7);
            this.mTitleEdit.Location = new System.Drawing.Point(63, 3);
            this.mTitleEdit.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.mTitleEdit.Name = "mTitleEdit";
            this.mTitleEdit.Size = new System.Drawing.Size(532, 20);
            this.mTitleEdit.TabIndex = 1;
            // 
            // mYValueLabel
            // 
            this.mYValueLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mYValueLabel.AutoSize = true;
            this.mYValueLabel.Location = new System.Drawing.Point(236, 32);
            this.mYValueLabel.Name = "mYValueLabel";
            this.mYValueLabel.Size = new System.Drawing.Size(47, 13);
            this.mYValueLabel.TabIndex = 4;
            this.mYValueLabel.Text = "Severity";
            this.mYValueLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // mDefaultActionEdit
            // 
            this.mDefaultActionEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mDefaultActionEdit.Location = new System.Drawing.Point(474, 84);
            this.mDefaultActionEdit.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.mDefaultActionEdit.Name = "mDefaultActionEdit";
            this.mDefaultActionEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.mDefaultActionEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.mDefaultActionEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Default Action")});
            this.mDefaultActionEdit.Properties.NullText = "";
            this.mDefaultActionEdit.Properties.ShowFooter = false;
            this.mDefaultActionEdit.Properties.ShowHeader = false;
            this.mDefaultActionEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.mDefaultActionEdit.Size = new System.Drawing.Size(121, 20);
            this.mDefaultActionEdit.TabIndex = 11;
            // 
            // mMatrixUsedEdit
            // 
            this.mMatrixUsedEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mMatrixUsedEdit.Location = new System.Drawing.Point(63, 84);
            this.mMatrixUsedEdit.Name = "mMatrixUsedEdit";
            this.mMatrixUsedEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.mMatrixUsedEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear),
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.DropDown, "", -1, true, false, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false)});
            this.mMatrixUsedEdit.Properties.NullText = "";
            this.mMatrixUsedEdit.Properties.SearchMode = DevExpress.XtraEditors.Controls.SearchMode.OnlyInPopup;
            this.mMatrixUsedEdit.Properties.ShowHeader = false;
            this.mMatrixUsedEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.mMatrixUsedEdit.Size = new System.Drawing.Size(127, 20);
            this.mMatrixUsedEdit.TabIndex = 3;
            this.mMatrixUsedEdit.ButtonClick += new DevExpress.XtraEditors.Controls.ButtonPressedEventHandler(this.mMatrixUsedEdit_ButtonClick);
            this.mMatrixUsedEdit.EditValueChanged += new System.EventHandler(this.mMatrixUsedEdit_EditValueChanged);
            // 
            // mMatrixLabel
            // 
            this.mMatrixLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.mMatrixLabel.AutoSize = true;
            this.mMatrixLabel.Location = new System.Drawing.Point(20, 86);
            this.mMatrixLabel.Name = "mMatrixLabel";
            this.mMatrixLabel.Size = new System.Drawing.Size(37, 13);
            this.mMatrixLabel.TabIndex = 2;
            this.mMatrixLabel.Text = "Matrix";
            this.mMatrixLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mRiskValueEdit
            // 
            this.mRiskValueEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mRiskValueEdit.Location = new System.Drawing.Point(409, 84);
            this.mRiskValueEdit.Name = "mRiskValueEdit";
            this.mRiskValueEdit.Properties.ReadOnly = true;
            this.mRiskValueEdit.Size = new System.Drawing.Size(34, 20);
            this.mRiskValueEdit.TabIndex = 9;
            this.mRiskValueEdit.ToolTipController = this.mTooltipController;
            // 
            // fieldConnectorControl1
            // 
            this.fieldConnectorControl1.LineColor = System.Drawing.Color.Black;
            this.fieldConnectorControl1.LineWidth = 2;
            this.fieldConnectorControl1.Location = new System.Drawing.Point(196, 48);
            this.fieldConnectorControl1.Name = "fieldConnectorControl1";
            this.fieldConnectorControl1.NumTargets = 2;
            this.fieldConnectorControl1.Orientation = OblaVo.Bacchus.Windows.OccurrencesControls.ConnectorOrientation.Vertical;
            this.mMatrixValuesPanel.SetRowSpan(this.fieldConnectorControl1, 5);
            this.fieldConnectorControl1.Size = new System.Drawing.Size(34, 92);
            this.fieldConnectorControl1.TabIndex = 12;
            // 
            // fieldConnectorControl2
            // 
            this.fieldConnectorControl2.LineColor = System.Drawing.Color.Black;
            this.fieldConnectorControl2.LineWidth = 2;
            this.fieldConnectorControl2.Location = new System.Drawing.Point(369, 48);
            this.fieldConnectorControl2.Name = "fieldConnectorControl2";
            this.fieldConnectorControl2.NumTargets = 2;
            this.fieldConnectorControl2.Orientation = OblaVo.Bacchus.Windows.OccurrencesControls.ConnectorOrientation.BottomRight;
            this.mMatrixValuesPanel.SetRowSpan(this.fieldConnectorControl2, 5);
            this.fieldConnectorControl2.Size = new System.Drawing.Size(34, 92);
            this.fieldConnectorControl2.TabIndex = 13;
            // 
            // fieldConnectorControl3
            // 
            this.fieldConnectorControl3.LineColor = System.Drawing.Color.Black;
            this.fieldConnectorControl3.LineWidth = 2;
            this.fieldConnectorControl3.Location = new System.Drawing.Point(449, 84);
            this.fieldConnectorControl3.Name = "fieldConnectorControl3";
            this.fieldConnectorControl3.NumTargets = 1;
            this.fieldConnectorControl3.Orientation = OblaVo.Bacchus.Windows.OccurrencesControls.ConnectorOrientation.Vertical;
            this.fieldConnectorControl3.Size = new System.Drawing.Size(19, 17);
            this.fieldConnectorControl3.TabIndex = 14;
            // 
            // mRiskLabel
            // 
            this.mRiskLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mRiskLabel.AutoSize = true;
            this.mRiskLabel.Location = new System.Drawing.Point(409, 68);
            this.mRiskLabel.Name = "mRiskLabel";
            this.mRiskLabel.Size = new System.Drawing.Size(26, 13);
            this.mRiskLabel.TabIndex = 8;
            this.mRiskLabel.Text = "Risk";
            // 
            // mDefaultActionLabel
            // 
            this.mDefaultActionLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mDefaultActionLabel.AutoSize = true;
            this.mDefaultActionLabel.Location = new System.Drawing.Point(474, 68);
            this.mDefaultActionLabel.Name = "mDefaultActionLabel";
            this.mDefaultActionLabel.Size = new System.Drawing.Size(91, 13);
            this.mDefaultActionLabel.TabIndex = 10;
            this.mDefaultActionLabel.Text = "Suggested Action";
            // 
            // mYValueEdit
            // 
            this.mYValueEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mYValueEdit.Location = new System.Drawing.Point(236, 48);
            this.mYValueEdit.Name = "mYValueEdit";
            this.mYValueEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.mYValueEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear)});
            this.mYValueEdit.Properties.NullText = "";
            this.mYValueEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.mYValueEdit.Size = new System.Drawing.Size(127, 20);
            this.mYValueEdit.TabIndex = 5;
            this.mYValueEdit.ToolTipController = this.mTooltipController;
            this.mYValueEdit.EditValueChanged += new System.EventHandler(this.mYValueEdit_EditValueChanged);
            // 
            // mPerformedLayoutPanel
            // 
            this.mPerformedLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mPerformedLayoutPanel.ColumnCount = 6;
            this.mPerformedLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.mPerformedLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 44.63858F));
            this.mPerformedLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 90F));
            this.mPerformedLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 41.47386F));
            this.mPerformedLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 100F));
            this.mPerformedLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 13.88756F));
            this.mPerformedLayoutPanel.Controls.Add(this.mCommentLabel, 0, 0);
            this.mPerformedLayoutPanel.Controls.Add(this.mPerformedOnLabel, 2, 1);
            this.mPerformedLayoutPanel.Controls.Add(this.mOwnerLabel, 0, 1);
            this.mPerformedLayoutPanel.Controls.Add(this.mCommentEdit, 1, 0);
            this.mPerformedLayoutPanel.Controls.Add(this.mOwnerEdit, 1, 1);
            this.mPerformedLayoutPanel.Controls.Add(this.mPerformedDateEdit, 3, 1);
            this.mPerformedLayoutPanel.Location = new System.Drawing.Point(12, 162);
            this.mPerformedLayoutPanel.Name = "mPerformedLayoutPanel";
            this.mPerformedLayoutPanel.RowCount = 2;
            this.mPerformedLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.mPerformedLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.mPerformedLayoutPanel.Size = new System.Drawing.Size(615, 140);
            this.mPerformedLayoutPanel.TabIndex = 1;
            // 
            // mCommentLabel
            // 
            this.mCommentLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mCommentLabel.AutoSize = true;
            this.mCommentLabel.Location = new System.Drawing.Point(5, 0);
            this.mCommentLabel.Name = "mCommentLabel";
            this.mCommentLabel.Size = new System.Drawing.Size(52, 13);
            this.mCommentLabel.TabIndex = 0;
            this.mCommentLabel.Text = "Comment";
            this.mCommentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mPerformedOnLabel
            // 
            this.mPerformedOnLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.mPerformedOnLabel.AutoSize = true;
            this.mPerformedOnLabel.Location = new System.Drawing.Point(237, 121);
            this.mPerformedOnLabel.Name = "mPerformedOnLabel";
            this.mPerformedOnLabel.Size = new System.Drawing.Size(72, 13);
            this.mPerformedOnLabel.TabIndex = 4;
            this.mPerformedOnLabel.Text = "Performed on";
            this.mPerformedOnLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mOwnerLabel
            // 
            this.mOwnerLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.mOwnerLabel.AutoSize = true;
            this.mOwnerLabel.Location = new System.Drawing.Point(18, 121);
            this.mOwnerLabel.Name = "mOwnerLabel";
            this.mOwnerLabel.Size = new System.Drawing.Size(39, 13);
            this.mOwnerLabel.TabIndex = 2;
            this.mOwnerLabel.Text = "Owner";
            this.mOwnerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mCommentEdit
            // 
            this.mCommentEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mPerformedLayoutPanel.SetColumnSpan(this.mCommentEdit, 5);
            this.mCommentEdit.Location = new System.Drawing.Point(63, 3);
            this.mCommentEdit.Margin = new System.Windows.Forms.Padding(3, 3, 20, 3);
            this.mCommentEdit.Name = "mCommentEdit";
            this.mCommentEdit.Size = new System.Drawing.Size(532, 109);
            this.mCommentEdit.TabIndex = 1;
            // 
            // mOwnerEdit
            // 
            this.mOwnerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mOwnerEdit.Location = new System.Drawing.Point(63, 118);
            this.mOwnerEdit.Name = "mOwnerEdit";
            this.mOwnerEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.mOwnerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Clear),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mOwnerEdit.Properties.NullText = "";
            this.mOwnerEdit.Properties.ShowFooter = false;
            this.mOwnerEdit.Properties.ShowHeader = false;
            this.mOwnerEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.Standard;
            this.mOwnerEdit.Size = new System.Drawing.Size(156, 20);
            this.mOwnerEdit.TabIndex = 3;
            // 
            // mPerformedDateEdit
            // 
            this.mPerformedDateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.mPerformedDateEdit.DateButtonPressed = true;
            this.mPerformedDateEdit.EditValue = new System.DateTime(2007, 11, 28, 0, 0, 0, 0);
            this.mPerformedDateEdit.Location = new System.Drawing.Point(315, 118);
            this.mPerformedDateEdit.Name = "mPerformedDateEdit";
            this.mPerformedDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.mPerformedDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", -1, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, ((System.Drawing.Image)(resources.GetObject("mPerformedDateEdit.Properties.Buttons"))), new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject2, "", null, null, true)});
            this.mPerformedDateEdit.Properties.Mask.EditMask = "";
            this.mPerformedDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.mPerformedDateEdit.Properties.NullDate = new System.DateTime(((long)(0)));
            this.mPerformedDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mPerformedDateEdit.Size = new System.Drawing.Size(145, 20);
            this.mPerformedDateEdit.TabIndex = 5;
            this.mPerformedDateEdit.TimeButtonPressed = false;
            // 
            // mLabelCustomiser
            // 
            this.mLabelCustomiser.CustomisationData = null;
            // 
            // AddEditRiskAssessmentDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(639, 356);
            this.Controls.Add(this.mPerformedLayoutPanel);
            this.Controls.Add(this.mMatrixValuesPanel);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(655, 392);
            this.Name = "AddEditRiskAssessmentDialog";
            this.Text = "Add/Edit Risk Assessment";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddEditRiskAssessmentDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mMatrixValuesPanel, 0);
            this.Controls.SetChildIndex(this.mPerformedLayoutPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            this.mMatrixValuesPanel.ResumeLayout(false);
            this.mMatrixValuesPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mXValueEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTitleEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDefaultActionEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mMatrixUsedEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskValueEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mYValueEdit.Properties)).EndInit();
            this.mPerformedLayoutPanel.ResumeLayout(false);
            this.mPerformedLayoutPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCommentEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPerformedDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mPerformedDateEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LookUpEdit mYValueEdit;
        private DevExpress.XtraEditors.LookUpEdit mXValueEdit;
        private System.Windows.Forms.Label mXValueLabel;
        private DevExpress.XtraEditors.LookUpEdit mMatrixUsedEdit;
        private System.Windows.Forms.Label mYValueLabel;
        private System.Windows.Forms.Label mMatrixLabel;
        private DevExpress.XtraEditors.LookUpEdit mDefaultActionEdit;
        private System.Windows.Forms.Label mRiskLabel;
        private System.Windows.Forms.Label mDefaultActionLabel;
        private System.Windows.Forms.Label mTitleLabel;
        private DevExpress.XtraEditors.TextEdit mTitleEdit;
        private OblaVo.Bacchus.Common.Windows.Controls.FlickerReducedTableLayoutPanel mPerformedLayoutPanel;
        private System.Windows.Forms.Label mCommentLabel;
        private System.Windows.Forms.Label mPerformedOnLabel;
        private System.Windows.Forms.Label mOwnerLabel;
        private DevExpress.XtraEditors.MemoEdit mCommentEdit;
        private DevExpress.XtraEditors.LookUpEdit mOwnerEdit;
        private OblaVo.XtraControls.DateTimeEdit mPerformedDateEdit;
        private DevExpress.XtraEditors.TextEdit mRiskValueEdit;
        private OblaVo.Bacchus.Windows.OccurrencesControls.FieldConnectorControl fieldConnectorControl1;
        private OblaVo.Bacchus.Windows.OccurrencesControls.FieldConnectorControl fieldConnectorControl2;
        private OblaVo.Bacchus.Windows.OccurrencesControls.FieldConnectorControl fieldConnectorControl3;
        private OblaVo.Bacchus.Common.Customisation.LabelCustomiser mLabelCustomiser;
        private OblaVo.Bacchus.Common.Windows.Controls.FlickerReducedTableLayoutPanel mMatrixValuesPanel;
        private DevExpress.Utils.ToolTipController mTooltipController;
    }
}
