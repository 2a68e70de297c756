namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	partial class IncidentStageView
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
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentStageView));
			this.mImages = new System.Windows.Forms.ImageList(this.components);
			this.mActionsBS = new System.Windows.Forms.BindingSource(this.components);
			this.mLayoutPanel = new OblaVo.Bacchus.Common.Windows.Controls.FlickerReducedTableLayoutPanel();
			this.mOwnerLabel = new System.Windows.Forms.Label();
			this.mOwnerEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.mCompletedByLabel = new System.Windows.Forms.Label();
			this.mCompletedByEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.mClosedDateLabel = new System.Windows.Forms.Label();
			this.mTargetDateLabel = new System.Windows.Forms.Label();
			this.mDescriptionLabel = new System.Windows.Forms.Label();
			this.mDescriptionEdit = new DevExpress.XtraEditors.MemoEdit();
			this.mTargetDateEdit = new OblaVo.XtraControls.DateTimeEdit();
			this.mClosedDateEdit = new OblaVo.XtraControls.DateTimeEdit();
			this.mStatusImages = new System.Windows.Forms.ImageList(this.components);
			this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
			this.mStageToolbar = new DevExpress.XtraBars.Bar();
			this.mCloseStageItem = new DevExpress.XtraBars.BarButtonItem();
			this.mReOpenStageItem = new DevExpress.XtraBars.BarButtonItem();
			this.mDeleteStageItem = new DevExpress.XtraBars.BarButtonItem();
			this.mAddItem = new DevExpress.XtraBars.BarButtonItem();
			this.mAddChildItemsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.mAddActionItem = new DevExpress.XtraBars.BarButtonItem();
			this.mAddObservationFindingItem = new DevExpress.XtraBars.BarButtonItem();
			this.mNonConformanceItem = new DevExpress.XtraBars.BarSubItem();
			this.mNCStandardFormItem = new DevExpress.XtraBars.BarButtonItem();
			this.mFromWizardItem = new DevExpress.XtraBars.BarSubItem();
			this.mNCWizardListItem = new DevExpress.XtraBars.BarListItem();
			this.mFromTemplateItem = new DevExpress.XtraBars.BarSubItem();
			this.mNCTemplateListItem = new DevExpress.XtraBars.BarListItem();
			this.mAssociateExistingNCItem = new DevExpress.XtraBars.BarButtonItem();
			this.mAddTeamMemberItem = new DevExpress.XtraBars.BarButtonItem();
			this.mAddAttachmentItem = new DevExpress.XtraBars.BarButtonItem();
			this.mStageDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mAddChildItem = new DevExpress.XtraBars.BarButtonItem();
			this.mEditStageTypeItem = new DevExpress.XtraBars.BarButtonItem();
			this.mViewWorkflowOrderItem = new DevExpress.XtraBars.BarButtonItem();
			this.mAddSubMenu = new DevExpress.XtraBars.BarSubItem();
			this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
			this.CloseStage = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.ReopenStage = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.DeleteStage = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AddAction = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AddObservationFinding = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.UseNCModuleCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AddNCFindingStandardCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AddNCFindingFromWizardCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AddNCFindingFromTemplateCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AssociateExistingNCCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AddTeamMember = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AddAttachmentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.EditStageCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
			this.mLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.LabelCustomiser(this.components);
			this.mStagePopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mActionsBS)).BeginInit();
			this.mLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mCompletedByEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDescriptionEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTargetDateEdit.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTargetDateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mClosedDateEdit.Properties.VistaTimeProperties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mClosedDateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mAddChildItemsPopupMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mStagePopupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// mImages
			// 
			this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
			this.mImages.TransparentColor = System.Drawing.Color.Magenta;
			this.mImages.Images.SetKeyName(0, "");
			this.mImages.Images.SetKeyName(1, "");
			this.mImages.Images.SetKeyName(2, "");
			this.mImages.Images.SetKeyName(3, "ICI-C-015 Add Action.bmp");
			this.mImages.Images.SetKeyName(4, "ICI-C-025 Edit Action.bmp");
			this.mImages.Images.SetKeyName(5, "ICI-C-018 Delete Action.bmp");
			// 
			// mLayoutPanel
			// 
			this.mLayoutPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mLayoutPanel.BackColor = System.Drawing.Color.Transparent;
			this.mLayoutPanel.ColumnCount = 7;
			this.mLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80F));
			this.mLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.1817F));
			this.mLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.mLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 60F));
			this.mLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 94F));
			this.mLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.8183F));
			this.mLayoutPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 12F));
			this.mLayoutPanel.Controls.Add(this.mOwnerLabel, 0, 0);
			this.mLayoutPanel.Controls.Add(this.mOwnerEdit, 1, 0);
			this.mLayoutPanel.Controls.Add(this.mCompletedByLabel, 4, 0);
			this.mLayoutPanel.Controls.Add(this.mCompletedByEdit, 5, 0);
			this.mLayoutPanel.Controls.Add(this.mClosedDateLabel, 4, 1);
			this.mLayoutPanel.Controls.Add(this.mTargetDateLabel, 0, 1);
			this.mLayoutPanel.Controls.Add(this.mDescriptionLabel, 0, 2);
			this.mLayoutPanel.Controls.Add(this.mDescriptionEdit, 1, 2);
			this.mLayoutPanel.Controls.Add(this.mTargetDateEdit, 1, 1);
			this.mLayoutPanel.Controls.Add(this.mClosedDateEdit, 5, 1);
			this.mLayoutPanel.Location = new System.Drawing.Point(3, 3);
			this.mLayoutPanel.Name = "mLayoutPanel";
			this.mLayoutPanel.RowCount = 3;
			this.mLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26F));
			this.mLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 26F));
			this.mLayoutPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 48F));
			this.mLayoutPanel.Size = new System.Drawing.Size(675, 106);
			this.mLayoutPanel.TabIndex = 1;
			this.mLayoutPanel.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IncidentStageView_MouseDown);
			// 
			// mOwnerLabel
			// 
			this.mOwnerLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.mOwnerLabel.AutoSize = true;
			this.mOwnerLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mOwnerLabel.Location = new System.Drawing.Point(34, 7);
			this.mOwnerLabel.Name = "mOwnerLabel";
			this.mOwnerLabel.Size = new System.Drawing.Size(43, 13);
			this.mOwnerLabel.TabIndex = 0;
			this.mOwnerLabel.Text = "Owner";
			this.mOwnerLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mOwnerEdit
			// 
			this.mOwnerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.mOwnerEdit.Location = new System.Drawing.Point(83, 4);
			this.mOwnerEdit.Name = "mOwnerEdit";
			this.mOwnerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mOwnerEdit.Properties.NullText = "";
			this.mOwnerEdit.Size = new System.Drawing.Size(175, 19);
			this.mOwnerEdit.TabIndex = 1;
			// 
			// mCompletedByLabel
			// 
			this.mCompletedByLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.mCompletedByLabel.AutoSize = true;
			this.mCompletedByLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mCompletedByLabel.Location = new System.Drawing.Point(387, 7);
			this.mCompletedByLabel.Name = "mCompletedByLabel";
			this.mCompletedByLabel.Size = new System.Drawing.Size(85, 13);
			this.mCompletedByLabel.TabIndex = 4;
			this.mCompletedByLabel.Text = "Completed By";
			this.mCompletedByLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mCompletedByEdit
			// 
			this.mCompletedByEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.mCompletedByEdit.Location = new System.Drawing.Point(478, 4);
			this.mCompletedByEdit.Name = "mCompletedByEdit";
			this.mCompletedByEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mCompletedByEdit.Properties.NullText = "";
			this.mCompletedByEdit.Size = new System.Drawing.Size(181, 19);
			this.mCompletedByEdit.TabIndex = 5;
			// 
			// mClosedDateLabel
			// 
			this.mClosedDateLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.mClosedDateLabel.AutoSize = true;
			this.mClosedDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mClosedDateLabel.Location = new System.Drawing.Point(384, 34);
			this.mClosedDateLabel.Name = "mClosedDateLabel";
			this.mClosedDateLabel.Size = new System.Drawing.Size(88, 13);
			this.mClosedDateLabel.TabIndex = 6;
			this.mClosedDateLabel.Text = "Closed Date";
			this.mClosedDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mTargetDateLabel
			// 
			this.mTargetDateLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.mTargetDateLabel.AutoSize = true;
			this.mTargetDateLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mTargetDateLabel.Location = new System.Drawing.Point(32, 27);
			this.mTargetDateLabel.Name = "mTargetDateLabel";
			this.mTargetDateLabel.Size = new System.Drawing.Size(45, 26);
			this.mTargetDateLabel.TabIndex = 7;
			this.mTargetDateLabel.Text = "Target Date";
			this.mTargetDateLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mDescriptionLabel
			// 
			this.mDescriptionLabel.Anchor = System.Windows.Forms.AnchorStyles.Right;
			this.mDescriptionLabel.AutoSize = true;
			this.mDescriptionLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold);
			this.mDescriptionLabel.Location = new System.Drawing.Point(31, 73);
			this.mDescriptionLabel.Name = "mDescriptionLabel";
			this.mDescriptionLabel.Size = new System.Drawing.Size(46, 13);
			this.mDescriptionLabel.TabIndex = 8;
			this.mDescriptionLabel.Text = "Details";
			this.mDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// mDescriptionEdit
			// 
			this.mDescriptionEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.mLayoutPanel.SetColumnSpan(this.mDescriptionEdit, 5);
			this.mDescriptionEdit.Location = new System.Drawing.Point(83, 57);
			this.mDescriptionEdit.Name = "mDescriptionEdit";
			this.mDescriptionEdit.Size = new System.Drawing.Size(576, 46);
			this.mDescriptionEdit.TabIndex = 9;
			// 
			// mTargetDateEdit
			// 
			this.mTargetDateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.mTargetDateEdit.DateButtonPressed = true;
			this.mTargetDateEdit.EditValue = new System.DateTime(2007, 11, 20, 0, 0, 0, 0);
			this.mTargetDateEdit.Location = new System.Drawing.Point(83, 30);
			this.mTargetDateEdit.Name = "mTargetDateEdit";
			this.mTargetDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.mTargetDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ((System.Drawing.Image)(resources.GetObject("mTargetDateEdit.Properties.Buttons"))), null)});
			this.mTargetDateEdit.Properties.Mask.EditMask = "";
			this.mTargetDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.mTargetDateEdit.Properties.NullDate = new System.DateTime(((long)(0)));
			this.mTargetDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mTargetDateEdit.Size = new System.Drawing.Size(175, 20);
			this.mTargetDateEdit.TabIndex = 10;
			this.mTargetDateEdit.TimeButtonPressed = false;
			// 
			// mClosedDateEdit
			// 
			this.mClosedDateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
			this.mClosedDateEdit.DateButtonPressed = true;
			this.mClosedDateEdit.EditValue = new System.DateTime(2007, 11, 20, 0, 0, 0, 0);
			this.mClosedDateEdit.Location = new System.Drawing.Point(478, 30);
			this.mClosedDateEdit.Name = "mClosedDateEdit";
			this.mClosedDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
			this.mClosedDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ((System.Drawing.Image)(resources.GetObject("mClosedDateEdit.Properties.Buttons"))), null)});
			this.mClosedDateEdit.Properties.Mask.EditMask = "";
			this.mClosedDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
			this.mClosedDateEdit.Properties.NullDate = new System.DateTime(((long)(0)));
			this.mClosedDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
				new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mClosedDateEdit.Size = new System.Drawing.Size(181, 20);
			this.mClosedDateEdit.TabIndex = 11;
			this.mClosedDateEdit.TimeButtonPressed = false;
			// 
			// mStatusImages
			// 
			this.mStatusImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mStatusImages.ImageStream")));
			this.mStatusImages.TransparentColor = System.Drawing.Color.Magenta;
			this.mStatusImages.Images.SetKeyName(0, "ICI-I-002 Stage Not Started.bmp");
			this.mStatusImages.Images.SetKeyName(1, "ICI-I-003 Stage Started.bmp");
			this.mStatusImages.Images.SetKeyName(2, "ICI-I-004 Stage Complete.bmp");
			// 
			// mBarManager
			// 
			this.mBarManager.AllowCustomization = false;
			this.mBarManager.AllowMoveBarOnToolbar = false;
			this.mBarManager.AllowQuickCustomization = false;
			this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
				this.mStageToolbar});
			this.mBarManager.DockControls.Add(this.barDockControlTop);
			this.mBarManager.DockControls.Add(this.barDockControlBottom);
			this.mBarManager.DockControls.Add(this.barDockControlLeft);
			this.mBarManager.DockControls.Add(this.barDockControlRight);
			this.mBarManager.DockControls.Add(this.mStageDockControl);
			this.mBarManager.Form = this;
			this.mBarManager.Images = this.mImages;
			this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.mCloseStageItem,
				this.mReOpenStageItem,
				this.mDeleteStageItem,
				this.mAddChildItem,
				this.mAddItem,
				this.mAddActionItem,
				this.mAddObservationFindingItem,
				this.mAddTeamMemberItem,
				this.mEditStageTypeItem,
				this.mViewWorkflowOrderItem,
				this.mAddSubMenu,
				this.mNonConformanceItem,
				this.mNCStandardFormItem,
				this.mFromWizardItem,
				this.mNCWizardListItem,
				this.mNCTemplateListItem,
				this.mFromTemplateItem,
				this.mAssociateExistingNCItem,
				this.mAddAttachmentItem});
			this.mBarManager.MaxItemId = 22;
			// 
			// mStageToolbar
			// 
			this.mStageToolbar.BarName = "Custom 2";
			this.mStageToolbar.DockCol = 0;
			this.mStageToolbar.DockRow = 0;
			this.mStageToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.mStageToolbar.FloatLocation = new System.Drawing.Point(958, 178);
			this.mStageToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mCloseStageItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mReOpenStageItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteStageItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddItem)});
			this.mStageToolbar.OptionsBar.AllowQuickCustomization = false;
			this.mStageToolbar.OptionsBar.DisableCustomization = true;
			this.mStageToolbar.OptionsBar.DrawDragBorder = false;
			this.mStageToolbar.OptionsBar.MultiLine = true;
			this.mStageToolbar.OptionsBar.UseWholeRow = true;
			this.mStageToolbar.StandaloneBarDockControl = this.mStageDockControl;
			this.mStageToolbar.Text = "Custom 2";
			// 
			// mCloseStageItem
			// 
			this.mCloseStageItem.Caption = "&Complete Stage";
			this.mCommandManager.SetCommand(this.mCloseStageItem, this.CloseStage);
			this.mCloseStageItem.Hint = "Complete Stage";
			this.mCloseStageItem.Id = 0;
			this.mCloseStageItem.ImageIndex = 0;
			this.mCloseStageItem.Name = "mCloseStageItem";
			// 
			// mReOpenStageItem
			// 
			this.mReOpenStageItem.Caption = "&Re-Open Stage";
			this.mCommandManager.SetCommand(this.mReOpenStageItem, this.ReopenStage);
			this.mReOpenStageItem.Hint = "Re-Open Stage";
			this.mReOpenStageItem.Id = 1;
			this.mReOpenStageItem.ImageIndex = 1;
			this.mReOpenStageItem.Name = "mReOpenStageItem";
			// 
			// mDeleteStageItem
			// 
			this.mDeleteStageItem.Caption = "&Delete Stage";
			this.mCommandManager.SetCommand(this.mDeleteStageItem, this.DeleteStage);
			this.mDeleteStageItem.Hint = "Delete Stage";
			this.mDeleteStageItem.Id = 2;
			this.mDeleteStageItem.ImageIndex = 2;
			this.mDeleteStageItem.Name = "mDeleteStageItem";
			// 
			// mAddItem
			// 
			this.mAddItem.ActAsDropDown = true;
			this.mAddItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
			this.mAddItem.Caption = "&Add";
			this.mAddItem.DropDownControl = this.mAddChildItemsPopupMenu;
			this.mAddItem.Hint = "Add either an Action, Finding or Team Member";
			this.mAddItem.Id = 7;
			this.mAddItem.ImageIndex = 3;
			this.mAddItem.Name = "mAddItem";
			// 
			// mAddChildItemsPopupMenu
			// 
			this.mAddChildItemsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddActionItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddObservationFindingItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mNonConformanceItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddTeamMemberItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddAttachmentItem)});
			this.mAddChildItemsPopupMenu.Manager = this.mBarManager;
			this.mAddChildItemsPopupMenu.Name = "mAddChildItemsPopupMenu";
			// 
			// mAddActionItem
			// 
			this.mAddActionItem.Caption = "&Action";
			this.mCommandManager.SetCommand(this.mAddActionItem, this.AddAction);
			this.mAddActionItem.Id = 8;
			this.mAddActionItem.Name = "mAddActionItem";
			// 
			// mAddObservationFindingItem
			// 
			this.mAddObservationFindingItem.Caption = "&Finding";
			this.mCommandManager.SetCommand(this.mAddObservationFindingItem, this.AddObservationFinding);
			this.mAddObservationFindingItem.Id = 9;
			this.mAddObservationFindingItem.Name = "mAddObservationFindingItem";
			// 
			// mNonConformanceItem
			// 
			this.mNonConformanceItem.Caption = "Non-Conformance Finding";
			this.mCommandManager.SetCommand(this.mNonConformanceItem, this.UseNCModuleCommand);
			this.mNonConformanceItem.Id = 14;
			this.mNonConformanceItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mNCStandardFormItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mFromWizardItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mFromTemplateItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mAssociateExistingNCItem)});
			this.mNonConformanceItem.Name = "mNonConformanceItem";
			// 
			// mNCStandardFormItem
			// 
			this.mNCStandardFormItem.Caption = "Use &Standard Form";
			this.mCommandManager.SetCommand(this.mNCStandardFormItem, this.AddNCFindingStandardCommand);
			this.mNCStandardFormItem.Hint = "Raise non-Conformance using standard form";
			this.mNCStandardFormItem.Id = 15;
			this.mNCStandardFormItem.Name = "mNCStandardFormItem";
			// 
			// mFromWizardItem
			// 
			this.mFromWizardItem.Caption = "From &Wizard";
			this.mFromWizardItem.Id = 16;
			this.mFromWizardItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mNCWizardListItem)});
			this.mFromWizardItem.Name = "mFromWizardItem";
			// 
			// mNCWizardListItem
			// 
			this.mNCWizardListItem.Caption = "Wizard List";
			this.mCommandManager.SetCommand(this.mNCWizardListItem, this.AddNCFindingFromWizardCommand);
			this.mNCWizardListItem.Id = 17;
			this.mNCWizardListItem.Name = "mNCWizardListItem";
			// 
			// mFromTemplateItem
			// 
			this.mFromTemplateItem.Caption = "From &Template";
			this.mFromTemplateItem.Id = 19;
			this.mFromTemplateItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mNCTemplateListItem)});
			this.mFromTemplateItem.Name = "mFromTemplateItem";
			// 
			// mNCTemplateListItem
			// 
			this.mNCTemplateListItem.Caption = "Template List";
			this.mCommandManager.SetCommand(this.mNCTemplateListItem, this.AddNCFindingFromTemplateCommand);
			this.mNCTemplateListItem.Id = 18;
			this.mNCTemplateListItem.Name = "mNCTemplateListItem";
			// 
			// mAssociateExistingNCItem
			// 
			this.mAssociateExistingNCItem.Caption = "Associate Existing Non-Conformance";
			this.mCommandManager.SetCommand(this.mAssociateExistingNCItem, this.AssociateExistingNCCommand);
			this.mAssociateExistingNCItem.Hint = "Associate an existing non-Conformance";
			this.mAssociateExistingNCItem.Id = 20;
			this.mAssociateExistingNCItem.Name = "mAssociateExistingNCItem";
			// 
			// mAddTeamMemberItem
			// 
			this.mAddTeamMemberItem.Caption = "&Team Member";
			this.mCommandManager.SetCommand(this.mAddTeamMemberItem, this.AddTeamMember);
			this.mAddTeamMemberItem.Id = 10;
			this.mAddTeamMemberItem.Name = "mAddTeamMemberItem";
			// 
			// mAddAttachmentItem
			// 
			this.mAddAttachmentItem.Caption = "A&ttachment";
			this.mCommandManager.SetCommand(this.mAddAttachmentItem, this.AddAttachmentCommand);
			this.mAddAttachmentItem.Id = 21;
			this.mAddAttachmentItem.Name = "mAddAttachmentItem";
			// 
			// mStageDockControl
			// 
			this.mStageDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mStageDockControl.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.mStageDockControl.Appearance.Options.UseBackColor = true;
			this.mStageDockControl.AutoSizeInLayoutControl = true;
			this.mStageDockControl.Location = new System.Drawing.Point(684, 3);
			this.mStageDockControl.Name = "mStageDockControl";
			this.mStageDockControl.Size = new System.Drawing.Size(30, 103);
			this.mStageDockControl.Text = "standaloneBarDockControl1";
			// 
			// mAddChildItem
			// 
			this.mAddChildItem.Caption = "&Add";
			this.mAddChildItem.Hint = "Add";
			this.mAddChildItem.Id = 3;
			this.mAddChildItem.ImageIndex = 3;
			this.mAddChildItem.Name = "mAddChildItem";
			// 
			// mEditStageTypeItem
			// 
			this.mEditStageTypeItem.Caption = "&Edit Stage Type";
			this.mCommandManager.SetCommand(this.mEditStageTypeItem, this.EditStageCommand);
			this.mEditStageTypeItem.Hint = "Edit Stage Type";
			this.mEditStageTypeItem.Id = 11;
			this.mEditStageTypeItem.ImageIndex = 4;
			this.mEditStageTypeItem.Name = "mEditStageTypeItem";
			// 
			// mViewWorkflowOrderItem
			// 
			this.mViewWorkflowOrderItem.Caption = "&View Workflow Order";
			this.mViewWorkflowOrderItem.Hint = "View/Edit Workflow Order";
			this.mViewWorkflowOrderItem.Id = 12;
			this.mViewWorkflowOrderItem.Name = "mViewWorkflowOrderItem";
			// 
			// mAddSubMenu
			// 
			this.mAddSubMenu.Caption = "&Add";
			this.mAddSubMenu.Id = 13;
			this.mAddSubMenu.ImageIndex = 3;
			this.mAddSubMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddActionItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddObservationFindingItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mNonConformanceItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddTeamMemberItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddAttachmentItem)});
			this.mAddSubMenu.Name = "mAddSubMenu";
			// 
			// mCommandManager
			// 
			this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
				this.CloseStage,
				this.ReopenStage,
				this.DeleteStage,
				this.AddAction,
				this.AddObservationFinding,
				this.AddTeamMember,
				this.EditStageCommand,
				this.AddNCFindingStandardCommand,
				this.AddNCFindingFromTemplateCommand,
				this.AddNCFindingFromWizardCommand,
				this.AssociateExistingNCCommand,
				this.UseNCModuleCommand,
				this.AddAttachmentCommand});
			// 
			// CloseStage
			// 
			this.CloseStage.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewCloseStage;
			this.CloseStage.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.CloseStage.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// ReopenStage
			// 
			this.ReopenStage.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewReopenStage;
			this.ReopenStage.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.ReopenStage.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// DeleteStage
			// 
			this.DeleteStage.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewDeleteStage;
			this.DeleteStage.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.DeleteStage.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// AddAction
			// 
			this.AddAction.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewAddAction;
			this.AddAction.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.AddAction.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// AddObservationFinding
			// 
			this.AddObservationFinding.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewAddObservationFinding;
			this.AddObservationFinding.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.AddObservationFinding.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// UseNCModuleCommand
			// 
			this.UseNCModuleCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewUseNonConformanceModule;
			this.UseNCModuleCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// AddNCFindingStandardCommand
			// 
			this.AddNCFindingStandardCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewAddNonConformanceFindingStandard;
			this.AddNCFindingStandardCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.AddNCFindingStandardCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// AddNCFindingFromWizardCommand
			// 
			this.AddNCFindingFromWizardCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewAddNonConformanceFindingFromWizard;
			this.AddNCFindingFromWizardCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.AddNCFindingFromWizardCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// AddNCFindingFromTemplateCommand
			// 
			this.AddNCFindingFromTemplateCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewAddNonConformanceFindingFromTemplate;
			this.AddNCFindingFromTemplateCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.AddNCFindingFromTemplateCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// AssociateExistingNCCommand
			// 
			this.AssociateExistingNCCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewAssociateExistingNonConformance;
			this.AssociateExistingNCCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.AssociateExistingNCCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// AddTeamMember
			// 
			this.AddTeamMember.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewAddTeamMember;
			this.AddTeamMember.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.AddTeamMember.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// AddAttachmentCommand
			// 
			this.AddAttachmentCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewAddAttachment;
			this.AddAttachmentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.AddAttachmentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// EditStageCommand
			// 
			this.EditStageCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.OccurrenceIncidentStageViewEditStage;
			this.EditStageCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.EditStageCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// mErrorProvider
			// 
			this.mErrorProvider.ContainerControl = this;
			// 
			// mLabelCustomiser
			// 
			this.mLabelCustomiser.CustomisationData = null;
			// 
			// mStagePopupMenu
			// 
			this.mStagePopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddSubMenu),
				new DevExpress.XtraBars.LinkPersistInfo(this.mEditStageTypeItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mCloseStageItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mReOpenStageItem),
				new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteStageItem)});
			this.mStagePopupMenu.Manager = this.mBarManager;
			this.mStagePopupMenu.Name = "mStagePopupMenu";
			// 
			// IncidentStageView
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mStageDockControl);
			this.Controls.Add(this.mLayoutPanel);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "IncidentStageView";
			this.Size = new System.Drawing.Size(718, 275);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.IncidentStageView_MouseDown);
			((System.ComponentModel.ISupportInitialize)(this.mActionsBS)).EndInit();
			this.mLayoutPanel.ResumeLayout(false);
			this.mLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mCompletedByEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDescriptionEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTargetDateEdit.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTargetDateEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mClosedDateEdit.Properties.VistaTimeProperties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mClosedDateEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mAddChildItemsPopupMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mStagePopupMenu)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private OblaVo.Bacchus.Common.Windows.Controls.FlickerReducedTableLayoutPanel mLayoutPanel;
		private System.Windows.Forms.Label mOwnerLabel;
		private DevExpress.XtraEditors.LookUpEdit mOwnerEdit;
		private System.Windows.Forms.Label mCompletedByLabel;
		private DevExpress.XtraEditors.LookUpEdit mCompletedByEdit;
		private System.Windows.Forms.Label mClosedDateLabel;
		private System.Windows.Forms.Label mTargetDateLabel;
		private System.Windows.Forms.Label mDescriptionLabel;
		private DevExpress.XtraEditors.MemoEdit mDescriptionEdit;
		private OblaVo.XtraControls.DateTimeEdit mTargetDateEdit;
		private OblaVo.XtraControls.DateTimeEdit mClosedDateEdit;
		private System.Windows.Forms.ImageList mStatusImages;
		private DevExpress.XtraBars.BarManager mBarManager;
		private DevExpress.XtraBars.BarButtonItem mCloseStageItem;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem mReOpenStageItem;
		private DevExpress.XtraBars.BarButtonItem mDeleteStageItem;
		private System.Windows.Forms.ImageList mImages;
		private System.Windows.Forms.BindingSource mActionsBS;
		private DevExpress.XtraBars.Bar mStageToolbar;
		private DevExpress.XtraBars.StandaloneBarDockControl mStageDockControl;
		private DevExpress.XtraBars.BarButtonItem mAddChildItem;
		private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command CloseStage;
		private OblaVo.Bacchus.CommandsCore.Command ReopenStage;
		private OblaVo.Bacchus.CommandsCore.Command DeleteStage;
		private System.Windows.Forms.ErrorProvider mErrorProvider;
		private OblaVo.Bacchus.Common.Customisation.LabelCustomiser mLabelCustomiser;
		private OblaVo.Bacchus.CommandsCore.Command AddAction;
		private OblaVo.Bacchus.CommandsCore.Command AddObservationFinding;
		private OblaVo.Bacchus.CommandsCore.Command AddTeamMember;
		private DevExpress.XtraBars.BarButtonItem mAddItem;
		private DevExpress.XtraBars.PopupMenu mAddChildItemsPopupMenu;
		private DevExpress.XtraBars.BarButtonItem mAddActionItem;
		private DevExpress.XtraBars.BarButtonItem mAddObservationFindingItem;
		private DevExpress.XtraBars.BarButtonItem mAddTeamMemberItem;
		private DevExpress.XtraBars.BarButtonItem mEditStageTypeItem;
		private DevExpress.XtraBars.BarButtonItem mViewWorkflowOrderItem;
		private DevExpress.XtraBars.PopupMenu mStagePopupMenu;
		private OblaVo.Bacchus.CommandsCore.Command EditStageCommand;
		private DevExpress.XtraBars.BarSubItem mAddSubMenu;
		private DevExpress.XtraBars.BarSubItem mNonConformanceItem;
		private DevExpress.XtraBars.BarButtonItem mNCStandardFormItem;
		private DevExpress.XtraBars.BarSubItem mFromWizardItem;
		private DevExpress.XtraBars.BarListItem mNCWizardListItem;
		private DevExpress.XtraBars.BarSubItem mFromTemplateItem;
		private DevExpress.XtraBars.BarListItem mNCTemplateListItem;
		private DevExpress.XtraBars.BarButtonItem mAssociateExistingNCItem;
		private OblaVo.Bacchus.CommandsCore.Command AddNCFindingStandardCommand;
		private OblaVo.Bacchus.CommandsCore.Command AddNCFindingFromTemplateCommand;
		private OblaVo.Bacchus.CommandsCore.Command AddNCFindingFromWizardCommand;
		private OblaVo.Bacchus.CommandsCore.Command AssociateExistingNCCommand;
		private OblaVo.Bacchus.CommandsCore.Command UseNCModuleCommand;
		private OblaVo.Bacchus.CommandsCore.Command AddAttachmentCommand;
		private DevExpress.XtraBars.BarButtonItem mAddAttachmentItem;
	}
}
