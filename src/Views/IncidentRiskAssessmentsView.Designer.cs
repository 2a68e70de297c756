namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	partial class IncidentRiskAssessmentsView
	{
		private System.ComponentModel.IContainer components;

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentRiskAssessmentsView));
			this.mToolbarImages = new System.Windows.Forms.ImageList(this.components);
			this.mAssessmentsGrid = new DevExpress.XtraGrid.GridControl();
			this.mAssessmentsBS = new System.Windows.Forms.BindingSource(this.components);
			this.mAssessmentsView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mPerformedDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mMatrixColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mResultColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mActionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
			this.mToolbar = new DevExpress.XtraBars.Bar();
			this.mAddRiskAssessmentItem = new DevExpress.XtraBars.BarButtonItem();
			this.mEditRiskAssessmentItem = new DevExpress.XtraBars.BarButtonItem();
			this.mDeleteRiskAssessmentItem = new DevExpress.XtraBars.BarButtonItem();
			this.mDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mEditAssociatedFindingEdit = new DevExpress.XtraBars.BarButtonItem();
			this.mFindingsTooltipController = new DevExpress.Utils.ToolTipController(this.components);
			this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
			this.EditAssessment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.DeleteRiskAssessment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.GotoFindingCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.AddAssessment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.mIncidentCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
			this.mDevExpressGridColumnLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser(this.components);
			this.mRiskAssessmentGridPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mAssessmentsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mAssessmentsBS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mAssessmentsView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentGridPopupMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// mToolbarImages
			// 
			this.mToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mToolbarImages.ImageStream")));
			this.mToolbarImages.TransparentColor = System.Drawing.Color.Magenta;
			this.mToolbarImages.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
			this.mToolbarImages.Images.SetKeyName(1, "ICI-C-025 Edit Action.bmp");
			this.mToolbarImages.Images.SetKeyName(2, "ICI-C-018 Delete Action.bmp");
			this.mToolbarImages.Images.SetKeyName(3, "ICA-I-028 Findings Indicator.bmp");
			// 
			// mAssessmentsGrid
			// 
			this.mAssessmentsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.mAssessmentsGrid.DataSource = this.mAssessmentsBS;
			this.mAssessmentsGrid.Location = new System.Drawing.Point(23, 21);
			this.mAssessmentsGrid.MainView = this.mAssessmentsView;
			this.mAssessmentsGrid.MenuManager = this.mBarManager;
			this.mAssessmentsGrid.Name = "mAssessmentsGrid";
			this.mAssessmentsGrid.Size = new System.Drawing.Size(687, 199);
			this.mAssessmentsGrid.TabIndex = 1;
			this.mAssessmentsGrid.ToolTipController = this.mFindingsTooltipController;
			this.mAssessmentsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.mAssessmentsView});
			// 
			// mAssessmentsView
			// 
			this.mAssessmentsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.mPerformedDateColumn,
			this.mTitleColumn,
			this.mMatrixColumn,
			this.mResultColumn,
			this.mActionColumn});
			this.mAssessmentsView.GridControl = this.mAssessmentsGrid;
			this.mAssessmentsView.Name = "mAssessmentsView";
			this.mAssessmentsView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mTitleColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.mAssessmentsView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mAssessmentsView_SelectionChanged);
			this.mAssessmentsView.DoubleClick += new System.EventHandler(this.mAssessmentsGridView_DoubleClick);
			this.mAssessmentsView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.mAssessmentsView_CustomDrawCell);
			this.mAssessmentsView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mAssessmentsView_ShowGridMenu);
			// 
			// mPerformedDateColumn
			// 
			this.mPerformedDateColumn.Caption = "Performed Date";
			this.mPerformedDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.mPerformedDateColumn.FieldName = "PerformedDateTime";
			this.mPerformedDateColumn.Name = "mPerformedDateColumn";
			this.mPerformedDateColumn.Visible = true;
			this.mPerformedDateColumn.VisibleIndex = 3;
			this.mPerformedDateColumn.Width = 100;
			// 
			// mTitleColumn
			// 
			this.mTitleColumn.Caption = "Title";
			this.mTitleColumn.FieldName = "Title";
			this.mTitleColumn.Name = "mTitleColumn";
			this.mTitleColumn.Visible = true;
			this.mTitleColumn.VisibleIndex = 0;
			this.mTitleColumn.Width = 134;
			// 
			// mMatrixColumn
			// 
			this.mMatrixColumn.Caption = "Matrix";
			this.mMatrixColumn.FieldName = "MatrixUsed";
			this.mMatrixColumn.Name = "mMatrixColumn";
			this.mMatrixColumn.Visible = true;
			this.mMatrixColumn.VisibleIndex = 1;
			this.mMatrixColumn.Width = 123;
			// 
			// mResultColumn
			// 
			this.mResultColumn.Caption = "Result";
			this.mResultColumn.FieldName = "RiskValue";
			this.mResultColumn.Name = "mResultColumn";
			this.mResultColumn.Visible = true;
			this.mResultColumn.VisibleIndex = 2;
			this.mResultColumn.Width = 136;
			// 
			// mActionColumn
			// 
			this.mActionColumn.Caption = "Action";
			this.mActionColumn.FieldName = "DefaultActionName";
			this.mActionColumn.Name = "mActionColumn";
			this.mActionColumn.Visible = true;
			this.mActionColumn.VisibleIndex = 4;
			this.mActionColumn.Width = 141;
			// 
			// mBarManager
			// 
			this.mBarManager.AllowCustomization = false;
			this.mBarManager.AllowMoveBarOnToolbar = false;
			this.mBarManager.AllowQuickCustomization = false;
			this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.mToolbar});
			this.mBarManager.DockControls.Add(this.barDockControlTop);
			this.mBarManager.DockControls.Add(this.barDockControlBottom);
			this.mBarManager.DockControls.Add(this.barDockControlLeft);
			this.mBarManager.DockControls.Add(this.barDockControlRight);
			this.mBarManager.DockControls.Add(this.mDockControl);
			this.mBarManager.Form = this;
			this.mBarManager.Images = this.mToolbarImages;
			this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.mAddRiskAssessmentItem,
			this.mEditRiskAssessmentItem,
			this.mDeleteRiskAssessmentItem,
			this.mEditAssociatedFindingEdit});
			this.mBarManager.MaxItemId = 4;
			// 
			// mToolbar
			// 
			this.mToolbar.BarName = "Tools";
			this.mToolbar.DockCol = 0;
			this.mToolbar.DockRow = 0;
			this.mToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.mToolbar.FloatLocation = new System.Drawing.Point(803, 225);
			this.mToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mAddRiskAssessmentItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.mEditRiskAssessmentItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteRiskAssessmentItem)});
			this.mToolbar.OptionsBar.AllowQuickCustomization = false;
			this.mToolbar.OptionsBar.DrawDragBorder = false;
			this.mToolbar.StandaloneBarDockControl = this.mDockControl;
			this.mToolbar.Text = "Tools";
			// 
			// mAddRiskAssessmentItem
			// 
			this.mAddRiskAssessmentItem.Caption = "Add Risk Assessment";
			this.mIncidentCommandManager.SetCommand(this.mAddRiskAssessmentItem, this.AddAssessment);
			this.mAddRiskAssessmentItem.Hint = "Add Risk Assessment";
			this.mAddRiskAssessmentItem.Id = 0;
			this.mAddRiskAssessmentItem.ImageIndex = 0;
			this.mAddRiskAssessmentItem.Name = "mAddRiskAssessmentItem";
			// 
			// mEditRiskAssessmentItem
			// 
			this.mEditRiskAssessmentItem.Caption = "Edit...";
			this.mCommandManager.SetCommand(this.mEditRiskAssessmentItem, this.EditAssessment);
			this.mEditRiskAssessmentItem.Hint = "Edit Risk Assessment";
			this.mEditRiskAssessmentItem.Id = 1;
			this.mEditRiskAssessmentItem.ImageIndex = 1;
			this.mEditRiskAssessmentItem.Name = "mEditRiskAssessmentItem";
			// 
			// mDeleteRiskAssessmentItem
			// 
			this.mDeleteRiskAssessmentItem.Caption = "&Delete...";
			this.mCommandManager.SetCommand(this.mDeleteRiskAssessmentItem, this.DeleteRiskAssessment);
			this.mDeleteRiskAssessmentItem.Hint = "Delete Risk Assessment";
			this.mDeleteRiskAssessmentItem.Id = 2;
			this.mDeleteRiskAssessmentItem.ImageIndex = 2;
			this.mDeleteRiskAssessmentItem.Name = "mDeleteRiskAssessmentItem";
			// 
			// mDockControl
			// 
			this.mFindingsTooltipController.SetAllowHtmlText(this.mDockControl, DevExpress.Utils.DefaultBoolean.False);
			this.mDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mDockControl.AutoSizeInLayoutControl = true;
			this.mDockControl.IsVertical = true;
			this.mDockControl.Location = new System.Drawing.Point(716, 21);
			this.mDockControl.Name = "mDockControl";
			this.mDockControl.Size = new System.Drawing.Size(31, 183);
			this.mFindingsTooltipController.SetSuperTip(this.mDockControl, null);
			this.mDockControl.Text = "standaloneBarDockControl1";
			// 
			// barDockControlTop
			// 
			this.mFindingsTooltipController.SetAllowHtmlText(this.barDockControlTop, DevExpress.Utils.DefaultBoolean.False);
			this.mFindingsTooltipController.SetSuperTip(this.barDockControlTop, null);
			// 
			// barDockControlBottom
			// 
			this.mFindingsTooltipController.SetAllowHtmlText(this.barDockControlBottom, DevExpress.Utils.DefaultBoolean.False);
			this.mFindingsTooltipController.SetSuperTip(this.barDockControlBottom, null);
			// 
			// barDockControlLeft
			// 
			this.mFindingsTooltipController.SetAllowHtmlText(this.barDockControlLeft, DevExpress.Utils.DefaultBoolean.False);
			this.mFindingsTooltipController.SetSuperTip(this.barDockControlLeft, null);
			// 
			// barDockControlRight
			// 
			this.mFindingsTooltipController.SetAllowHtmlText(this.barDockControlRight, DevExpress.Utils.DefaultBoolean.False);
			this.mFindingsTooltipController.SetSuperTip(this.barDockControlRight, null);
			// 
			// mEditAssociatedFindingEdit
			// 
			this.mEditAssociatedFindingEdit.Caption = "&Goto Associated Finding";
			this.mCommandManager.SetCommand(this.mEditAssociatedFindingEdit, this.GotoFindingCommand);
			this.mEditAssociatedFindingEdit.Id = 3;
			this.mEditAssociatedFindingEdit.Name = "mEditAssociatedFindingEdit";
			// 
			// mFindingsTooltipController
			// 
			this.mFindingsTooltipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.mFindingsTooltipController_GetActiveObjectInfo);
			// 
			// mCommandManager
			// 
			this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
			this.EditAssessment,
			this.DeleteRiskAssessment,
			this.GotoFindingCommand});
			// 
			// EditAssessment
			// 
			this.EditAssessment.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditOccurrenceIncidentRiskAssessment;
			this.EditAssessment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.EditAssessment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// DeleteRiskAssessment
			// 
			this.DeleteRiskAssessment.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteOccurrenceIncidentRiskAssessment;
			this.DeleteRiskAssessment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.DeleteRiskAssessment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// GotoFindingCommand
			// 
			this.GotoFindingCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.GotoOccurrenceIncidentRiskAssessmentFinding;
			this.GotoFindingCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.GotoFindingCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// AddAssessment
			// 
			this.AddAssessment.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.CreateOccurrenceIncidentRiskAssessment;
			this.AddAssessment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.AddAssessment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// mIncidentCommandManager
			// 
			this.mIncidentCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
			this.AddAssessment});
			// 
			// mDevExpressGridColumnLabelCustomiser
			// 
			this.mDevExpressGridColumnLabelCustomiser.CustomisationData = null;
			// 
			// mRiskAssessmentGridPopupMenu
			// 
			this.mRiskAssessmentGridPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mEditAssociatedFindingEdit),
			new DevExpress.XtraBars.LinkPersistInfo(this.mEditRiskAssessmentItem, true),
			new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteRiskAssessmentItem, true)});
			this.mRiskAssessmentGridPopupMenu.Manager = this.mBarManager;
			this.mRiskAssessmentGridPopupMenu.Name = "mRiskAssessmentGridPopupMenu";
			// 
			// IncidentRiskAssessmentsView
			// 
			this.mFindingsTooltipController.SetAllowHtmlText(this, DevExpress.Utils.DefaultBoolean.False);
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mDockControl);
			this.Controls.Add(this.mAssessmentsGrid);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "IncidentRiskAssessmentsView";
			this.Size = new System.Drawing.Size(747, 240);
			this.mFindingsTooltipController.SetSuperTip(this, null);
			((System.ComponentModel.ISupportInitialize)(this.mAssessmentsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mAssessmentsBS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mAssessmentsView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentGridPopupMenu)).EndInit();
			this.ResumeLayout(false);
		}

		private DevExpress.XtraGrid.GridControl mAssessmentsGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView mAssessmentsView;
		private System.Windows.Forms.ImageList mToolbarImages;
		private DevExpress.XtraGrid.Columns.GridColumn mPerformedDateColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mMatrixColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mResultColumn;
		private System.Windows.Forms.BindingSource mAssessmentsBS;
		private DevExpress.XtraBars.StandaloneBarDockControl mDockControl;
		private DevExpress.XtraBars.BarManager mBarManager;
		private DevExpress.XtraBars.Bar mToolbar;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarButtonItem mAddRiskAssessmentItem;
		private DevExpress.XtraBars.BarButtonItem mEditRiskAssessmentItem;
		private DevExpress.XtraBars.BarButtonItem mDeleteRiskAssessmentItem;
		private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command AddAssessment;
		private OblaVo.Bacchus.CommandsCore.Command EditAssessment;
		private OblaVo.Bacchus.CommandsCore.Command DeleteRiskAssessment;
		private OblaVo.Bacchus.CommandsCore.CommandManager mIncidentCommandManager;
		private OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser mDevExpressGridColumnLabelCustomiser;
		private DevExpress.XtraGrid.Columns.GridColumn mTitleColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mActionColumn;
		private DevExpress.Utils.ToolTipController mFindingsTooltipController;
		private DevExpress.XtraBars.PopupMenu mRiskAssessmentGridPopupMenu;
		private DevExpress.XtraBars.BarButtonItem mEditAssociatedFindingEdit;
		private OblaVo.Bacchus.CommandsCore.Command GotoFindingCommand;
	}
}
