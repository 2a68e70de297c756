namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    partial class IncidentTemplateStageView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentTemplateStageView));
            this.mStageGridControl = new DevExpress.XtraGrid.GridControl();
            this.mStagesBS = new System.Windows.Forms.BindingSource(this.components);
            this.mStageGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mStageNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStageDetailsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStageOwnerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mOwnerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.mStageTargetDurationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mStageToolbar = new DevExpress.XtraBars.Bar();
            this.mAddStageItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditStageItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteStageItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditWorkflowItem = new DevExpress.XtraBars.BarButtonItem();
            this.mStageDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mImages = new System.Windows.Forms.ImageList(this.components);
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.AddStageCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditStageCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DelateStageCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditWorkflowCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mStageGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStagesBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // mStageGridControl
            // 
            this.mStageGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mStageGridControl.DataSource = this.mStagesBS;
            this.mStageGridControl.EmbeddedNavigator.Name = "";
            this.mStageGridControl.Location = new System.Drawing.Point(3, 3);
            this.mStageGridControl.MainView = this.mStageGridView;
            this.mStageGridControl.Name = "mStageGridControl";
            this.mStageGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mOwnerEdit});
            this.mStageGridControl.Size = new System.Drawing.Size(656, 212);
            this.mStageGridControl.TabIndex = 0;
            this.mStageGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mStageGridView});
            // 
            // mStageGridView
            // 
            this.mStageGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mStageNameColumn,
            this.mStageDetailsColumn,
            this.mStageOwnerColumn,
            this.mStageTargetDurationColumn});
            this.mStageGridView.GridControl = this.mStageGridControl;
            this.mStageGridView.Name = "mStageGridView";
            this.mStageGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mStageNameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mStageGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mStageGridView_SelectionChanged);
            this.mStageGridView.DoubleClick += new System.EventHandler(this.mStageGridView_DoubleClick);
            this.mStageGridView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.mStageGridView_CustomColumnDisplayText);
            this.mStageGridView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.mStageGridView_CustomColumnSort);
            // 
            // mStageNameColumn
            // 
            this.mStageNameColumn.Caption = "Name";
            this.mStageNameColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
            this.mStageNameColumn.FieldName = "StageTypeName";
            this.mStageNameColumn.Name = "mStageNameColumn";
            this.mStageNameColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
            this.mStageNameColumn.Visible = true;
            this.mStageNameColumn.VisibleIndex = 0;
            // 
            // mStageDetailsColumn
            // 
            this.mStageDetailsColumn.Caption = "Details";
            this.mStageDetailsColumn.FieldName = "Description";
            this.mStageDetailsColumn.Name = "mStageDetailsColumn";
            this.mStageDetailsColumn.Visible = true;
            this.mStageDetailsColumn.VisibleIndex = 1;
            // 
            // mStageOwnerColumn
            // 
            this.mStageOwnerColumn.Caption = "Owner";
            this.mStageOwnerColumn.ColumnEdit = this.mOwnerEdit;
            this.mStageOwnerColumn.FieldName = "OwnerPersonID";
            this.mStageOwnerColumn.Name = "mStageOwnerColumn";
            this.mStageOwnerColumn.Visible = true;
            this.mStageOwnerColumn.VisibleIndex = 2;
            // 
            // mOwnerEdit
            // 
            this.mOwnerEdit.AutoHeight = false;
            this.mOwnerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mOwnerEdit.Name = "mOwnerEdit";
            this.mOwnerEdit.NullText = "";
            this.mOwnerEdit.ReadOnly = true;
            // 
            // mStageTargetDurationColumn
            // 
            this.mStageTargetDurationColumn.Caption = "Target";
            this.mStageTargetDurationColumn.FieldName = "TargetDateDuration";
            this.mStageTargetDurationColumn.Name = "mStageTargetDurationColumn";
            this.mStageTargetDurationColumn.Visible = true;
            this.mStageTargetDurationColumn.VisibleIndex = 3;
            // 
            // mBarManager
            // 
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
            this.mAddStageItem,
            this.mEditStageItem,
            this.mDeleteStageItem,
            this.mEditWorkflowItem});
            this.mBarManager.MainMenu = this.mStageToolbar;
            this.mBarManager.MaxItemId = 4;
            // 
            // mStageToolbar
            // 
            this.mStageToolbar.BarName = "Main menu";
            this.mStageToolbar.DockCol = 0;
            this.mStageToolbar.DockRow = 0;
            this.mStageToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.mStageToolbar.FloatLocation = new System.Drawing.Point(-636, 211);
            this.mStageToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddStageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditStageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteStageItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditWorkflowItem)});
            this.mStageToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mStageToolbar.OptionsBar.DisableCustomization = true;
            this.mStageToolbar.OptionsBar.DrawDragBorder = false;
            this.mStageToolbar.OptionsBar.MultiLine = true;
            this.mStageToolbar.StandaloneBarDockControl = this.mStageDockControl;
            this.mStageToolbar.Text = "Main menu";
            // 
            // mAddStageItem
            // 
            this.mAddStageItem.Caption = "&Add Stage";
            this.mCommandManager.SetCommand(this.mAddStageItem, this.AddStageCommand);
            this.mAddStageItem.Hint = "Add new stage";
            this.mAddStageItem.Id = 0;
            this.mAddStageItem.ImageIndex = 0;
            this.mAddStageItem.Name = "mAddStageItem";
            // 
            // mEditStageItem
            // 
            this.mEditStageItem.Caption = "&Edit Stage";
            this.mCommandManager.SetCommand(this.mEditStageItem, this.EditStageCommand);
            this.mEditStageItem.Hint = "Edit Stage";
            this.mEditStageItem.Id = 1;
            this.mEditStageItem.ImageIndex = 1;
            this.mEditStageItem.Name = "mEditStageItem";
            // 
            // mDeleteStageItem
            // 
            this.mDeleteStageItem.Caption = "&Delete Stage";
            this.mCommandManager.SetCommand(this.mDeleteStageItem, this.DelateStageCommand);
            this.mDeleteStageItem.Hint = "Delete stage(s)";
            this.mDeleteStageItem.Id = 2;
            this.mDeleteStageItem.ImageIndex = 2;
            this.mDeleteStageItem.Name = "mDeleteStageItem";
            // 
            // mEditWorkflowItem
            // 
            this.mEditWorkflowItem.Caption = "&View/Edit Stage Workflow";
            this.mCommandManager.SetCommand(this.mEditWorkflowItem, this.EditWorkflowCommand);
            this.mEditWorkflowItem.Hint = "View/Edit Stage Workflow";
            this.mEditWorkflowItem.Id = 3;
            this.mEditWorkflowItem.ImageIndex = 3;
            this.mEditWorkflowItem.Name = "mEditWorkflowItem";
            // 
            // mStageDockControl
            // 
            this.mStageDockControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.mStageDockControl.Location = new System.Drawing.Point(662, 0);
            this.mStageDockControl.Name = "mStageDockControl";
            this.mStageDockControl.Size = new System.Drawing.Size(30, 218);
            this.mStageDockControl.Text = "standaloneBarDockControl1";
            // 
            // mImages
            // 
            this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
            this.mImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mImages.Images.SetKeyName(0, "ICI-C-011 Add Stage.bmp");
            this.mImages.Images.SetKeyName(1, "ICI-C-026 Edit Stage Type.bmp");
            this.mImages.Images.SetKeyName(2, "ICI-C-014 Delete Stage.bmp");
            this.mImages.Images.SetKeyName(3, "ICI-C-029 Define Incident Workflow.bmp");
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.AddStageCommand,
            this.EditStageCommand,
            this.DelateStageCommand,
            this.EditWorkflowCommand});
            // 
            // AddStageCommand
            // 
            this.AddStageCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddStage;
            this.AddStageCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.AddStageCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // EditStageCommand
            // 
            this.EditStageCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditStage;
            this.EditStageCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.EditStageCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // DelateStageCommand
            // 
            this.DelateStageCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteStage;
            this.DelateStageCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.DelateStageCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // EditWorkflowCommand
            // 
            this.EditWorkflowCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditStageWorkflow;
            this.EditWorkflowCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.EditWorkflowCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // IncidentTemplateStageView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mStageDockControl);
            this.Controls.Add(this.mStageGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "IncidentTemplateStageView";
            this.Size = new System.Drawing.Size(692, 218);
            ((System.ComponentModel.ISupportInitialize)(this.mStageGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStagesBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl mStageGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView mStageGridView;
        private DevExpress.XtraBars.BarManager mBarManager;
        private DevExpress.XtraBars.Bar mStageToolbar;
        private DevExpress.XtraBars.BarButtonItem mEditStageItem;
        private DevExpress.XtraBars.BarButtonItem mDeleteStageItem;
        private DevExpress.XtraBars.StandaloneBarDockControl mStageDockControl;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private System.Windows.Forms.ImageList mImages;
        private DevExpress.XtraBars.BarButtonItem mAddStageItem;
        private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
        private OblaVo.Bacchus.CommandsCore.Command AddStageCommand;
        private OblaVo.Bacchus.CommandsCore.Command EditStageCommand;
        private OblaVo.Bacchus.CommandsCore.Command DelateStageCommand;
        private DevExpress.XtraBars.BarButtonItem mEditWorkflowItem;
        private OblaVo.Bacchus.CommandsCore.Command EditWorkflowCommand;
        private DevExpress.XtraGrid.Columns.GridColumn mStageNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mStageDetailsColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mStageOwnerColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mStageTargetDurationColumn;
        private System.Windows.Forms.BindingSource mStagesBS;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit mOwnerEdit;
    }
}
