namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    partial class FormManagementView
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

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mArchiveButton = new DevExpress.XtraEditors.SimpleButton();
            this.mTypesButton = new DevExpress.XtraEditors.SimpleButton();
            this.mNewSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mFormListGrid = new DevExpress.XtraGrid.GridControl();
            this.mFormView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mFormNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mEditSimpleButton = new DevExpress.XtraEditors.SimpleButton();
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.ArchiveCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditFormProperties = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddNewFormCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditFormCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.NewBasedOn = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ReInstateCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mDeleteButton = new DevExpress.XtraEditors.SimpleButton();
            this.mNewBasedOnMenu = new DevExpress.XtraBars.BarButtonItem();
            this.mEditMenu = new DevExpress.XtraBars.BarButtonItem();
            this.mArchiveMenu = new DevExpress.XtraBars.BarButtonItem();
            this.mReInstateMenu = new DevExpress.XtraBars.BarButtonItem();
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mGridPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mFormListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFormView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // mArchiveButton
            // 
            this.mArchiveButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCommandManager.SetCommand(this.mArchiveButton, this.ArchiveCommand);
            this.mArchiveButton.Location = new System.Drawing.Point(246, 397);
            this.mArchiveButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.mArchiveButton.LookAndFeel.UseWindowsXPTheme = true;
            this.mArchiveButton.Name = "mArchiveButton";
            this.mArchiveButton.Size = new System.Drawing.Size(75, 23);
            this.mArchiveButton.TabIndex = 7;
            this.mArchiveButton.Text = "&Archive...";
            // 
            // mTypesButton
            // 
            this.mTypesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCommandManager.SetCommand(this.mTypesButton, this.EditFormProperties);
            this.mTypesButton.Location = new System.Drawing.Point(165, 397);
            this.mTypesButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.mTypesButton.Name = "mTypesButton";
            this.mTypesButton.Size = new System.Drawing.Size(75, 23);
            this.mTypesButton.TabIndex = 8;
            this.mTypesButton.Text = "&Properties...";
            // 
            // mNewSimpleButton
            // 
            this.mNewSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCommandManager.SetCommand(this.mNewSimpleButton, this.AddNewFormCommand);
            this.mNewSimpleButton.Location = new System.Drawing.Point(3, 397);
            this.mNewSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.mNewSimpleButton.LookAndFeel.UseWindowsXPTheme = true;
            this.mNewSimpleButton.Name = "mNewSimpleButton";
            this.mNewSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.mNewSimpleButton.TabIndex = 4;
            this.mNewSimpleButton.Text = "&New...";
            // 
            // mFormListGrid
            // 
            this.mFormListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mFormListGrid.Location = new System.Drawing.Point(0, 3);
            this.mFormListGrid.MainView = this.mFormView;
            this.mFormListGrid.Name = "mFormListGrid";
            this.mFormListGrid.Size = new System.Drawing.Size(537, 388);
            this.mFormListGrid.TabIndex = 5;
            this.mFormListGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mFormView});
            // 
            // mFormView
            // 
            this.mFormView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mFormNameColumn,
            this.mDescriptionColumn});
            this.mFormView.GridControl = this.mFormListGrid;
            this.mFormView.Name = "mFormView";
            this.mFormView.OptionsBehavior.Editable = false;
            this.mFormView.OptionsView.ShowIndicator = false;
            this.mFormView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mFormNameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mFormView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mFormView_SelectionChanged);
            this.mFormView.DoubleClick += new System.EventHandler(this.mFormView_DoubleClick);
            this.mFormView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mFormView_ShowGridMenu);
            // 
            // mFormNameColumn
            // 
            this.mFormNameColumn.Caption = "Form Name";
            this.mFormNameColumn.FieldName = "FormName";
            this.mFormNameColumn.Name = "mFormNameColumn";
            this.mFormNameColumn.Visible = true;
            this.mFormNameColumn.VisibleIndex = 0;
            // 
            // mDescriptionColumn
            // 
            this.mDescriptionColumn.Caption = "Form Description";
            this.mDescriptionColumn.FieldName = "Description";
            this.mDescriptionColumn.Name = "mDescriptionColumn";
            this.mDescriptionColumn.Visible = true;
            this.mDescriptionColumn.VisibleIndex = 1;
            // 
            // mEditSimpleButton
            // 
            this.mEditSimpleButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCommandManager.SetCommand(this.mEditSimpleButton, this.EditFormCommand);
            this.mEditSimpleButton.Location = new System.Drawing.Point(84, 397);
            this.mEditSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.mEditSimpleButton.LookAndFeel.UseWindowsXPTheme = true;
            this.mEditSimpleButton.Name = "mEditSimpleButton";
            this.mEditSimpleButton.Size = new System.Drawing.Size(75, 23);
            this.mEditSimpleButton.TabIndex = 6;
            this.mEditSimpleButton.Text = "&Edit...";
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.AddNewFormCommand,
            this.EditFormCommand,
            this.EditFormProperties,
            this.ArchiveCommand,
            this.DeleteCommand,
            this.NewBasedOn,
            this.ReInstateCommand});
            // 
            // ArchiveCommand
            // 
            this.ArchiveCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ArchiveForm;
            this.ArchiveCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ArchiveCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // EditFormProperties
            // 
            this.EditFormProperties.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditFormProperties;
            this.EditFormProperties.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.EditFormProperties.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AddNewFormCommand
            // 
            this.AddNewFormCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddNewForm;
            this.AddNewFormCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AddNewFormCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // EditFormCommand
            // 
            this.EditFormCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditForm;
            this.EditFormCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.EditFormCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteCommand
            // 
            this.DeleteCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteForm;
            this.DeleteCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // NewBasedOn
            // 
            this.NewBasedOn.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.NewFormBasedOn;
            this.NewBasedOn.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NewBasedOn.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ReInstateCommand
            // 
            this.ReInstateCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ReInstateForm;
            this.ReInstateCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ReInstateCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mDeleteButton
            // 
            this.mDeleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mCommandManager.SetCommand(this.mDeleteButton, this.DeleteCommand);
            this.mDeleteButton.Location = new System.Drawing.Point(327, 397);
            this.mDeleteButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.mDeleteButton.LookAndFeel.UseWindowsXPTheme = true;
            this.mDeleteButton.Name = "mDeleteButton";
            this.mDeleteButton.Size = new System.Drawing.Size(75, 23);
            this.mDeleteButton.TabIndex = 9;
            this.mDeleteButton.Text = "&Delete";
            // 
            // mNewBasedOnMenu
            // 
            this.mNewBasedOnMenu.Caption = "New Based On...";
            this.mCommandManager.SetCommand(this.mNewBasedOnMenu, this.NewBasedOn);
            this.mNewBasedOnMenu.Id = 0;
            this.mNewBasedOnMenu.Name = "mNewBasedOnMenu";
            // 
            // mEditMenu
            // 
            this.mEditMenu.Caption = "Edit";
            this.mCommandManager.SetCommand(this.mEditMenu, this.EditFormCommand);
            this.mEditMenu.Id = 1;
            this.mEditMenu.Name = "mEditMenu";
            // 
            // mArchiveMenu
            // 
            this.mArchiveMenu.Caption = "Archive";
            this.mCommandManager.SetCommand(this.mArchiveMenu, this.ArchiveCommand);
            this.mArchiveMenu.Id = 2;
            this.mArchiveMenu.Name = "mArchiveMenu";
            // 
            // mReInstateMenu
            // 
            this.mReInstateMenu.Caption = "Re-Instate";
            this.mCommandManager.SetCommand(this.mReInstateMenu, this.ReInstateCommand);
            this.mReInstateMenu.Id = 3;
            this.mReInstateMenu.Name = "mReInstateMenu";
            // 
            // mBarManager
            // 
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.Form = this;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mNewBasedOnMenu,
            this.mEditMenu,
            this.mArchiveMenu,
            this.mReInstateMenu});
            this.mBarManager.MaxItemId = 4;
            // 
            // mGridPopupMenu
            // 
            this.mGridPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewBasedOnMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mArchiveMenu, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReInstateMenu)});
            this.mGridPopupMenu.Manager = this.mBarManager;
            this.mGridPopupMenu.Name = "mGridPopupMenu";
            // 
            // FormManagementView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mFormListGrid);
            this.Controls.Add(this.mDeleteButton);
            this.Controls.Add(this.mArchiveButton);
            this.Controls.Add(this.mTypesButton);
            this.Controls.Add(this.mNewSimpleButton);
            this.Controls.Add(this.mEditSimpleButton);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "FormManagementView";
            this.Size = new System.Drawing.Size(537, 431);
            ((System.ComponentModel.ISupportInitialize)(this.mFormListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFormView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mGridPopupMenu)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton mArchiveButton;
        private DevExpress.XtraEditors.SimpleButton mTypesButton;
        private DevExpress.XtraEditors.SimpleButton mNewSimpleButton;
        private DevExpress.XtraGrid.GridControl mFormListGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mFormView;
        private DevExpress.XtraGrid.Columns.GridColumn mFormNameColumn;
        private DevExpress.XtraEditors.SimpleButton mEditSimpleButton;
        private DevExpress.XtraGrid.Columns.GridColumn mDescriptionColumn;
        private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
        private OblaVo.Bacchus.CommandsCore.Command AddNewFormCommand;
        private OblaVo.Bacchus.CommandsCore.Command EditFormCommand;
        private OblaVo.Bacchus.CommandsCore.Command EditFormProperties;
        private OblaVo.Bacchus.CommandsCore.Command ArchiveCommand;
        private OblaVo.Bacchus.CommandsCore.Command DeleteCommand;
        private DevExpress.XtraEditors.SimpleButton mDeleteButton;
        private OblaVo.Bacchus.CommandsCore.Command NewBasedOn;
        private OblaVo.Bacchus.CommandsCore.Command ReInstateCommand;
        private DevExpress.XtraBars.BarManager mBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarButtonItem mNewBasedOnMenu;
        private DevExpress.XtraBars.BarButtonItem mEditMenu;
        private DevExpress.XtraBars.BarButtonItem mArchiveMenu;
        private DevExpress.XtraBars.BarButtonItem mReInstateMenu;
        private DevExpress.XtraBars.PopupMenu mGridPopupMenu;
    }
}
