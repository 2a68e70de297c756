namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    partial class IncidentActionView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentActionView));
            this.mActionsGrid = new DevExpress.XtraGrid.GridControl();
            this.mActionsBS = new System.Windows.Forms.BindingSource(this.components);
            this.mActionsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mOwnerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDetailsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mResponseDetailsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mTargetDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mClosedDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionsDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mActionsToolbar = new DevExpress.XtraBars.Bar();
            this.mAddActionItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditActionItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCompleteActionBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteActionItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mImages = new System.Windows.Forms.ImageList(this.components);
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.EditAction = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.CompleteAction = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteAction = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddAction = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mStageCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.mDevExpressGridColumnLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser(this.components);
            this.mActionsContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mActionsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsContextMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // mActionsGrid
            // 
            this.mActionsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mActionsGrid.DataSource = this.mActionsBS;
            this.mActionsGrid.EmbeddedNavigator.Name = "";
            this.mActionsGrid.Location = new System.Drawing.Point(3, 3);
            this.mActionsGrid.MainView = this.mActionsView;
            this.mActionsGrid.Name = "mActionsGrid";
            this.mActionsGrid.Size = new System.Drawing.Size(581, 143);
            this.mActionsGrid.TabIndex = 0;
            this.mActionsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mActionsView});
            // 
            // mActionsView
            // 
            this.mActionsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mNumberColumn,
            this.mOwnerColumn,
            this.mDetailsColumn,
            this.mResponseDetailsColumn,
            this.mTargetDateColumn,
            this.mClosedDateColumn});
            this.mActionsView.GridControl = this.mActionsGrid;
            this.mActionsView.Name = "mActionsView";
            this.mActionsView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mNumberColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mActionsView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.ActionsView_SelectionChanged);
            this.mActionsView.DoubleClick += new System.EventHandler(this.mActionsView_DoubleClick);
            this.mActionsView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.mActionsView_CustomColumnDisplayText);
            this.mActionsView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mActionsView_ShowGridMenu);
            // 
            // mNumberColumn
            // 
            this.mNumberColumn.Caption = "Number";
            this.mNumberColumn.FieldName = "ShortNumber";
            this.mNumberColumn.Name = "mNumberColumn";
            this.mNumberColumn.Visible = true;
            this.mNumberColumn.VisibleIndex = 0;
            // 
            // mOwnerColumn
            // 
            this.mOwnerColumn.Caption = "Owner";
            this.mOwnerColumn.FieldName = OwnerColumnFieldName;
            this.mOwnerColumn.Name = "mOwnerColumn";
            this.mOwnerColumn.Visible = true;
            this.mOwnerColumn.VisibleIndex = 1;
            // 
            // mDetailsColumn
            // 
            this.mDetailsColumn.Caption = "Details";
            this.mDetailsColumn.FieldName = "Description";
            this.mDetailsColumn.Name = "mDetailsColumn";
            this.mDetailsColumn.Visible = true;
            this.mDetailsColumn.VisibleIndex = 2;
            // 
            // mResponseDetailsColumn
            // 
            this.mResponseDetailsColumn.Caption = "Response";
            this.mResponseDetailsColumn.FieldName = "ResponseDetails";
            this.mResponseDetailsColumn.Name = "mResponseDetailsColumn";
            this.mResponseDetailsColumn.Visible = true;
            this.mResponseDetailsColumn.VisibleIndex = 3;
            // 
            // mTargetDateColumn
            // 
            this.mTargetDateColumn.Caption = "Target Date";
            this.mTargetDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.mTargetDateColumn.FieldName = "TargetDateTime";
            this.mTargetDateColumn.Name = "mTargetDateColumn";
            this.mTargetDateColumn.Visible = true;
            this.mTargetDateColumn.VisibleIndex = 4;
            // 
            // mClosedDateColumn
            // 
            this.mClosedDateColumn.Caption = "Completed Date";
            this.mClosedDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.mClosedDateColumn.FieldName = "ClosedDateTime";
            this.mClosedDateColumn.Name = "mClosedDateColumn";
            this.mClosedDateColumn.Visible = true;
            this.mClosedDateColumn.VisibleIndex = 5;
            // 
            // mActionsDockControl
            // 
            this.mActionsDockControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.mActionsDockControl.IsVertical = true;
            this.mActionsDockControl.Location = new System.Drawing.Point(590, 0);
            this.mActionsDockControl.Name = "mActionsDockControl";
            this.mActionsDockControl.Size = new System.Drawing.Size(29, 146);
            this.mActionsDockControl.Text = "standaloneBarDockControl1";
            // 
            // mBarManager
            // 
            this.mBarManager.AllowMoveBarOnToolbar = false;
            this.mBarManager.AllowQuickCustomization = false;
            this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mActionsToolbar});
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.DockControls.Add(this.mActionsDockControl);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mImages;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mAddActionItem,
            this.mEditActionItem,
            this.mDeleteActionItem,
            this.mCompleteActionBarButton});
            this.mBarManager.MaxItemId = 4;
            // 
            // mActionsToolbar
            // 
            this.mActionsToolbar.BarName = "Tools";
            this.mActionsToolbar.DockCol = 0;
            this.mActionsToolbar.DockRow = 0;
            this.mActionsToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.mActionsToolbar.FloatLocation = new System.Drawing.Point(798, 208);
            this.mActionsToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddActionItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditActionItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCompleteActionBarButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteActionItem)});
            this.mActionsToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mActionsToolbar.OptionsBar.DrawDragBorder = false;
            this.mActionsToolbar.StandaloneBarDockControl = this.mActionsDockControl;
            this.mActionsToolbar.Text = "Tools";
            // 
            // mAddActionItem
            // 
            this.mAddActionItem.Caption = "&Add Action";
            this.mStageCommandManager.SetCommand(this.mAddActionItem, this.AddAction);
            this.mAddActionItem.Id = 0;
            this.mAddActionItem.ImageIndex = 0;
            this.mAddActionItem.Name = "mAddActionItem";
            // 
            // mEditActionItem
            // 
            this.mEditActionItem.Caption = "&Edit Action";
            this.mCommandManager.SetCommand(this.mEditActionItem, this.EditAction);
            this.mEditActionItem.Hint = "Edit Action";
            this.mEditActionItem.Id = 1;
            this.mEditActionItem.ImageIndex = 1;
            this.mEditActionItem.Name = "mEditActionItem";
            // 
            // mCompleteActionBarButton
            // 
            this.mCompleteActionBarButton.Caption = "&Complete Action";
            this.mCommandManager.SetCommand(this.mCompleteActionBarButton, this.CompleteAction);
            this.mCompleteActionBarButton.Id = 3;
            this.mCompleteActionBarButton.ImageIndex = 3;
            this.mCompleteActionBarButton.Name = "mCompleteActionBarButton";
            // 
            // mDeleteActionItem
            // 
            this.mDeleteActionItem.Caption = "&Delete Action";
            this.mCommandManager.SetCommand(this.mDeleteActionItem, this.DeleteAction);
            this.mDeleteActionItem.Hint = "Delete Action";
            this.mDeleteActionItem.Id = 2;
            this.mDeleteActionItem.ImageIndex = 2;
            this.mDeleteActionItem.Name = "mDeleteActionItem";
            // 
            // mImages
            // 
            this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
            this.mImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mImages.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
            this.mImages.Images.SetKeyName(1, "ICI-C-025 Edit Action.bmp");
            this.mImages.Images.SetKeyName(2, "ICI-C-018 Delete Action.bmp");
            this.mImages.Images.SetKeyName(3, "ICI-C-012 Complete Stage.bmp");
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.AddAction,
            this.EditAction,
            this.DeleteAction,
            this.CompleteAction});
            // 
            // EditAction
            // 
            this.EditAction.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditRelatedAction;
            this.EditAction.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.EditAction.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // CompleteAction
            // 
            this.CompleteAction.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.CompleteRelatedAction;
            this.CompleteAction.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.CompleteAction.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteAction
            // 
            this.DeleteAction.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteRelatedAction;
            this.DeleteAction.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteAction.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AddAction
            // 
            this.AddAction.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddRelatedAction;
            this.AddAction.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AddAction.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mStageCommandManager
            // 
            this.mStageCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.AddAction});
            // 
            // mDevExpressGridColumnLabelCustomiser
            // 
            this.mDevExpressGridColumnLabelCustomiser.CustomisationData = null;
            // 
            // mActionsContextMenu
            // 
            this.mActionsContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditActionItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCompleteActionBarButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteActionItem, true)});
            this.mActionsContextMenu.Manager = this.mBarManager;
            this.mActionsContextMenu.Name = "mActionsContextMenu";
            // 
            // IncidentActionView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.mActionsDockControl);
            this.Controls.Add(this.mActionsGrid);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "IncidentActionView";
            this.Size = new System.Drawing.Size(619, 146);
            ((System.ComponentModel.ISupportInitialize)(this.mActionsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsContextMenu)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl mActionsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mActionsView;
        private DevExpress.XtraBars.StandaloneBarDockControl mActionsDockControl;
        private DevExpress.XtraBars.BarManager mBarManager;
        private DevExpress.XtraBars.Bar mActionsToolbar;
        private DevExpress.XtraBars.BarButtonItem mAddActionItem;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.ImageList mImages;
        private DevExpress.XtraBars.BarButtonItem mEditActionItem;
        private DevExpress.XtraBars.BarButtonItem mDeleteActionItem;
        private System.Windows.Forms.BindingSource mActionsBS;
        private DevExpress.XtraGrid.Columns.GridColumn mNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mOwnerColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mDetailsColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mResponseDetailsColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mTargetDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mClosedDateColumn;
        private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
        private OblaVo.Bacchus.CommandsCore.Command AddAction;
        private OblaVo.Bacchus.CommandsCore.Command EditAction;
        private OblaVo.Bacchus.CommandsCore.Command DeleteAction;
        private OblaVo.Bacchus.CommandsCore.CommandManager mStageCommandManager;
        private OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser mDevExpressGridColumnLabelCustomiser;
        private DevExpress.XtraBars.BarButtonItem mCompleteActionBarButton;
        private OblaVo.Bacchus.CommandsCore.Command CompleteAction;
        private DevExpress.XtraBars.PopupMenu mActionsContextMenu;
    }
}
