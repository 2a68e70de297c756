using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    partial class IncidentTemplateActionView
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentTemplateActionView));
            this.mActionsGrid = new DevExpress.XtraGrid.GridControl();
            this.mActionsBS = new System.Windows.Forms.BindingSource(this.components);
            this.mActionsView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mDetailsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mOwnerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mOwnerEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.mTargetDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mActionToolbar = new DevExpress.XtraBars.Bar();
            this.mAddActionItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEditActionItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteActionItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mImages = new System.Windows.Forms.ImageList(this.components);
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.AddActionCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditActionCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteActionCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mActionsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            this.SuspendLayout();
            // 
            // mActionsGrid
            // 
            this.mActionsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mActionsGrid.DataSource = this.mActionsBS;
            this.mActionsGrid.Location = new System.Drawing.Point(3, 3);
            this.mActionsGrid.MainView = this.mActionsView;
            this.mActionsGrid.Name = "mActionsGrid";
            this.mActionsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mOwnerEdit});
            this.mActionsGrid.Size = new System.Drawing.Size(627, 166);
            this.mActionsGrid.TabIndex = 0;
            this.mActionsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mActionsView});
            // 
            // mActionsView
            // 
            this.mActionsView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mDetailsColumn,
            this.mOwnerColumn,
            this.mTargetDateColumn});
            this.mActionsView.GridControl = this.mActionsGrid;
            this.mActionsView.Name = "mActionsView";
            this.mActionsView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mDetailsColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mActionsView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.ViewSelectionChanged);
            this.mActionsView.DoubleClick += new System.EventHandler(this.mActionsView_DoubleClick);
            this.mActionsView.CustomColumnDisplayText += new DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventHandler(this.mActionsView_CustomColumnDisplayText);
            // 
            // mDetailsColumn
            // 
            this.mDetailsColumn.Caption = "Details";
            this.mDetailsColumn.FieldName = "Description";
            this.mDetailsColumn.Name = "mDetailsColumn";
            this.mDetailsColumn.Visible = true;
            this.mDetailsColumn.VisibleIndex = 0;
            // 
            // mOwnerColumn
            // 
            this.mOwnerColumn.Caption = "Owner";
            this.mOwnerColumn.ColumnEdit = this.mOwnerEdit;
            this.mOwnerColumn.FieldName = "OwnerPersonID";
            this.mOwnerColumn.Name = "mOwnerColumn";
            this.mOwnerColumn.Visible = true;
            this.mOwnerColumn.VisibleIndex = 1;
            // 
            // mOwnerEdit
            // 
            this.mOwnerEdit.AutoHeight = false;
            this.mOwnerEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Delete)});
            this.mOwnerEdit.Name = "mOwnerEdit";
            this.mOwnerEdit.ReadOnly = true;
            // 
            // mTargetDateColumn
            // 
            this.mTargetDateColumn.Caption = "Target";
            this.mTargetDateColumn.FieldName = "TargetDateDuration";
            this.mTargetDateColumn.Name = "mTargetDateColumn";
            this.mTargetDateColumn.Visible = true;
            this.mTargetDateColumn.VisibleIndex = 2;
            // 
            // mActionDockControl
            // 
            this.mActionDockControl.AutoSizeInLayoutControl = true;
            this.mActionDockControl.Dock = System.Windows.Forms.DockStyle.Right;
            this.mActionDockControl.Location = new System.Drawing.Point(639, 0);
            this.mActionDockControl.Name = "mActionDockControl";
            this.mActionDockControl.Size = new System.Drawing.Size(34, 172);
            this.mActionDockControl.Text = "standaloneBarDockControl1";
            // 
            // mBarManager
            // 
            this.mBarManager.AllowCustomization = false;
            this.mBarManager.AllowQuickCustomization = false;
            this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mActionToolbar});
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.DockControls.Add(this.mActionDockControl);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mImages;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mEditActionItem,
            this.mDeleteActionItem,
            this.mAddActionItem});
            this.mBarManager.MainMenu = this.mActionToolbar;
            this.mBarManager.MaxItemId = 3;
            this.mBarManager.ShowShortcutInScreenTips = false;
            // 
            // mActionToolbar
            // 
            this.mActionToolbar.BarName = "Tools";
            this.mActionToolbar.DockCol = 0;
            this.mActionToolbar.DockRow = 0;
            this.mActionToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.mActionToolbar.FloatLocation = new System.Drawing.Point(-497, 236);
            this.mActionToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddActionItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditActionItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteActionItem)});
            this.mActionToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mActionToolbar.OptionsBar.DisableCustomization = true;
            this.mActionToolbar.OptionsBar.DrawDragBorder = false;
            this.mActionToolbar.OptionsBar.MultiLine = true;
            this.mActionToolbar.OptionsBar.UseWholeRow = true;
            this.mActionToolbar.StandaloneBarDockControl = this.mActionDockControl;
            this.mActionToolbar.Text = "Tools";
            // 
            // mAddActionItem
            // 
            this.mAddActionItem.Caption = "&Add Action";
            this.mCommandManager.SetCommand(this.mAddActionItem, this.AddActionCommand);
            this.mAddActionItem.Hint = "Add Action";
            this.mAddActionItem.Id = 2;
            this.mAddActionItem.ImageIndex = 0;
            this.mAddActionItem.Name = "mAddActionItem";
            // 
            // mEditActionItem
            // 
            this.mEditActionItem.Caption = "&Edit Action";
            this.mCommandManager.SetCommand(this.mEditActionItem, this.EditActionCommand);
            this.mEditActionItem.Hint = "Edit Action";
            this.mEditActionItem.Id = 0;
            this.mEditActionItem.ImageIndex = 1;
            this.mEditActionItem.Name = "mEditActionItem";
            // 
            // mDeleteActionItem
            // 
            this.mDeleteActionItem.Caption = "&Delete Action";
            this.mCommandManager.SetCommand(this.mDeleteActionItem, this.DeleteActionCommand);
            this.mDeleteActionItem.Hint = "Delete the selected action(s)";
            this.mDeleteActionItem.Id = 1;
            this.mDeleteActionItem.ImageIndex = 2;
            this.mDeleteActionItem.Name = "mDeleteActionItem";
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.mBarManager;
            this.barDockControlTop.Size = new System.Drawing.Size(673, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 172);
            this.barDockControlBottom.Manager = this.mBarManager;
            this.barDockControlBottom.Size = new System.Drawing.Size(673, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.mBarManager;
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 172);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(673, 0);
            this.barDockControlRight.Manager = this.mBarManager;
            this.barDockControlRight.Size = new System.Drawing.Size(0, 172);
            // 
            // mImages
            // 
            this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
            this.mImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mImages.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
            this.mImages.Images.SetKeyName(1, "ICI-C-025 Edit Action.bmp");
            this.mImages.Images.SetKeyName(2, "ICI-C-018 Delete Action.bmp");
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.EditActionCommand,
            this.DeleteActionCommand,
            this.AddActionCommand});
            // 
            // AddActionCommand
            // 
            this.AddActionCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddAction;
            this.AddActionCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.AddActionCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // EditActionCommand
            // 
            this.EditActionCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditAction;
            this.EditActionCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.EditActionCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // DeleteActionCommand
            // 
            this.DeleteActionCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteAction;
            this.DeleteActionCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.DeleteActionCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // IncidentTemplateActionView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mActionDockControl);
            this.Controls.Add(this.mActionsGrid);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "IncidentTemplateActionView";
            this.Size = new System.Drawing.Size(673, 172);
            ((System.ComponentModel.ISupportInitialize)(this.mActionsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private DevExpress.XtraGrid.GridControl mActionsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mActionsView;
        private DevExpress.XtraGrid.Columns.GridColumn mDetailsColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mOwnerColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit mOwnerEdit;
        private DevExpress.XtraGrid.Columns.GridColumn mTargetDateColumn;
        private DevExpress.XtraBars.StandaloneBarDockControl mActionDockControl;
        private DevExpress.XtraBars.BarManager mBarManager;
        private DevExpress.XtraBars.Bar mActionToolbar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mEditActionItem;
        private DevExpress.XtraBars.BarButtonItem mDeleteActionItem;
        private System.Windows.Forms.ImageList mImages;
        private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
        private OblaVo.Bacchus.CommandsCore.Command EditActionCommand;
        private OblaVo.Bacchus.CommandsCore.Command DeleteActionCommand;
        private System.Windows.Forms.BindingSource mActionsBS;
        private DevExpress.XtraBars.BarButtonItem mAddActionItem;
        private OblaVo.Bacchus.CommandsCore.Command AddActionCommand;
    }
}
