namespace OblaVo.Bacchus.Windows.Occurrences
{
    partial class OccurrenceDetailsForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccurrenceDetailsForm));
            this.mCanvasPanel = new System.Windows.Forms.Panel();
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mFileToobar = new DevExpress.XtraBars.Bar();
            this.mNewOccurrenceToolbarItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mReportTypesMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mReportTypesItem = new DevExpress.XtraBars.BarListItem();
            this.mSaveItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mPrintToolbarItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mPreviewToolbarItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mMainMenu = new DevExpress.XtraBars.Bar();
            this.mFileMenu = new DevExpress.XtraBars.BarSubItem();
            this.mNewOccurrenceMenu = new DevExpress.XtraBars.BarSubItem();
            this.mSaveAndCloseItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mPrintMenuItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mPrintPreviewItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mReportDesignerItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mOccurenceMRUItem = new DevExpress.XtraBars.BarListItem();
            this.mCloseWindowItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mEditMenu = new DevExpress.XtraBars.BarSubItem();
            this.mDeleteItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mActionsMenu = new DevExpress.XtraBars.BarSubItem();
            this.mAcceptOccurrenceItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mCloseOccurrenceItem = new DevExpress.XtraBars.BarSubItem();
            this.mStandardEventsListItem = new DevExpress.XtraBars.BarListItem();
            this.mRejectOccurrenceItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mAddNoteItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mAddAttachmentItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mEditPropertiesItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mWindowMenu = new DevExpress.XtraBars.BarSubItem();
            this.mTileWindowItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mCascadeWindowItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mCloseAllModuleWindowsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCloseOccurrenceDetailsWindows = new DevExpress.XtraBars.BarButtonItem();
            this.mHelpMenu = new DevExpress.XtraBars.BarSubItem();
            this.mHelpItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mContentsItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mAboutItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mStatusBar = new DevExpress.XtraBars.Bar();
            this.mBusinessObjectModifiedItem = new DevExpress.XtraBars.BarStaticItem();
            this.mActionsToolbar = new DevExpress.XtraBars.Bar();
            this.mCloseOccurrenceToolbarItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mStandardEventsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mNavigationToolbar = new DevExpress.XtraBars.Bar();
            this.mNavigateBackItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mNavigateForwardItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mMindGeniusToolbar = new DevExpress.XtraBars.Bar();
            this.barLargeButtonItem1 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barAndDockingController1 = new DevExpress.XtraBars.BarAndDockingController(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mToolbarImages = new System.Windows.Forms.ImageList(this.components);
            this.mClearRejectionItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mLaunchMindGeniusItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mLargeToolbarImages = new System.Windows.Forms.ImageList(this.components);
            this.mAlertPanel = new OblaVo.Bacchus.Common.Windows.Controls.Alerts.AlertPanel();
            this.NewOccurrence = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.SaveCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.SaveAndCloseCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.NavigateForwardCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.NavigateBackCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AcceptCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.RejectCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.CloseCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.CloseUpdateOnlyCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteOccurrenceCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.PrintUI = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.PreviewUI = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DesignUI = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.Print = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.Preview = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.LabelCustomiser(this.components);
            this.AddAttachmentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ShowOccurrencePropertiesCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddNoteCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OpenMRUCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mCaptionTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            this.mHintTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            this.LaunchMindgenius = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReportTypesMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStandardEventsPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).BeginInit();
            this.SuspendLayout();
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.NewOccurrence,
            this.SaveCommand,
            this.SaveAndCloseCommand,
            this.NavigateForwardCommand,
            this.NavigateBackCommand,
            this.AcceptCommand,
            this.RejectCommand,
            this.CloseCommand,
            this.CloseUpdateOnlyCommand,
            this.DeleteOccurrenceCommand,
            this.PrintUI,
            this.PreviewUI,
            this.DesignUI,
            this.Print,
            this.Preview,
            this.AddAttachmentCommand,
            this.ShowOccurrencePropertiesCommand,
            this.AddNoteCommand,
            this.OpenMRUCommand,
            this.LaunchMindgenius});
            // 
            // mCanvasPanel
            // 
            this.mCanvasPanel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.mCanvasPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCanvasPanel.Location = new System.Drawing.Point(0, 82);
            this.mCanvasPanel.Name = "mCanvasPanel";
            this.mCanvasPanel.Size = new System.Drawing.Size(826, 475);
            this.mCanvasPanel.TabIndex = 8;
            // 
            // mBarManager
            // 
            this.mBarManager.AllowCustomization = false;
            this.mBarManager.AllowMoveBarOnToolbar = false;
            this.mBarManager.AllowQuickCustomization = false;
            this.mBarManager.AllowShowToolbarsPopup = false;
            this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mFileToobar,
            this.mMainMenu,
            this.mStatusBar,
            this.mActionsToolbar,
            this.mNavigationToolbar,
            this.mMindGeniusToolbar});
            this.mBarManager.Categories.AddRange(new DevExpress.XtraBars.BarManagerCategory[] {
            new DevExpress.XtraBars.BarManagerCategory("File", new System.Guid("0cc5b521-a5fe-4267-89b8-7311c354d573")),
            new DevExpress.XtraBars.BarManagerCategory("Edit", new System.Guid("5a9d371f-beaf-45a7-9ff3-7409e0dd418d")),
            new DevExpress.XtraBars.BarManagerCategory("View", new System.Guid("9a6640db-4c79-4c7c-8e0b-1ea221f02b03")),
            new DevExpress.XtraBars.BarManagerCategory("Actions", new System.Guid("758886dc-5af3-44ca-a56d-2283c947adfd")),
            new DevExpress.XtraBars.BarManagerCategory("Window", new System.Guid("61c36f23-0677-4b59-ae44-e7bd456db2e1")),
            new DevExpress.XtraBars.BarManagerCategory("Help", new System.Guid("8773fa9a-83f5-4099-83ad-03c3a9d13fe6"))});
            this.mBarManager.Controller = this.barAndDockingController1;
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mToolbarImages;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mFileMenu,
            this.mEditMenu,
            this.mActionsMenu,
            this.mWindowMenu,
            this.mHelpMenu,
            this.mNewOccurrenceMenu,
            this.mSaveItem,
            this.mSaveAndCloseItem,
            this.mPrintMenuItem,
            this.mPrintPreviewItem,
            this.mReportDesignerItem,
            this.mCloseWindowItem,
            this.mNewOccurrenceToolbarItem,
            this.mDeleteItem,
            this.mAcceptOccurrenceItem,
            this.mRejectOccurrenceItem,
            this.mClearRejectionItem,
            this.mAddNoteItem,
            this.mAddAttachmentItem,
            this.mEditPropertiesItem,
            this.mReportTypesItem,
            this.mTileWindowItem,
            this.mCascadeWindowItem,
            this.mCloseAllModuleWindowsItem,
            this.mHelpItem,
            this.mContentsItem,
            this.mAboutItem,
            this.mPrintToolbarItem,
            this.mNavigateBackItem,
            this.mNavigateForwardItem,
            this.mLaunchMindGeniusItem,
            this.mCloseOccurrenceDetailsWindows,
            this.mPreviewToolbarItem,
            this.mOccurenceMRUItem,
            this.mBusinessObjectModifiedItem,
            this.barLargeButtonItem1,
            this.mCloseOccurrenceItem,
            this.mStandardEventsListItem,
            this.mCloseOccurrenceToolbarItem});
            this.mBarManager.LargeImages = this.mLargeToolbarImages;
            this.mBarManager.MainMenu = this.mMainMenu;
            this.mBarManager.MaxItemId = 40;
            this.mBarManager.StatusBar = this.mStatusBar;
            // 
            // mFileToobar
            // 
            this.mFileToobar.BarName = "Tools";
            this.mFileToobar.DockCol = 0;
            this.mFileToobar.DockRow = 1;
            this.mFileToobar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mFileToobar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewOccurrenceToolbarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSaveItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPrintToolbarItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPreviewToolbarItem)});
            this.mFileToobar.OptionsBar.AllowQuickCustomization = false;
            this.mFileToobar.OptionsBar.DisableCustomization = true;
            this.mFileToobar.OptionsBar.DrawDragBorder = false;
            this.mFileToobar.Text = "Tools";
            // 
            // mNewOccurrenceToolbarItem
            // 
            this.mNewOccurrenceToolbarItem.ActAsDropDown = true;
            this.mNewOccurrenceToolbarItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mNewOccurrenceToolbarItem.Caption = "&New";
            this.mNewOccurrenceToolbarItem.CategoryGuid = new System.Guid("0cc5b521-a5fe-4267-89b8-7311c354d573");
            this.mNewOccurrenceToolbarItem.DropDownControl = this.mReportTypesMenu;
            this.mNewOccurrenceToolbarItem.Id = 13;
            this.mNewOccurrenceToolbarItem.ImageIndex = 19;
            this.mNewOccurrenceToolbarItem.LargeImageIndex = 20;
            this.mNewOccurrenceToolbarItem.Name = "mNewOccurrenceToolbarItem";
            this.mNewOccurrenceToolbarItem.ShowCaptionOnBar = false;
            this.mHintTokenCustomiser.SetTokenFormat(this.mNewOccurrenceToolbarItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mNewOccurrenceToolbarItem, null);
            // 
            // mReportTypesMenu
            // 
            this.mReportTypesMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mReportTypesItem)});
            this.mReportTypesMenu.Manager = this.mBarManager;
            this.mReportTypesMenu.Name = "mReportTypesMenu";
            // 
            // mReportTypesItem
            // 
            this.mReportTypesItem.Caption = "Report Types";
            this.mCommandManager.SetCommand(this.mReportTypesItem, this.NewOccurrence);
            this.mReportTypesItem.Id = 21;
            this.mReportTypesItem.Name = "mReportTypesItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mReportTypesItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mReportTypesItem, null);
            // 
            // mSaveItem
            // 
            this.mSaveItem.Caption = "&Save";
            this.mSaveItem.CategoryGuid = new System.Guid("0cc5b521-a5fe-4267-89b8-7311c354d573");
            this.mCommandManager.SetCommand(this.mSaveItem, this.SaveCommand);
            this.mSaveItem.Hint = "Save Record";
            this.mSaveItem.Id = 7;
            this.mSaveItem.ImageIndex = 1;
            this.mSaveItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.S));
            this.mSaveItem.LargeImageIndex = 1;
            this.mSaveItem.Name = "mSaveItem";
            this.mSaveItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSaveItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mSaveItem, null);
            // 
            // mPrintToolbarItem
            // 
            this.mPrintToolbarItem.Caption = "Print";
            this.mCommandManager.SetCommand(this.mPrintToolbarItem, this.Print);
            this.mPrintToolbarItem.Hint = "Print Record";
            this.mPrintToolbarItem.Id = 28;
            this.mPrintToolbarItem.ImageIndex = 2;
            this.mPrintToolbarItem.LargeImageIndex = 2;
            this.mPrintToolbarItem.Name = "mPrintToolbarItem";
            this.mPrintToolbarItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mPrintToolbarItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mPrintToolbarItem, null);
            // 
            // mPreviewToolbarItem
            // 
            this.mPreviewToolbarItem.Caption = "Preview";
            this.mCommandManager.SetCommand(this.mPreviewToolbarItem, this.Preview);
            this.mPreviewToolbarItem.Id = 33;
            this.mPreviewToolbarItem.ImageIndex = 3;
            this.mPreviewToolbarItem.LargeImageIndex = 3;
            this.mPreviewToolbarItem.Name = "mPreviewToolbarItem";
            this.mPreviewToolbarItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mPreviewToolbarItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mPreviewToolbarItem, null);
            // 
            // mMainMenu
            // 
            this.mMainMenu.BarName = "Main menu";
            this.mMainMenu.DockCol = 0;
            this.mMainMenu.DockRow = 0;
            this.mMainMenu.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mMainMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mFileMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mActionsMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mWindowMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpMenu)});
            this.mMainMenu.OptionsBar.AllowQuickCustomization = false;
            this.mMainMenu.OptionsBar.DisableCustomization = true;
            this.mMainMenu.OptionsBar.DrawDragBorder = false;
            this.mMainMenu.OptionsBar.MultiLine = true;
            this.mMainMenu.OptionsBar.UseWholeRow = true;
            this.mMainMenu.Text = "Main menu";
            // 
            // mFileMenu
            // 
            this.mFileMenu.Caption = "&File";
            this.mFileMenu.CategoryGuid = new System.Guid("0cc5b521-a5fe-4267-89b8-7311c354d573");
            this.mFileMenu.Id = 0;
            this.mFileMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewOccurrenceMenu),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSaveItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSaveAndCloseItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPrintMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPrintPreviewItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReportDesignerItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mOccurenceMRUItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseWindowItem, true)});
            this.mFileMenu.Name = "mFileMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mFileMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mFileMenu, null);
            // 
            // mNewOccurrenceMenu
            // 
            this.mNewOccurrenceMenu.Caption = "&New";
            this.mNewOccurrenceMenu.CategoryGuid = new System.Guid("0cc5b521-a5fe-4267-89b8-7311c354d573");
            this.mNewOccurrenceMenu.Id = 6;
            this.mNewOccurrenceMenu.ImageIndex = 19;
            this.mNewOccurrenceMenu.LargeImageIndex = 20;
            this.mNewOccurrenceMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mReportTypesItem)});
            this.mNewOccurrenceMenu.Name = "mNewOccurrenceMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mNewOccurrenceMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mNewOccurrenceMenu, null);
            // 
            // mSaveAndCloseItem
            // 
            this.mSaveAndCloseItem.Caption = "Save and &Close";
            this.mSaveAndCloseItem.CategoryGuid = new System.Guid("0cc5b521-a5fe-4267-89b8-7311c354d573");
            this.mCommandManager.SetCommand(this.mSaveAndCloseItem, this.SaveAndCloseCommand);
            this.mSaveAndCloseItem.Hint = "Save record and Close Form";
            this.mSaveAndCloseItem.Id = 8;
            this.mSaveAndCloseItem.Name = "mSaveAndCloseItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mSaveAndCloseItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mSaveAndCloseItem, null);
            // 
            // mPrintMenuItem
            // 
            this.mPrintMenuItem.Caption = "&Print...";
            this.mPrintMenuItem.CategoryGuid = new System.Guid("0cc5b521-a5fe-4267-89b8-7311c354d573");
            this.mCommandManager.SetCommand(this.mPrintMenuItem, this.PrintUI);
            this.mPrintMenuItem.Hint = "Print the current record";
            this.mPrintMenuItem.Id = 9;
            this.mPrintMenuItem.ImageIndex = 2;
            this.mPrintMenuItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.P));
            this.mPrintMenuItem.Name = "mPrintMenuItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mPrintMenuItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mPrintMenuItem, null);
            // 
            // mPrintPreviewItem
            // 
            this.mPrintPreviewItem.Caption = "Print Pre&view";
            this.mPrintPreviewItem.CategoryGuid = new System.Guid("0cc5b521-a5fe-4267-89b8-7311c354d573");
            this.mCommandManager.SetCommand(this.mPrintPreviewItem, this.PreviewUI);
            this.mPrintPreviewItem.Hint = "Print Preview ";
            this.mPrintPreviewItem.Id = 10;
            this.mPrintPreviewItem.ImageIndex = 3;
            this.mPrintPreviewItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F2));
            this.mPrintPreviewItem.LargeImageIndex = 3;
            this.mPrintPreviewItem.Name = "mPrintPreviewItem";
            this.mPrintPreviewItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mPrintPreviewItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mPrintPreviewItem, null);
            // 
            // mReportDesignerItem
            // 
            this.mReportDesignerItem.Caption = "&Report Designer";
            this.mReportDesignerItem.CategoryGuid = new System.Guid("0cc5b521-a5fe-4267-89b8-7311c354d573");
            this.mCommandManager.SetCommand(this.mReportDesignerItem, this.DesignUI);
            this.mReportDesignerItem.Hint = "Report Designer";
            this.mReportDesignerItem.Id = 11;
            this.mReportDesignerItem.Name = "mReportDesignerItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mReportDesignerItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mReportDesignerItem, null);
            // 
            // mOccurenceMRUItem
            // 
            this.mOccurenceMRUItem.Caption = "Occurrences";
            this.mCommandManager.SetCommand(this.mOccurenceMRUItem, this.OpenMRUCommand);
            this.mOccurenceMRUItem.Id = 34;
            this.mOccurenceMRUItem.Name = "mOccurenceMRUItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mOccurenceMRUItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mOccurenceMRUItem, null);
            // 
            // mCloseWindowItem
            // 
            this.mCloseWindowItem.Caption = "&Close Window";
            this.mCloseWindowItem.CategoryGuid = new System.Guid("0cc5b521-a5fe-4267-89b8-7311c354d573");
            this.mCloseWindowItem.Hint = "Close the window";
            this.mCloseWindowItem.Id = 12;
            this.mCloseWindowItem.ImageIndex = 4;
            this.mCloseWindowItem.LargeImageIndex = 4;
            this.mCloseWindowItem.Name = "mCloseWindowItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCloseWindowItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mCloseWindowItem, null);
            this.mCloseWindowItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCloseWindowItem_ItemClick);
            // 
            // mEditMenu
            // 
            this.mEditMenu.Caption = "&Edit";
            this.mEditMenu.CategoryGuid = new System.Guid("5a9d371f-beaf-45a7-9ff3-7409e0dd418d");
            this.mEditMenu.Id = 1;
            this.mEditMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteItem)});
            this.mEditMenu.Name = "mEditMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mEditMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mEditMenu, null);
            // 
            // mDeleteItem
            // 
            this.mDeleteItem.Caption = "&Delete Record";
            this.mDeleteItem.CategoryGuid = new System.Guid("5a9d371f-beaf-45a7-9ff3-7409e0dd418d");
            this.mCommandManager.SetCommand(this.mDeleteItem, this.DeleteOccurrenceCommand);
            this.mDeleteItem.Id = 14;
            this.mDeleteItem.ImageIndex = 21;
            this.mDeleteItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete));
            this.mDeleteItem.LargeImageIndex = 22;
            this.mDeleteItem.Name = "mDeleteItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mDeleteItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mDeleteItem, null);
            // 
            // mActionsMenu
            // 
            this.mActionsMenu.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.mActionsMenu.Caption = "&Actions";
            this.mActionsMenu.CategoryGuid = new System.Guid("758886dc-5af3-44ca-a56d-2283c947adfd");
            this.mActionsMenu.Id = 3;
            this.mActionsMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAcceptOccurrenceItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseOccurrenceItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRejectOccurrenceItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddNoteItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddAttachmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditPropertiesItem)});
            this.mActionsMenu.Name = "mActionsMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mActionsMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mActionsMenu, null);
            // 
            // mAcceptOccurrenceItem
            // 
            this.mAcceptOccurrenceItem.Caption = "&Accept";
            this.mAcceptOccurrenceItem.CategoryGuid = new System.Guid("758886dc-5af3-44ca-a56d-2283c947adfd");
            this.mCommandManager.SetCommand(this.mAcceptOccurrenceItem, this.AcceptCommand);
            this.mAcceptOccurrenceItem.Hint = "{Accept} selected record(s)";
            this.mAcceptOccurrenceItem.Id = 15;
            this.mAcceptOccurrenceItem.ImageIndex = 22;
            this.mAcceptOccurrenceItem.LargeImageIndex = 23;
            this.mAcceptOccurrenceItem.Name = "mAcceptOccurrenceItem";
            this.mAcceptOccurrenceItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAcceptOccurrenceItem, "{Accept} selected record(s)");
            this.mHintTokenCustomiser.SetTokenFormat(this.mAcceptOccurrenceItem, "{Accept} selected record(s)");
            // 
            // mCloseOccurrenceItem
            // 
            this.mCloseOccurrenceItem.Caption = "&Close";
            this.mCommandManager.SetCommand(this.mCloseOccurrenceItem, this.CloseUpdateOnlyCommand);
            this.mCloseOccurrenceItem.Hint = "Close as a Standard Event.";
            this.mCloseOccurrenceItem.Id = 37;
            this.mCloseOccurrenceItem.ImageIndex = 27;
            this.mCloseOccurrenceItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mStandardEventsListItem)});
            this.mCloseOccurrenceItem.Name = "mCloseOccurrenceItem";
            // 
            // mStandardEventsListItem
            // 
            this.mStandardEventsListItem.Caption = "Standard Events";
            this.mCommandManager.SetCommand(this.mStandardEventsListItem, this.CloseCommand);
            this.mStandardEventsListItem.Id = 38;
            this.mStandardEventsListItem.Name = "mStandardEventsListItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mStandardEventsListItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mStandardEventsListItem, null);
            // 
            // mRejectOccurrenceItem
            // 
            this.mRejectOccurrenceItem.Caption = "&Reject";
            this.mRejectOccurrenceItem.CategoryGuid = new System.Guid("758886dc-5af3-44ca-a56d-2283c947adfd");
            this.mCommandManager.SetCommand(this.mRejectOccurrenceItem, this.RejectCommand);
            this.mRejectOccurrenceItem.Hint = "Reject selected record(s)";
            this.mRejectOccurrenceItem.Id = 16;
            this.mRejectOccurrenceItem.ImageIndex = 23;
            this.mRejectOccurrenceItem.LargeImageIndex = 24;
            this.mRejectOccurrenceItem.Name = "mRejectOccurrenceItem";
            this.mRejectOccurrenceItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mRejectOccurrenceItem, "{Reject} the selected record(s)");
            this.mHintTokenCustomiser.SetTokenFormat(this.mRejectOccurrenceItem, "{Reject} the selected record(s)");
            // 
            // mAddNoteItem
            // 
            this.mAddNoteItem.Caption = "Add &Note";
            this.mAddNoteItem.CategoryGuid = new System.Guid("758886dc-5af3-44ca-a56d-2283c947adfd");
            this.mCommandManager.SetCommand(this.mAddNoteItem, this.AddNoteCommand);
            this.mAddNoteItem.Hint = "Add New Note";
            this.mAddNoteItem.Id = 18;
            this.mAddNoteItem.ImageIndex = 6;
            this.mAddNoteItem.LargeImageIndex = 6;
            this.mAddNoteItem.Name = "mAddNoteItem";
            this.mAddNoteItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAddNoteItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mAddNoteItem, null);
            // 
            // mAddAttachmentItem
            // 
            this.mAddAttachmentItem.Caption = "Add &Attachment";
            this.mAddAttachmentItem.CategoryGuid = new System.Guid("758886dc-5af3-44ca-a56d-2283c947adfd");
            this.mCommandManager.SetCommand(this.mAddAttachmentItem, this.AddAttachmentCommand);
            this.mAddAttachmentItem.Hint = "Add New Attachment";
            this.mAddAttachmentItem.Id = 19;
            this.mAddAttachmentItem.ImageIndex = 7;
            this.mAddAttachmentItem.LargeImageIndex = 7;
            this.mAddAttachmentItem.Name = "mAddAttachmentItem";
            this.mAddAttachmentItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAddAttachmentItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mAddAttachmentItem, null);
            // 
            // mEditPropertiesItem
            // 
            this.mEditPropertiesItem.Caption = "View/Edit &Properties";
            this.mEditPropertiesItem.CategoryGuid = new System.Guid("758886dc-5af3-44ca-a56d-2283c947adfd");
            this.mCommandManager.SetCommand(this.mEditPropertiesItem, this.ShowOccurrencePropertiesCommand);
            this.mEditPropertiesItem.Hint = "View/Edit Properties";
            this.mEditPropertiesItem.Id = 20;
            this.mEditPropertiesItem.ImageIndex = 8;
            this.mEditPropertiesItem.LargeImageIndex = 8;
            this.mEditPropertiesItem.Name = "mEditPropertiesItem";
            this.mEditPropertiesItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mEditPropertiesItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mEditPropertiesItem, null);
            // 
            // mWindowMenu
            // 
            this.mWindowMenu.Caption = "&Window";
            this.mWindowMenu.CategoryGuid = new System.Guid("61c36f23-0677-4b59-ae44-e7bd456db2e1");
            this.mWindowMenu.Id = 4;
            this.mWindowMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mTileWindowItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCascadeWindowItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseAllModuleWindowsItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseOccurrenceDetailsWindows)});
            this.mWindowMenu.Name = "mWindowMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mWindowMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mWindowMenu, null);
            // 
            // mTileWindowItem
            // 
            this.mTileWindowItem.Caption = "&Tile";
            this.mTileWindowItem.CategoryGuid = new System.Guid("61c36f23-0677-4b59-ae44-e7bd456db2e1");
            this.mTileWindowItem.Id = 22;
            this.mTileWindowItem.ImageIndex = 9;
            this.mTileWindowItem.LargeImageIndex = 9;
            this.mTileWindowItem.Name = "mTileWindowItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mTileWindowItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mTileWindowItem, null);
            this.mTileWindowItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mTileWindowItem_ItemClick);
            // 
            // mCascadeWindowItem
            // 
            this.mCascadeWindowItem.Caption = "&Cascade";
            this.mCascadeWindowItem.CategoryGuid = new System.Guid("61c36f23-0677-4b59-ae44-e7bd456db2e1");
            this.mCascadeWindowItem.Id = 23;
            this.mCascadeWindowItem.ImageIndex = 10;
            this.mCascadeWindowItem.LargeImageIndex = 10;
            this.mCascadeWindowItem.Name = "mCascadeWindowItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCascadeWindowItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mCascadeWindowItem, null);
            this.mCascadeWindowItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCascadeWindowItem_ItemClick);
            // 
            // mCloseAllModuleWindowsItem
            // 
            this.mCloseAllModuleWindowsItem.Caption = "Close &All Module Windows";
            this.mCloseAllModuleWindowsItem.CategoryGuid = new System.Guid("61c36f23-0677-4b59-ae44-e7bd456db2e1");
            this.mCloseAllModuleWindowsItem.Id = 24;
            this.mCloseAllModuleWindowsItem.ImageIndex = 11;
            this.mCloseAllModuleWindowsItem.LargeImageIndex = 11;
            this.mCloseAllModuleWindowsItem.Name = "mCloseAllModuleWindowsItem";
            this.mHintTokenCustomiser.SetTokenFormat(this.mCloseAllModuleWindowsItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCloseAllModuleWindowsItem, null);
            this.mCloseAllModuleWindowsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCloseAllModuleWindowsItem_ItemClick);
            // 
            // mCloseOccurrenceDetailsWindows
            // 
            this.mCloseOccurrenceDetailsWindows.Caption = "Close All {Occurrence} Details Windows";
            this.mCloseOccurrenceDetailsWindows.CategoryGuid = new System.Guid("61c36f23-0677-4b59-ae44-e7bd456db2e1");
            this.mCloseOccurrenceDetailsWindows.Id = 32;
            this.mCloseOccurrenceDetailsWindows.Name = "mCloseOccurrenceDetailsWindows";
            this.mHintTokenCustomiser.SetTokenFormat(this.mCloseOccurrenceDetailsWindows, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mCloseOccurrenceDetailsWindows, "Close All {Occurrence} Details Windows");
            this.mCloseOccurrenceDetailsWindows.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mCloseOccurrenceDetailsWindows_ItemClick);
            // 
            // mHelpMenu
            // 
            this.mHelpMenu.Caption = "&Help";
            this.mHelpMenu.CategoryGuid = new System.Guid("8773fa9a-83f5-4099-83ad-03c3a9d13fe6");
            this.mHelpMenu.Id = 5;
            this.mHelpMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mContentsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAboutItem, true)});
            this.mHelpMenu.Name = "mHelpMenu";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mHelpMenu, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mHelpMenu, null);
            // 
            // mHelpItem
            // 
            this.mHelpItem.Caption = "&Help";
            this.mHelpItem.CategoryGuid = new System.Guid("8773fa9a-83f5-4099-83ad-03c3a9d13fe6");
            this.mHelpItem.Id = 25;
            this.mHelpItem.ImageIndex = 12;
            this.mHelpItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.mHelpItem.LargeImageIndex = 12;
            this.mHelpItem.Name = "mHelpItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mHelpItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mHelpItem, null);
            this.mHelpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mHelpItem_ItemClick);
            // 
            // mContentsItem
            // 
            this.mContentsItem.Caption = "&Contents and Index";
            this.mContentsItem.CategoryGuid = new System.Guid("8773fa9a-83f5-4099-83ad-03c3a9d13fe6");
            this.mContentsItem.Id = 26;
            this.mContentsItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Shift | System.Windows.Forms.Keys.F1));
            this.mContentsItem.Name = "mContentsItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mContentsItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mContentsItem, null);
            this.mContentsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mContentsItem_ItemClick);
            // 
            // mAboutItem
            // 
            this.mAboutItem.Caption = "&About";
            this.mAboutItem.CategoryGuid = new System.Guid("8773fa9a-83f5-4099-83ad-03c3a9d13fe6");
            this.mAboutItem.Id = 27;
            this.mAboutItem.Name = "mAboutItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mAboutItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mAboutItem, null);
            this.mAboutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mAboutItem_ItemClick);
            // 
            // mStatusBar
            // 
            this.mStatusBar.BarName = "Status bar";
            this.mStatusBar.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.mStatusBar.DockCol = 0;
            this.mStatusBar.DockRow = 0;
            this.mStatusBar.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.mStatusBar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mBusinessObjectModifiedItem)});
            this.mStatusBar.OptionsBar.AllowQuickCustomization = false;
            this.mStatusBar.OptionsBar.DrawDragBorder = false;
            this.mStatusBar.OptionsBar.DrawSizeGrip = true;
            this.mStatusBar.OptionsBar.UseWholeRow = true;
            this.mStatusBar.Text = "Status bar";
            // 
            // mBusinessObjectModifiedItem
            // 
            this.mBusinessObjectModifiedItem.Caption = "Modified";
            this.mBusinessObjectModifiedItem.Id = 35;
            this.mBusinessObjectModifiedItem.Name = "mBusinessObjectModifiedItem";
            this.mBusinessObjectModifiedItem.TextAlignment = System.Drawing.StringAlignment.Near;
            this.mHintTokenCustomiser.SetTokenFormat(this.mBusinessObjectModifiedItem, null);
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mBusinessObjectModifiedItem, null);
            this.mBusinessObjectModifiedItem.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // mActionsToolbar
            // 
            this.mActionsToolbar.BarName = "Actions";
            this.mActionsToolbar.DockCol = 1;
            this.mActionsToolbar.DockRow = 1;
            this.mActionsToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mActionsToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAcceptOccurrenceItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseOccurrenceToolbarItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRejectOccurrenceItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddNoteItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditPropertiesItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddAttachmentItem)});
            this.mActionsToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mActionsToolbar.OptionsBar.DisableCustomization = true;
            this.mActionsToolbar.OptionsBar.DrawDragBorder = false;
            this.mActionsToolbar.Text = "Actions";
            // 
            // mCloseOccurrenceToolbarItem
            // 
            this.mCloseOccurrenceToolbarItem.ActAsDropDown = true;
            this.mCloseOccurrenceToolbarItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mCloseOccurrenceToolbarItem.Caption = "&Close Occurrence";
            this.mCommandManager.SetCommand(this.mCloseOccurrenceToolbarItem, this.CloseUpdateOnlyCommand);
            this.mCloseOccurrenceToolbarItem.DropDownControl = this.mStandardEventsPopupMenu;
            this.mCloseOccurrenceToolbarItem.Hint = "Close as a Standard Event.";
            this.mCloseOccurrenceToolbarItem.Id = 39;
            this.mCloseOccurrenceToolbarItem.ImageIndex = 26;
            this.mCloseOccurrenceToolbarItem.LargeImageIndex = 27;
            this.mCloseOccurrenceToolbarItem.Name = "mCloseOccurrenceToolbarItem";
            this.mCloseOccurrenceToolbarItem.ShowCaptionOnBar = false;
            // 
            // mStandardEventsPopupMenu
            // 
            this.mStandardEventsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mStandardEventsListItem)});
            this.mStandardEventsPopupMenu.Manager = this.mBarManager;
            this.mStandardEventsPopupMenu.Name = "mStandardEventsPopupMenu";
            // 
            // mNavigationToolbar
            // 
            this.mNavigationToolbar.BarName = "Navigation";
            this.mNavigationToolbar.DockCol = 2;
            this.mNavigationToolbar.DockRow = 1;
            this.mNavigationToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mNavigationToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNavigateBackItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mNavigateForwardItem)});
            this.mNavigationToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mNavigationToolbar.OptionsBar.DisableCustomization = true;
            this.mNavigationToolbar.OptionsBar.DrawDragBorder = false;
            this.mNavigationToolbar.Text = "Navigation";
            // 
            // mNavigateBackItem
            // 
            this.mNavigateBackItem.Caption = "Navigate &Back";
            this.mCommandManager.SetCommand(this.mNavigateBackItem, this.NavigateBackCommand);
            this.mNavigateBackItem.Hint = "Previous Record";
            this.mNavigateBackItem.Id = 29;
            this.mNavigateBackItem.ImageIndex = 13;
            this.mNavigateBackItem.LargeImageIndex = 13;
            this.mNavigateBackItem.Name = "mNavigateBackItem";
            this.mNavigateBackItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mNavigateBackItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mNavigateBackItem, null);
            // 
            // mNavigateForwardItem
            // 
            this.mNavigateForwardItem.Caption = "Navigate &Forward";
            this.mCommandManager.SetCommand(this.mNavigateForwardItem, this.NavigateForwardCommand);
            this.mNavigateForwardItem.Id = 30;
            this.mNavigateForwardItem.ImageIndex = 14;
            this.mNavigateForwardItem.LargeImageIndex = 14;
            this.mNavigateForwardItem.Name = "mNavigateForwardItem";
            this.mNavigateForwardItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mNavigateForwardItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mNavigateForwardItem, null);
            // 
            // mMindGeniusToolbar
            // 
            this.mMindGeniusToolbar.BarName = "MindGenius";
            this.mMindGeniusToolbar.DockCol = 3;
            this.mMindGeniusToolbar.DockRow = 1;
            this.mMindGeniusToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mMindGeniusToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barLargeButtonItem1)});
            this.mMindGeniusToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mMindGeniusToolbar.OptionsBar.DrawDragBorder = false;
            this.mMindGeniusToolbar.Text = "MindGenius";
            // 
            // barLargeButtonItem1
            // 
            this.barLargeButtonItem1.Caption = "LaunchMindgenius";
            this.barLargeButtonItem1.Id = 36;
            this.barLargeButtonItem1.Glyph = global::OblaVo.Bacchus.NewCommon.MindGeniusImages.MindGeniusIcon;
            this.barLargeButtonItem1.Name = "barLargeButtonItem1";
            this.barLargeButtonItem1.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.barLargeButtonItem1, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.barLargeButtonItem1, null);
            // 
            // barAndDockingController1
            // 
            this.barAndDockingController1.PropertiesBar.AllowLinkLighting = false;
            // 
            // mToolbarImages
            // 
            this.mToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mToolbarImages.ImageStream")));
            this.mToolbarImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mToolbarImages.Images.SetKeyName(0, "ICI-C-001 New Incident.bmp");
            this.mToolbarImages.Images.SetKeyName(1, "ICS-C-010 Save.bmp");
            this.mToolbarImages.Images.SetKeyName(2, "ICS-C-003 Print.bmp");
            this.mToolbarImages.Images.SetKeyName(3, "ICS-C-004 Print Preview.bmp");
            this.mToolbarImages.Images.SetKeyName(4, "ICS-C-009 Close Window.bmp");
            this.mToolbarImages.Images.SetKeyName(5, "ICS-C-008 Delete.bmp");
            this.mToolbarImages.Images.SetKeyName(6, "ICS-C-036 Add Note.bmp");
            this.mToolbarImages.Images.SetKeyName(7, "ICS-C-053 Add Attachment.bmp");
            this.mToolbarImages.Images.SetKeyName(8, "ICS-C-037 View Edit Properties.bmp");
            this.mToolbarImages.Images.SetKeyName(9, "ICS-C-012 Arrange Windows tile.bmp");
            this.mToolbarImages.Images.SetKeyName(10, "ICS-C-013 Cascade Windows.bmp");
            this.mToolbarImages.Images.SetKeyName(11, "ICS-C-014 Close Window Group.bmp");
            this.mToolbarImages.Images.SetKeyName(12, "ICS-C-015 Help.bmp");
            this.mToolbarImages.Images.SetKeyName(13, "ICS-C-019 Previous Record.bmp");
            this.mToolbarImages.Images.SetKeyName(14, "ICS-C-018 Next Record.bmp");
            this.mToolbarImages.Images.SetKeyName(15, "ICS-C-70 Launch MindGenius.bmp");
            this.mToolbarImages.Images.SetKeyName(16, "ICS-C-048 Sort Ascending.bmp");
            this.mToolbarImages.Images.SetKeyName(17, "ICS-C-047 Sort Descending.bmp");
            this.mToolbarImages.Images.SetKeyName(18, "ICO-C-001_24.png");
            this.mToolbarImages.Images.SetKeyName(19, "ICO-C-002.bmp");
            this.mToolbarImages.Images.SetKeyName(20, "ICO-C-003.bmp");
            this.mToolbarImages.Images.SetKeyName(21, "ICO-C-004.bmp");
            this.mToolbarImages.Images.SetKeyName(22, "ICO-C-005.bmp");
            this.mToolbarImages.Images.SetKeyName(23, "ICO-C-006.bmp");
            this.mToolbarImages.Images.SetKeyName(24, "ICO-C-007.bmp");
            this.mToolbarImages.Images.SetKeyName(25, "ICO-C-008.bmp");
            this.mToolbarImages.Images.SetKeyName(26, "ICN-C-005.gif");
            this.mToolbarImages.Images.SetKeyName(27, "standard_event_2_16.bmp");
            // 
            // mClearRejectionItem
            // 
            this.mClearRejectionItem.Caption = "&Clear Occurrence Rejection";
            this.mClearRejectionItem.CategoryGuid = new System.Guid("758886dc-5af3-44ca-a56d-2283c947adfd");
            this.mClearRejectionItem.Id = 17;
            this.mClearRejectionItem.Name = "mClearRejectionItem";
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mClearRejectionItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mClearRejectionItem, null);
            // 
            // mLaunchMindGeniusItem
            // 
            this.mLaunchMindGeniusItem.Caption = "&Launch MindGenius";
            this.mLaunchMindGeniusItem.Hint = "Launch MindGenius";
            this.mLaunchMindGeniusItem.Id = 31;
            this.mLaunchMindGeniusItem.ImageIndex = 15;
            this.mLaunchMindGeniusItem.LargeImageIndex = 15;
            this.mLaunchMindGeniusItem.Name = "mLaunchMindGeniusItem";
            this.mLaunchMindGeniusItem.ShowCaptionOnBar = false;
            this.mCaptionTokenCustomiser.SetTokenFormat(this.mLaunchMindGeniusItem, null);
            this.mHintTokenCustomiser.SetTokenFormat(this.mLaunchMindGeniusItem, null);
            // 
            // mLargeToolbarImages
            // 
            this.mLargeToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mLargeToolbarImages.ImageStream")));
            this.mLargeToolbarImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mLargeToolbarImages.Images.SetKeyName(0, "ICI-C-001 New Incident.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(1, "ICS-C-010 Save.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(2, "ICS-C-003 Print.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(3, "ICS-C-004 Print Preview.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(4, "ICS-C-009 Close Window.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(5, "ICS-C-008 Delete.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(6, "ICS-C-036 Add Note.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(7, "ICS-C-053 Add Attachment.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(8, "ICS-C-037 View Edit Properties.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(9, "ICS-C-012 Arrange Windows tile.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(10, "ICS-C-013 Cascade Windows.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(11, "ICS-C-014 Close Window Group.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(12, "ICS-C-015 Help.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(13, "ICS-C-019 Previous Record.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(14, "ICS-C-018 Next Record.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(15, "ICS-C-70 Launch MindGenius.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(16, "ICS-C-048 Sort Ascending.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(17, "ICS-C-047 Sort Descending.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(18, "ICO-C-001_24.png");
            this.mLargeToolbarImages.Images.SetKeyName(19, "ICO-C-001.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(20, "ICO-C-002.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(21, "ICO-C-003.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(22, "ICO-C-004.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(23, "ICO-C-005.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(24, "ICO-C-006.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(25, "ICO-C-007.bmp");
            this.mLargeToolbarImages.Images.SetKeyName(26, "ICN-C-005.gif");
            this.mLargeToolbarImages.Images.SetKeyName(27, "standard_event_2_24.bmp");
            // 
            // mAlertPanel
            // 
            this.mAlertPanel.BackColor = System.Drawing.SystemColors.Info;
            this.mAlertPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mAlertPanel.Location = new System.Drawing.Point(0, 59);
            this.mAlertPanel.Name = "mAlertPanel";
            this.mAlertPanel.Size = new System.Drawing.Size(826, 23);
            this.mAlertPanel.TabIndex = 0;
            this.mAlertPanel.TabStop = false;
            // 
            // NewOccurrence
            // 
            this.NewOccurrence.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.NewOccurrence;
            this.NewOccurrence.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NewOccurrence.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // SaveCommand
            // 
            this.SaveCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Save;
            this.SaveCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.SaveCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // SaveAndCloseCommand
            // 
            this.SaveAndCloseCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.SaveAndClose;
            this.SaveAndCloseCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.SaveAndCloseCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // NavigateForwardCommand
            // 
            this.NavigateForwardCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.NavigateForward;
            this.NavigateForwardCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NavigateForwardCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // NavigateBackCommand
            // 
            this.NavigateBackCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.NavigateBack;
            this.NavigateBackCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.NavigateBackCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AcceptCommand
            // 
            this.AcceptCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AcceptOccurrence;
            this.AcceptCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AcceptCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // RejectCommand
            // 
            this.RejectCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.RejectOccurrence;
            this.RejectCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.RejectCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // CloseCommand
            // 
            this.CloseCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.CloseOccurrence;
            this.CloseCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.CloseCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // CloseUpdateOnlyCommand
            // 
            this.CloseUpdateOnlyCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.CloseOccurrence;
            this.CloseUpdateOnlyCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DeleteOccurrenceCommand
            // 
            this.DeleteOccurrenceCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteOccurrence;
            this.DeleteOccurrenceCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DeleteOccurrenceCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // PrintUI
            // 
            this.PrintUI.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.PrintUI;
            this.PrintUI.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.PrintUI.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // PreviewUI
            // 
            this.PreviewUI.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.PreviewUI;
            this.PreviewUI.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.PreviewUI.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // DesignUI
            // 
            this.DesignUI.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DesignUI;
            this.DesignUI.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.DesignUI.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // Print
            // 
            this.Print.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Print;
            this.Print.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.Print.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // Preview
            // 
            this.Preview.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Preview;
            this.Preview.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.Preview.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // mLabelCustomiser
            // 
            this.mLabelCustomiser.CustomisationData = null;
            // 
            // AddAttachmentCommand
            // 
            this.AddAttachmentCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddAttachment;
            this.AddAttachmentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AddAttachmentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // ShowOccurrencePropertiesCommand
            // 
            this.ShowOccurrencePropertiesCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.ShowOccurrenceProperties;
            this.ShowOccurrencePropertiesCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.ShowOccurrencePropertiesCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // AddNoteCommand
            // 
            this.AddNoteCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddNote;
            this.AddNoteCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
            this.AddNoteCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
            // 
            // OpenMRUCommand
            // 
            this.OpenMRUCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.None;
            this.OpenMRUCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.OpenMRUCommand_Execute);
            // 
            // mCaptionTokenCustomiser
            // 
            this.mCaptionTokenCustomiser.PropertyName = "Caption";
            // 
            // mHintTokenCustomiser
            // 
            this.mHintTokenCustomiser.PropertyName = "Hint";
            // 
            // LaunchMindgenius
            // 
            this.LaunchMindgenius.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.LaunchMindGenius;
            // 
            // OccurrenceDetailsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(826, 582);
            this.Controls.Add(this.mCanvasPanel);
            this.Controls.Add(this.mAlertPanel);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "OccurrenceDetailsForm";
            this.Text = "OccurrenceDetailsForm";
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mReportTypesMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStandardEventsPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barAndDockingController1)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Panel mCanvasPanel;
        private DevExpress.XtraBars.BarManager mBarManager;
        private DevExpress.XtraBars.Bar mFileToobar;
        private DevExpress.XtraBars.Bar mMainMenu;
        private DevExpress.XtraBars.Bar mStatusBar;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarSubItem mFileMenu;
        private DevExpress.XtraBars.BarSubItem mEditMenu;
        private DevExpress.XtraBars.BarSubItem mActionsMenu;
        private DevExpress.XtraBars.BarSubItem mWindowMenu;
        private DevExpress.XtraBars.BarSubItem mHelpMenu;
        private DevExpress.XtraBars.BarSubItem mNewOccurrenceMenu;
        private DevExpress.XtraBars.BarLargeButtonItem mSaveItem;
        private DevExpress.XtraBars.BarLargeButtonItem mSaveAndCloseItem;
        private DevExpress.XtraBars.BarLargeButtonItem mPrintMenuItem;
        private DevExpress.XtraBars.BarLargeButtonItem mPrintPreviewItem;
        private DevExpress.XtraBars.BarLargeButtonItem mReportDesignerItem;
        private DevExpress.XtraBars.BarLargeButtonItem mCloseWindowItem;
        private DevExpress.XtraBars.BarLargeButtonItem mNewOccurrenceToolbarItem;
        private DevExpress.XtraBars.BarLargeButtonItem mDeleteItem;
        private DevExpress.XtraBars.BarListItem mReportTypesItem;
        private DevExpress.XtraBars.BarLargeButtonItem mAcceptOccurrenceItem;
        private DevExpress.XtraBars.BarLargeButtonItem mRejectOccurrenceItem;
        private DevExpress.XtraBars.BarLargeButtonItem mClearRejectionItem;
        private DevExpress.XtraBars.BarLargeButtonItem mAddNoteItem;
        private DevExpress.XtraBars.BarLargeButtonItem mAddAttachmentItem;
        private DevExpress.XtraBars.BarLargeButtonItem mEditPropertiesItem;
        private DevExpress.XtraBars.BarLargeButtonItem mTileWindowItem;
        private DevExpress.XtraBars.BarLargeButtonItem mCascadeWindowItem;
        private DevExpress.XtraBars.BarButtonItem mCloseAllModuleWindowsItem;
        private DevExpress.XtraBars.BarLargeButtonItem mHelpItem;
        private DevExpress.XtraBars.BarLargeButtonItem mContentsItem;
        private DevExpress.XtraBars.BarLargeButtonItem mAboutItem;
        private DevExpress.XtraBars.BarLargeButtonItem mPrintToolbarItem;
        private System.Windows.Forms.ImageList mToolbarImages;
        private System.Windows.Forms.ImageList mLargeToolbarImages;
        private DevExpress.XtraBars.BarAndDockingController barAndDockingController1;
        private DevExpress.XtraBars.Bar mActionsToolbar;
        private DevExpress.XtraBars.Bar mNavigationToolbar;
        private DevExpress.XtraBars.Bar mMindGeniusToolbar;
        private DevExpress.XtraBars.BarLargeButtonItem mNavigateBackItem;
        private DevExpress.XtraBars.BarLargeButtonItem mNavigateForwardItem;
        private DevExpress.XtraBars.BarLargeButtonItem mLaunchMindGeniusItem;
        private DevExpress.XtraBars.PopupMenu mReportTypesMenu;
        private OblaVo.Bacchus.Common.Windows.Controls.Alerts.AlertPanel mAlertPanel;
        private OblaVo.Bacchus.CommandsCore.Command NewOccurrence;
        private OblaVo.Bacchus.CommandsCore.Command SaveCommand;
        private OblaVo.Bacchus.CommandsCore.Command SaveAndCloseCommand;
        private OblaVo.Bacchus.CommandsCore.Command NavigateForwardCommand;
        private OblaVo.Bacchus.CommandsCore.Command NavigateBackCommand;
        private OblaVo.Bacchus.CommandsCore.Command AcceptCommand;
        private OblaVo.Bacchus.CommandsCore.Command RejectCommand;
        private OblaVo.Bacchus.CommandsCore.Command CloseCommand;
        private OblaVo.Bacchus.CommandsCore.Command CloseUpdateOnlyCommand;
        private OblaVo.Bacchus.CommandsCore.Command DeleteOccurrenceCommand;
        private DevExpress.XtraBars.BarButtonItem mCloseOccurrenceDetailsWindows;
        private DevExpress.XtraBars.BarLargeButtonItem mPreviewToolbarItem;
        private OblaVo.Bacchus.CommandsCore.Command PrintUI;
        private OblaVo.Bacchus.CommandsCore.Command PreviewUI;
        private OblaVo.Bacchus.CommandsCore.Command DesignUI;
        private OblaVo.Bacchus.CommandsCore.Command Print;
        private OblaVo.Bacchus.CommandsCore.Command Preview;
        private OblaVo.Bacchus.Common.Customisation.LabelCustomiser mLabelCustomiser;
        private OblaVo.Bacchus.CommandsCore.Command AddAttachmentCommand;
        private OblaVo.Bacchus.CommandsCore.Command ShowOccurrencePropertiesCommand;
        private OblaVo.Bacchus.CommandsCore.Command AddNoteCommand;
        private DevExpress.XtraBars.BarListItem mOccurenceMRUItem;
        private OblaVo.Bacchus.CommandsCore.Command OpenMRUCommand;
        private DevExpress.XtraBars.BarStaticItem mBusinessObjectModifiedItem;
        private OblaVo.Bacchus.Common.Customisation.TokenCustomiser mCaptionTokenCustomiser;
        private OblaVo.Bacchus.Common.Customisation.TokenCustomiser mHintTokenCustomiser;
        private OblaVo.Bacchus.CommandsCore.Command LaunchMindgenius;
        private DevExpress.XtraBars.BarLargeButtonItem barLargeButtonItem1;
        private DevExpress.XtraBars.BarSubItem mCloseOccurrenceItem;
        private DevExpress.XtraBars.BarListItem mStandardEventsListItem;
        private DevExpress.XtraBars.BarLargeButtonItem mCloseOccurrenceToolbarItem;
        private DevExpress.XtraBars.PopupMenu mStandardEventsPopupMenu;
    }
}
