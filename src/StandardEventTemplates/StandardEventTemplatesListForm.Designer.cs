using System.ComponentModel;
using DevExpress.XtraBars;
using OblaVo.Bacchus.CommandsCore;
using System.Windows.Forms;
namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates {
    partial class StandardEventTemplatesListForm {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StandardEventTemplatesListForm));
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mToolbar = new DevExpress.XtraBars.Bar();
            this.mNewStandardEventItem = new DevExpress.XtraBars.BarButtonItem();
            this.mOpenReecordItem = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteItem = new DevExpress.XtraBars.BarButtonItem();
            this.mCloseWindowItem = new DevExpress.XtraBars.BarButtonItem();
            this.mMainMenu = new DevExpress.XtraBars.Bar();
            this.mFileMenu = new DevExpress.XtraBars.BarSubItem();
            this.mEditMenu = new DevExpress.XtraBars.BarSubItem();
            this.mHelpMenu = new DevExpress.XtraBars.BarSubItem();
            this.mHelpItem = new DevExpress.XtraBars.BarButtonItem();
            this.mHelpContentsItem = new DevExpress.XtraBars.BarButtonItem();
            this.mHelpAboutItem = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mToolbarImages = new System.Windows.Forms.ImageList(this.components);
            this.mNewBasedOnItem = new DevExpress.XtraBars.BarButtonItem();
            this.mEventsPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.mNewStandardEventCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mEditStandardEventCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mDeleteStandardEventCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainerControl)).BeginInit();
            this.mSplitContainerControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mListViewPanelControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEventsPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // mLargeNavBarImages
            // 
            this.mLargeNavBarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mLargeNavBarImages.ImageStream")));
            this.mLargeNavBarImages.Images.SetKeyName(0, "search_24_x_24.bmp");
            this.mLargeNavBarImages.Images.SetKeyName(1, "my_searches_24x24.bmp");
            this.mLargeNavBarImages.Images.SetKeyName(2, "my_folders_24x24.bmp");
            this.mLargeNavBarImages.Images.SetKeyName(3, "my_actions_24x24.bmp");
            // 
            // mSplitContainerControl
            // 
            this.mSplitContainerControl.Location = new System.Drawing.Point(0, 51);
            this.mSplitContainerControl.PanelVisibility = DevExpress.XtraEditors.SplitPanelVisibility.Panel2;
            this.mSplitContainerControl.Size = new System.Drawing.Size(472, 274);
            // 
            // mListViewPanelControl
            // 
            this.mListViewPanelControl.Size = new System.Drawing.Size(472, 231);
            // 
            // mCurrentLocationLabelControl
            // 
            this.mCurrentLocationLabelControl.Appearance.BackColor = System.Drawing.SystemColors.InactiveCaption;
            this.mCurrentLocationLabelControl.Appearance.Options.UseBackColor = true;
            this.mCurrentLocationLabelControl.Appearance.Options.UseTextOptions = true;
            this.mCurrentLocationLabelControl.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
            this.mCurrentLocationLabelControl.Appearance.TextOptions.VAlignment = DevExpress.Utils.VertAlignment.Center;
            this.mCurrentLocationLabelControl.Size = new System.Drawing.Size(468, 39);
            // 
            // mBarManager
            // 
            this.mBarManager.AllowMoveBarOnToolbar = false;
            this.mBarManager.AllowQuickCustomization = false;
            this.mBarManager.AllowShowToolbarsPopup = false;
            this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mToolbar,
            this.mMainMenu});
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mToolbarImages;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mFileMenu,
            this.mEditMenu,
            this.mHelpMenu,
            this.mNewStandardEventItem,
            this.mNewBasedOnItem,
            this.mOpenReecordItem,
            this.mCloseWindowItem,
            this.mDeleteItem,
            this.mHelpItem,
            this.mHelpContentsItem,
            this.mHelpAboutItem});
            this.mBarManager.MainMenu = this.mMainMenu;
            this.mBarManager.MaxItemId = 12;
            // 
            // mToolbar
            // 
            this.mToolbar.BarName = "Tools";
            this.mToolbar.DockCol = 0;
            this.mToolbar.DockRow = 1;
            this.mToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewStandardEventItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenReecordItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseWindowItem, true)});
            this.mToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mToolbar.OptionsBar.DisableCustomization = true;
            this.mToolbar.OptionsBar.DrawDragBorder = false;
            this.mToolbar.Text = "Tools";
            // 
            // mNewStandardEventItem
            // 
            this.mNewStandardEventItem.Caption = "&New";
            this.mCommandManager.SetCommand(this.mNewStandardEventItem, this.mNewStandardEventCommand);
            this.mNewStandardEventItem.Id = 4;
            this.mNewStandardEventItem.ImageIndex = 0;
            this.mNewStandardEventItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.N));
            this.mNewStandardEventItem.Name = "mNewStandardEventItem";
            // 
            // mOpenReecordItem
            // 
            this.mOpenReecordItem.Caption = "&Open...";
            this.mCommandManager.SetCommand(this.mOpenReecordItem, this.mEditStandardEventCommand);
            this.mOpenReecordItem.Hint = "Open Standard Event StandardEventTemplatesListViewController";
            this.mOpenReecordItem.Id = 6;
            this.mOpenReecordItem.ImageIndex = 1;
            this.mOpenReecordItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O));
            this.mOpenReecordItem.Name = "mOpenReecordItem";
            // 
            // mDeleteItem
            // 
            this.mDeleteItem.Caption = "&Delete";
            this.mCommandManager.SetCommand(this.mDeleteItem, this.mDeleteStandardEventCommand);
            this.mDeleteItem.Hint = "Delete Standard Event StandardEventTemplatesListViewController(s)";
            this.mDeleteItem.Id = 8;
            this.mDeleteItem.ImageIndex = 3;
            this.mDeleteItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Delete));
            this.mDeleteItem.Name = "mDeleteItem";
            // 
            // mCloseWindowItem
            // 
            this.mCloseWindowItem.Caption = "&Close";
            this.mCloseWindowItem.Hint = "Close Window";
            this.mCloseWindowItem.Id = 7;
            this.mCloseWindowItem.ImageIndex = 2;
            this.mCloseWindowItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.F4));
            this.mCloseWindowItem.Name = "mCloseWindowItem";
            this.mCloseWindowItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.CloseWindowClick);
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
            this.mFileMenu.Id = 0;
            this.mFileMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mNewStandardEventItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenReecordItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mCloseWindowItem, true)});
            this.mFileMenu.Name = "mFileMenu";
            // 
            // mEditMenu
            // 
            this.mEditMenu.Caption = "&Edit";
            this.mEditMenu.Id = 1;
            this.mEditMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteItem)});
            this.mEditMenu.Name = "mEditMenu";
            // 
            // mHelpMenu
            // 
            this.mHelpMenu.Caption = "&Help";
            this.mHelpMenu.Id = 2;
            this.mHelpMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpContentsItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpAboutItem, true)});
            this.mHelpMenu.Name = "mHelpMenu";
            // 
            // mHelpItem
            // 
            this.mHelpItem.Caption = "&Help";
            this.mHelpItem.Id = 9;
            this.mHelpItem.ImageIndex = 4;
            this.mHelpItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.mHelpItem.Name = "mHelpItem";
            this.mHelpItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HelpItemClick);
            // 
            // mHelpContentsItem
            // 
            this.mHelpContentsItem.Caption = "&Contents and Index";
            this.mHelpContentsItem.Id = 10;
            this.mHelpContentsItem.Name = "mHelpContentsItem";
            this.mHelpContentsItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HelpContentsItemClick);
            // 
            // mHelpAboutItem
            // 
            this.mHelpAboutItem.Caption = "&About";
            this.mHelpAboutItem.Id = 11;
            this.mHelpAboutItem.Name = "mHelpAboutItem";
            this.mHelpAboutItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.HelpAboutItemClick);
            // 
            // mToolbarImages
            // 
            this.mToolbarImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mToolbarImages.ImageStream")));
            this.mToolbarImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mToolbarImages.Images.SetKeyName(0, "ICS-C-001 New.bmp");
            this.mToolbarImages.Images.SetKeyName(1, "ICS-C-002 Open.bmp");
            this.mToolbarImages.Images.SetKeyName(2, "ICS-C-009 Close Window.bmp");
            this.mToolbarImages.Images.SetKeyName(3, "ICS-C-008 Delete.bmp");
            this.mToolbarImages.Images.SetKeyName(4, "ICS-C-015 Help.bmp");
            // 
            // mNewBasedOnItem
            // 
            this.mNewBasedOnItem.Caption = "&Based On Selected";
            this.mNewBasedOnItem.Id = 5;
            this.mNewBasedOnItem.Name = "mNewBasedOnItem";
            // 
            // mEventsPopupMenu
            // 
            this.mEventsPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mOpenReecordItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteItem, true)});
            this.mEventsPopupMenu.Manager = this.mBarManager;
            this.mEventsPopupMenu.Name = "mEventsPopupMenu";
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.mDeleteStandardEventCommand,
            this.mNewStandardEventCommand,
            this.mEditStandardEventCommand});
            // 
            // mNewStandardEventCommand
            // 
            this.mNewStandardEventCommand.ID = default(OblaVo.Bacchus.CommandsCore.CommandLogicID);
            // 
            // mEditStandardEventCommand
            // 
            this.mEditStandardEventCommand.ID = default(OblaVo.Bacchus.CommandsCore.CommandLogicID);
            // 
            // mDeleteStandardEventCommand
            // 
            this.mDeleteStandardEventCommand.ID = default(OblaVo.Bacchus.CommandsCore.CommandLogicID);
            // 
            // StandardEventTemplatesListForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(472, 325);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.MyActionsVisible = true;
            this.Name = "StandardEventTemplatesListForm";
            this.Text = "Standard Events";
            this.Controls.SetChildIndex(this.barDockControlTop, 0);
            this.Controls.SetChildIndex(this.barDockControlBottom, 0);
            this.Controls.SetChildIndex(this.barDockControlRight, 0);
            this.Controls.SetChildIndex(this.barDockControlLeft, 0);
            this.Controls.SetChildIndex(this.mSplitContainerControl, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mSplitContainerControl)).EndInit();
            this.mSplitContainerControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mListViewPanelControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mEventsPopupMenu)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private BarManager mBarManager;
        private Bar mToolbar;
        private Bar mMainMenu;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private BarSubItem mFileMenu;
        private BarSubItem mEditMenu;
        private BarSubItem mHelpMenu;
        private ImageList mToolbarImages;
        private BarButtonItem mNewStandardEventItem;
        private BarButtonItem mNewBasedOnItem;
        private BarButtonItem mOpenReecordItem;
        private BarButtonItem mCloseWindowItem;
        private BarButtonItem mDeleteItem;
        private PopupMenu mEventsPopupMenu;
        private CommandManager mCommandManager;
        private Command mDeleteStandardEventCommand;
        private Command mNewStandardEventCommand;
        private Command mEditStandardEventCommand;
        private BarButtonItem mHelpItem;
        private BarButtonItem mHelpContentsItem;
        private BarButtonItem mHelpAboutItem;


    }
}
