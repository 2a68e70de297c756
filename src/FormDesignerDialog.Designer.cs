namespace OblaVo.Bacchus.Windows.Occurrences {
    partial class FormDesignerDialog {

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            if(disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormDesignerDialog));
            DevExpress.Utils.SerializableAppearanceObject serializableAppearanceObject1 = new DevExpress.Utils.SerializableAppearanceObject();
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.bar1 = new DevExpress.XtraBars.Bar();
            this.mSaveMenuBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mPreviewFormBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mPropertiesToolbarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar2 = new DevExpress.XtraBars.Bar();
            this.mFileBarMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.mSaveAndCloseMenuBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mExitMenuBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mEditMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.barSubItem6 = new DevExpress.XtraBars.BarSubItem();
            this.mAlignLongestMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAlignTightMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAlignAutoMenuItem = new DevExpress.XtraBars.BarButtonItem();
            this.mSelectAllMenuBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mDeleteMenuBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mViewMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.mTaskPaneMenuBarButtonItem = new DevExpress.XtraBars.BarCheckItem();
            this.mHelpMenuItem = new DevExpress.XtraBars.BarSubItem();
            this.mHelpMenuBaryButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mHelpContentsAndIndexMenuBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.mAboutMenuBarButtonItem = new DevExpress.XtraBars.BarLargeButtonItem();
            this.bar3 = new DevExpress.XtraBars.Bar();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mToolbarImageList = new System.Windows.Forms.ImageList(this.components);
            this.barCheckItem1 = new DevExpress.XtraBars.BarCheckItem();
            this.barEditItem1 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barSubItem3 = new DevExpress.XtraBars.BarSubItem();
            this.barButtonItem6 = new DevExpress.XtraBars.BarLargeButtonItem();
            this.barStaticItem1 = new DevExpress.XtraBars.BarStaticItem();
            this.barEditItem2 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.barSubItem5 = new DevExpress.XtraBars.BarSubItem();
            this.barCheckItem2 = new DevExpress.XtraBars.BarCheckItem();
            this.barCheckItem3 = new DevExpress.XtraBars.BarCheckItem();
            this.barButtonItem1 = new DevExpress.XtraBars.BarButtonItem();
            this.barEditItem3 = new DevExpress.XtraBars.BarEditItem();
            this.repositoryItemTextEdit3 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.mCanvasSizeComboBox = new DevExpress.XtraBars.BarEditItem();
            this.mSizeSelectCombo = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.barButtonItem2 = new DevExpress.XtraBars.BarButtonItem();
            this.mAlignLabels = new DevExpress.XtraBars.BarButtonItem();
            this.mLargeToolbarImageList = new System.Windows.Forms.ImageList(this.components);
            this.repositoryItemComboBox1 = new DevExpress.XtraEditors.Repository.RepositoryItemComboBox();
            this.splitContainerControl1 = new DevExpress.XtraEditors.SplitContainerControl();
            this.mFieldTabControl = new DevExpress.XtraTab.XtraTabControl();
            this.mFieldBankTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mPropertiesTabPage = new DevExpress.XtraTab.XtraTabPage();
            this.mUsedFieldsTab = new DevExpress.XtraTab.XtraTabPage();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSizeSelectCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).BeginInit();
            this.splitContainerControl1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mFieldTabControl)).BeginInit();
            this.mFieldTabControl.SuspendLayout();
            this.SuspendLayout();
            // 
            // mBarManager
            // 
            this.mBarManager.AllowCustomization = false;
            this.mBarManager.AllowMoveBarOnToolbar = false;
            this.mBarManager.AllowQuickCustomization = false;
            this.mBarManager.AllowShowToolbarsPopup = false;
            this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.bar1,
            this.bar2,
            this.bar3});
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mToolbarImageList;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mPreviewFormBarButtonItem,
            this.mFileBarMenuItem,
            this.barCheckItem1,
            this.mSaveMenuBarButtonItem,
            this.mSaveAndCloseMenuBarButtonItem,
            this.barEditItem1,
            this.mExitMenuBarButtonItem,
            this.mEditMenuItem,
            this.mViewMenuItem,
            this.barSubItem3,
            this.mSelectAllMenuBarButtonItem,
            this.mDeleteMenuBarButtonItem,
            this.barButtonItem6,
            this.mHelpMenuItem,
            this.mHelpMenuBaryButtonItem,
            this.mHelpContentsAndIndexMenuBarButtonItem,
            this.mAboutMenuBarButtonItem,
            this.mTaskPaneMenuBarButtonItem,
            this.mPropertiesToolbarButtonItem,
            this.barStaticItem1,
            this.barEditItem2,
            this.barSubItem5,
            this.barButtonItem1,
            this.barCheckItem2,
            this.barCheckItem3,
            this.barEditItem3,
            this.mCanvasSizeComboBox,
            this.barButtonItem2,
            this.mAlignLabels,
            this.barSubItem6,
            this.mAlignLongestMenuItem,
            this.mAlignTightMenuItem,
            this.mAlignAutoMenuItem});
            this.mBarManager.LargeImages = this.mLargeToolbarImageList;
            this.mBarManager.MainMenu = this.bar2;
            this.mBarManager.MaxItemId = 40;
            this.mBarManager.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemComboBox1,
            this.repositoryItemTextEdit2,
            this.repositoryItemTextEdit3,
            this.mSizeSelectCombo});
            this.mBarManager.StatusBar = this.bar3;
            // 
            // bar1
            // 
            this.bar1.BarName = "Tools";
            this.bar1.DockCol = 0;
            this.bar1.DockRow = 1;
            this.bar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mSaveMenuBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.mPreviewFormBarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu),
            new DevExpress.XtraBars.LinkPersistInfo(DevExpress.XtraBars.BarLinkUserDefines.PaintStyle, this.mPropertiesToolbarButtonItem, DevExpress.XtraBars.BarItemPaintStyle.CaptionInMenu)});
            this.bar1.OptionsBar.AllowQuickCustomization = false;
            this.bar1.OptionsBar.DrawDragBorder = false;
            this.bar1.Text = "Tools";
            // 
            // mSaveMenuBarButtonItem
            // 
            this.mSaveMenuBarButtonItem.Caption = "&Save";
            this.mSaveMenuBarButtonItem.Id = 4;
            this.mSaveMenuBarButtonItem.ImageIndex = 0;
            this.mSaveMenuBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control));
            this.mSaveMenuBarButtonItem.LargeImageIndex = 0;
            this.mSaveMenuBarButtonItem.Name = "mSaveMenuBarButtonItem";
            this.mSaveMenuBarButtonItem.ShowCaptionOnBar = false;
            this.mSaveMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mSaveMenuBarButtonItem_ItemClick);
            // 
            // mPreviewFormBarButtonItem
            // 
            this.mPreviewFormBarButtonItem.Caption = "Preview";
            this.mPreviewFormBarButtonItem.Id = 1;
            this.mPreviewFormBarButtonItem.ImageIndex = 2;
            this.mPreviewFormBarButtonItem.LargeImageIndex = 1;
            this.mPreviewFormBarButtonItem.Name = "mPreviewFormBarButtonItem";
            this.mPreviewFormBarButtonItem.ShowCaptionOnBar = false;
            this.mPreviewFormBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mPreviewFormBarButtonItem_ItemClick);
            // 
            // mPropertiesToolbarButtonItem
            // 
            this.mPropertiesToolbarButtonItem.Caption = "Properties";
            this.mPropertiesToolbarButtonItem.Id = 22;
            this.mPropertiesToolbarButtonItem.ImageIndex = 1;
            this.mPropertiesToolbarButtonItem.LargeImageIndex = 2;
            this.mPropertiesToolbarButtonItem.Name = "mPropertiesToolbarButtonItem";
            this.mPropertiesToolbarButtonItem.ShowCaptionOnBar = false;
            this.mPropertiesToolbarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mPropertiesToolbarButtonItem_ItemClick);
            // 
            // bar2
            // 
            this.bar2.BarName = "Main menu";
            this.bar2.DockCol = 0;
            this.bar2.DockRow = 0;
            this.bar2.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.bar2.FloatLocation = new System.Drawing.Point(219, 196);
            this.bar2.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mFileBarMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpMenuItem)});
            this.bar2.OptionsBar.AllowQuickCustomization = false;
            this.bar2.OptionsBar.DrawDragBorder = false;
            this.bar2.OptionsBar.MultiLine = true;
            this.bar2.OptionsBar.UseWholeRow = true;
            this.bar2.Text = "Main menu";
            // 
            // mFileBarMenuItem
            // 
            this.mFileBarMenuItem.Caption = "&File";
            this.mFileBarMenuItem.Id = 2;
            this.mFileBarMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mSaveMenuBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSaveAndCloseMenuBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPropertiesToolbarButtonItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mExitMenuBarButtonItem, true)});
            this.mFileBarMenuItem.Name = "mFileBarMenuItem";
            // 
            // mSaveAndCloseMenuBarButtonItem
            // 
            this.mSaveAndCloseMenuBarButtonItem.Caption = "S&ave and Close";
            this.mSaveAndCloseMenuBarButtonItem.Id = 5;
            this.mSaveAndCloseMenuBarButtonItem.Name = "mSaveAndCloseMenuBarButtonItem";
            this.mSaveAndCloseMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mSaveAndCloseMenuBarButtonItem_ItemClick);
            // 
            // mExitMenuBarButtonItem
            // 
            this.mExitMenuBarButtonItem.Caption = "Exit";
            this.mExitMenuBarButtonItem.Id = 8;
            this.mExitMenuBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt));
            this.mExitMenuBarButtonItem.Name = "mExitMenuBarButtonItem";
            this.mExitMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mExitMenuBarButtonItem_ItemClick);
            // 
            // mEditMenuItem
            // 
            this.mEditMenuItem.Caption = "&Edit";
            this.mEditMenuItem.Id = 9;
            this.mEditMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barSubItem6, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSelectAllMenuBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteMenuBarButtonItem, true)});
            this.mEditMenuItem.Name = "mEditMenuItem";
            // 
            // barSubItem6
            // 
            this.barSubItem6.Caption = "&Align Labels";
            this.barSubItem6.Id = 34;
            this.barSubItem6.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAlignLongestMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAlignTightMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAlignAutoMenuItem)});
            this.barSubItem6.Name = "barSubItem6";
            // 
            // mAlignLongestMenuItem
            // 
            this.mAlignLongestMenuItem.Caption = "Longest";
            this.mAlignLongestMenuItem.Id = 35;
            this.mAlignLongestMenuItem.Name = "mAlignLongestMenuItem";
            this.mAlignLongestMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mAlignLongestMenuItem_ItemClick);
            // 
            // mAlignTightMenuItem
            // 
            this.mAlignTightMenuItem.Caption = "Shortest";
            this.mAlignTightMenuItem.Id = 36;
            this.mAlignTightMenuItem.Name = "mAlignTightMenuItem";
            this.mAlignTightMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mAlignTightMenuItem_ItemClick);
            // 
            // mAlignAutoMenuItem
            // 
            this.mAlignAutoMenuItem.Caption = "Auto";
            this.mAlignAutoMenuItem.Id = 37;
            this.mAlignAutoMenuItem.Name = "mAlignAutoMenuItem";
            this.mAlignAutoMenuItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mAlignAutoMenuItem_ItemClick);
            // 
            // mSelectAllMenuBarButtonItem
            // 
            this.mSelectAllMenuBarButtonItem.Caption = "&Select All";
            this.mSelectAllMenuBarButtonItem.Id = 12;
            this.mSelectAllMenuBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Control));
            this.mSelectAllMenuBarButtonItem.Name = "mSelectAllMenuBarButtonItem";
            this.mSelectAllMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mSelectAllMenuBarButtonItem_ItemClick);
            // 
            // mDeleteMenuBarButtonItem
            // 
            this.mDeleteMenuBarButtonItem.Caption = "Remove Field";
            this.mDeleteMenuBarButtonItem.Id = 13;
            this.mDeleteMenuBarButtonItem.ImageIndex = 5;
            this.mDeleteMenuBarButtonItem.Name = "mDeleteMenuBarButtonItem";
            this.mDeleteMenuBarButtonItem.ItemClick += new DevExpress.XtraBars.ItemClickEventHandler(this.mDeleteMenuBarButtonItem_ItemClick);
            // 
            // mViewMenuItem
            // 
            this.mViewMenuItem.Caption = "&View";
            this.mViewMenuItem.Id = 10;
            this.mViewMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mTaskPaneMenuBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mPreviewFormBarButtonItem)});
            this.mViewMenuItem.Name = "mViewMenuItem";
            // 
            // mTaskPaneMenuBarButtonItem
            // 
            this.mTaskPaneMenuBarButtonItem.Caption = "&Task Pane";
            this.mTaskPaneMenuBarButtonItem.Checked = true;
            this.mTaskPaneMenuBarButtonItem.Id = 20;
            this.mTaskPaneMenuBarButtonItem.ImageIndex = 3;
            this.mTaskPaneMenuBarButtonItem.Name = "mTaskPaneMenuBarButtonItem";
            this.mTaskPaneMenuBarButtonItem.CheckedChanged += new DevExpress.XtraBars.ItemClickEventHandler(this.mTaskPaneMenuBarButtonItem_CheckedChanged);
            // 
            // mHelpMenuItem
            // 
            this.mHelpMenuItem.Caption = "&Help";
            this.mHelpMenuItem.Id = 16;
            this.mHelpMenuItem.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpMenuBaryButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mHelpContentsAndIndexMenuBarButtonItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAboutMenuBarButtonItem, true)});
            this.mHelpMenuItem.Name = "mHelpMenuItem";
            // 
            // mHelpMenuBaryButtonItem
            // 
            this.mHelpMenuBaryButtonItem.Caption = "&Help";
            this.mHelpMenuBaryButtonItem.Id = 17;
            this.mHelpMenuBaryButtonItem.ImageIndex = 4;
            this.mHelpMenuBaryButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut(System.Windows.Forms.Keys.F1);
            this.mHelpMenuBaryButtonItem.Name = "mHelpMenuBaryButtonItem";
            // 
            // mHelpContentsAndIndexMenuBarButtonItem
            // 
            this.mHelpContentsAndIndexMenuBarButtonItem.Caption = "Help &Contents and Index";
            this.mHelpContentsAndIndexMenuBarButtonItem.Id = 18;
            this.mHelpContentsAndIndexMenuBarButtonItem.ItemShortcut = new DevExpress.XtraBars.BarShortcut((System.Windows.Forms.Keys)(System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift));
            this.mHelpContentsAndIndexMenuBarButtonItem.Name = "mHelpContentsAndIndexMenuBarButtonItem";
            // 
            // mAboutMenuBarButtonItem
            // 
            this.mAboutMenuBarButtonItem.Caption = "About";
            this.mAboutMenuBarButtonItem.Id = 19;
            this.mAboutMenuBarButtonItem.Name = "mAboutMenuBarButtonItem";
            // 
            // bar3
            // 
            this.bar3.BarName = "Status bar";
            this.bar3.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.bar3.DockCol = 0;
            this.bar3.DockRow = 0;
            this.bar3.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.bar3.OptionsBar.AllowQuickCustomization = false;
            this.bar3.OptionsBar.DrawDragBorder = false;
            this.bar3.OptionsBar.UseWholeRow = true;
            this.bar3.Text = "Status bar";
            // 
            // mToolbarImageList
            // 
            this.mToolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mToolbarImageList.ImageStream")));
            this.mToolbarImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.mToolbarImageList.Images.SetKeyName(0, "saveHS.png");
            this.mToolbarImageList.Images.SetKeyName(1, "PropertiesHS.png");
            this.mToolbarImageList.Images.SetKeyName(2, "PrintPreviewHS.png");
            this.mToolbarImageList.Images.SetKeyName(3, "ICS-C-027 Show Hide Task Pane.bmp");
            this.mToolbarImageList.Images.SetKeyName(4, "ICS-C-015 Help.bmp");
            this.mToolbarImageList.Images.SetKeyName(5, "delete_16x.ico");
            this.mToolbarImageList.Images.SetKeyName(6, "Undo.png");
            this.mToolbarImageList.Images.SetKeyName(7, "Redo.png");
            // 
            // barCheckItem1
            // 
            this.barCheckItem1.Caption = "barCheckItem1";
            this.barCheckItem1.Id = 3;
            this.barCheckItem1.Name = "barCheckItem1";
            // 
            // barEditItem1
            // 
            this.barEditItem1.Caption = "barEditItem1";
            this.barEditItem1.Edit = this.repositoryItemTextEdit1;
            this.barEditItem1.Id = 6;
            this.barEditItem1.Name = "barEditItem1";
            // 
            // repositoryItemTextEdit1
            // 
            this.repositoryItemTextEdit1.AutoHeight = false;
            this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
            // 
            // barSubItem3
            // 
            this.barSubItem3.Caption = "Help";
            this.barSubItem3.Id = 11;
            this.barSubItem3.Name = "barSubItem3";
            // 
            // barButtonItem6
            // 
            this.barButtonItem6.Caption = "Help";
            this.barButtonItem6.Id = 15;
            this.barButtonItem6.Name = "barButtonItem6";
            // 
            // barStaticItem1
            // 
            this.barStaticItem1.Caption = "Canvas Siz";
            this.barStaticItem1.Id = 24;
            this.barStaticItem1.Name = "barStaticItem1";
            this.barStaticItem1.TextAlignment = System.Drawing.StringAlignment.Near;
            // 
            // barEditItem2
            // 
            this.barEditItem2.Caption = "barEditItem2";
            this.barEditItem2.Edit = this.repositoryItemTextEdit2;
            this.barEditItem2.Id = 25;
            this.barEditItem2.Name = "barEditItem2";
            // 
            // repositoryItemTextEdit2
            // 
            this.repositoryItemTextEdit2.AutoHeight = false;
            this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
            // 
            // barSubItem5
            // 
            this.barSubItem5.Caption = "Canvas Size";
            this.barSubItem5.Id = 26;
            this.barSubItem5.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem2),
            new DevExpress.XtraBars.LinkPersistInfo(this.barCheckItem3)});
            this.barSubItem5.Name = "barSubItem5";
            // 
            // barCheckItem2
            // 
            this.barCheckItem2.Caption = "800 x 600";
            this.barCheckItem2.Checked = true;
            this.barCheckItem2.Id = 28;
            this.barCheckItem2.Name = "barCheckItem2";
            // 
            // barCheckItem3
            // 
            this.barCheckItem3.Caption = "1024 x 768";
            this.barCheckItem3.Id = 29;
            this.barCheckItem3.Name = "barCheckItem3";
            // 
            // barButtonItem1
            // 
            this.barButtonItem1.Caption = "barButtonItem1";
            this.barButtonItem1.Id = 27;
            this.barButtonItem1.Name = "barButtonItem1";
            // 
            // barEditItem3
            // 
            this.barEditItem3.Caption = "barEditItem3";
            this.barEditItem3.Edit = this.repositoryItemTextEdit3;
            this.barEditItem3.Id = 30;
            this.barEditItem3.Name = "barEditItem3";
            // 
            // repositoryItemTextEdit3
            // 
            this.repositoryItemTextEdit3.AutoHeight = false;
            this.repositoryItemTextEdit3.Name = "repositoryItemTextEdit3";
            // 
            // mCanvasSizeComboBox
            // 
            this.mCanvasSizeComboBox.Caption = "Canvas Size";
            this.mCanvasSizeComboBox.Edit = this.mSizeSelectCombo;
            this.mCanvasSizeComboBox.EditValue = "From Properties";
            this.mCanvasSizeComboBox.Id = 31;
            this.mCanvasSizeComboBox.Name = "mCanvasSizeComboBox";
            this.mCanvasSizeComboBox.EditValueChanged += new System.EventHandler(this.mCanvasSizeComboBox_EditValueChanged);
            // 
            // mSizeSelectCombo
            // 
            this.mSizeSelectCombo.AutoHeight = false;
            this.mSizeSelectCombo.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo, "", 10, true, true, false, DevExpress.XtraEditors.ImageLocation.MiddleCenter, null, new DevExpress.Utils.KeyShortcut(System.Windows.Forms.Keys.None), serializableAppearanceObject1, "", null, null, false)});
            this.mSizeSelectCombo.Items.AddRange(new object[] {
            "From Properties",
            "800x600",
            "1024x768",
            "1152x864",
            "1280x1024"});
            this.mSizeSelectCombo.Name = "mSizeSelectCombo";
            this.mSizeSelectCombo.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // barButtonItem2
            // 
            this.barButtonItem2.Caption = "barButtonItem2";
            this.barButtonItem2.Id = 32;
            this.barButtonItem2.Name = "barButtonItem2";
            // 
            // mAlignLabels
            // 
            this.mAlignLabels.Caption = "&Align Labels";
            this.mAlignLabels.Id = 33;
            this.mAlignLabels.Name = "mAlignLabels";
            // 
            // mLargeToolbarImageList
            // 
            this.mLargeToolbarImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mLargeToolbarImageList.ImageStream")));
            this.mLargeToolbarImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.mLargeToolbarImageList.Images.SetKeyName(0, "ICS-C-010 Save.bmp");
            this.mLargeToolbarImageList.Images.SetKeyName(1, "PrintPreview.bmp");
            this.mLargeToolbarImageList.Images.SetKeyName(2, "Properties.bmp");
            // 
            // repositoryItemComboBox1
            // 
            this.repositoryItemComboBox1.AutoHeight = false;
            this.repositoryItemComboBox1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.repositoryItemComboBox1.Items.AddRange(new object[] {
            "Caramel",
            "MoneyTwins",
            "Lilian",
            "The Asphalt World",
            "iMaginary",
            "Black",
            "Blue"});
            this.repositoryItemComboBox1.Name = "repositoryItemComboBox1";
            // 
            // splitContainerControl1
            // 
            this.splitContainerControl1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainerControl1.Location = new System.Drawing.Point(0, 59);
            this.splitContainerControl1.Margin = new System.Windows.Forms.Padding(0);
            this.splitContainerControl1.Name = "splitContainerControl1";
            // 
            // splitContainerControl1.Panel1
            // 
            this.splitContainerControl1.Panel1.Controls.Add(this.mFieldTabControl);
            this.splitContainerControl1.Panel1.Text = "LeftPanel";
            // 
            // splitContainerControl1.Panel2
            // 
            this.splitContainerControl1.Panel2.Text = "RightPanel";
            this.splitContainerControl1.Size = new System.Drawing.Size(815, 559);
            this.splitContainerControl1.SplitterPosition = 292;
            this.splitContainerControl1.TabIndex = 4;
            this.splitContainerControl1.Text = "splitContainerControl1";
            // 
            // mFieldTabControl
            // 
            this.mFieldTabControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mFieldTabControl.HeaderLocation = DevExpress.XtraTab.TabHeaderLocation.Left;
            this.mFieldTabControl.Location = new System.Drawing.Point(0, 0);
            this.mFieldTabControl.Margin = new System.Windows.Forms.Padding(0);
            this.mFieldTabControl.Name = "mFieldTabControl";
            this.mFieldTabControl.SelectedTabPage = this.mFieldBankTabPage;
            this.mFieldTabControl.Size = new System.Drawing.Size(292, 559);
            this.mFieldTabControl.TabIndex = 1;
            this.mFieldTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.mFieldBankTabPage,
            this.mPropertiesTabPage,
            this.mUsedFieldsTab});
            // 
            // mFieldBankTabPage
            // 
            this.mFieldBankTabPage.Margin = new System.Windows.Forms.Padding(0);
            this.mFieldBankTabPage.Name = "mFieldBankTabPage";
            this.mFieldBankTabPage.Size = new System.Drawing.Size(285, 530);
            this.mFieldBankTabPage.Text = "Field Bank";
            // 
            // mPropertiesTabPage
            // 
            this.mPropertiesTabPage.Name = "mPropertiesTabPage";
            this.mPropertiesTabPage.Size = new System.Drawing.Size(285, 530);
            this.mPropertiesTabPage.Text = "Properties";
            // 
            // mUsedFieldsTab
            // 
            this.mUsedFieldsTab.Name = "mUsedFieldsTab";
            this.mUsedFieldsTab.Size = new System.Drawing.Size(285, 530);
            this.mUsedFieldsTab.Text = "Used Fields";
            // 
            // FormDesignerDialog
            // 
            this.AllowDrop = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(815, 640);
            this.Controls.Add(this.splitContainerControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.MinimumSize = new System.Drawing.Size(300, 200);
            this.Name = "FormDesignerDialog";
            this.ShowInTaskbar = false;
            this.Text = "FormDesignerDialog";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDesignerDialog_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSizeSelectCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemComboBox1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainerControl1)).EndInit();
            this.splitContainerControl1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mFieldTabControl)).EndInit();
            this.mFieldTabControl.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraBars.BarManager mBarManager;
        private DevExpress.XtraBars.Bar bar1;
        private DevExpress.XtraBars.Bar bar2;
        private DevExpress.XtraBars.Bar bar3;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraEditors.SplitContainerControl splitContainerControl1;
        private DevExpress.XtraBars.BarLargeButtonItem mPreviewFormBarButtonItem;
        private DevExpress.XtraBars.BarSubItem mFileBarMenuItem;
        private DevExpress.XtraBars.BarCheckItem barCheckItem1;
        private DevExpress.XtraBars.BarLargeButtonItem mSaveMenuBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem mSaveAndCloseMenuBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem mExitMenuBarButtonItem;
        private DevExpress.XtraBars.BarEditItem barEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
        private DevExpress.XtraBars.BarSubItem mEditMenuItem;
        private DevExpress.XtraBars.BarLargeButtonItem mSelectAllMenuBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem mDeleteMenuBarButtonItem;
        private DevExpress.XtraBars.BarSubItem mViewMenuItem;
        private DevExpress.XtraBars.BarSubItem barSubItem3;
        private DevExpress.XtraBars.BarLargeButtonItem barButtonItem6;
        private DevExpress.XtraBars.BarCheckItem mTaskPaneMenuBarButtonItem;
        private DevExpress.XtraBars.BarSubItem mHelpMenuItem;
        private DevExpress.XtraBars.BarLargeButtonItem mHelpMenuBaryButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem mHelpContentsAndIndexMenuBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem mAboutMenuBarButtonItem;
        private DevExpress.XtraBars.BarLargeButtonItem mPropertiesToolbarButtonItem;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox repositoryItemComboBox1;
        private System.Windows.Forms.ImageList mToolbarImageList;
        private DevExpress.XtraBars.BarSubItem barSubItem5;
        private DevExpress.XtraBars.BarCheckItem barCheckItem2;
        private DevExpress.XtraBars.BarCheckItem barCheckItem3;
        private DevExpress.XtraBars.BarStaticItem barStaticItem1;
        private DevExpress.XtraBars.BarEditItem barEditItem2;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
        private DevExpress.XtraBars.BarButtonItem barButtonItem1;
        private DevExpress.XtraBars.BarEditItem mCanvasSizeComboBox;
        private DevExpress.XtraEditors.Repository.RepositoryItemComboBox mSizeSelectCombo;
        private DevExpress.XtraBars.BarEditItem barEditItem3;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit3;
        private DevExpress.XtraTab.XtraTabControl mFieldTabControl;
        private DevExpress.XtraTab.XtraTabPage mFieldBankTabPage;
        private DevExpress.XtraTab.XtraTabPage mPropertiesTabPage;
        private DevExpress.XtraTab.XtraTabPage mUsedFieldsTab;
        private DevExpress.XtraBars.BarButtonItem barButtonItem2;
        private DevExpress.XtraBars.BarButtonItem mAlignLabels;
        private DevExpress.XtraBars.BarSubItem barSubItem6;
        private DevExpress.XtraBars.BarButtonItem mAlignLongestMenuItem;
        private DevExpress.XtraBars.BarButtonItem mAlignTightMenuItem;
        private DevExpress.XtraBars.BarButtonItem mAlignAutoMenuItem;
        private System.Windows.Forms.ImageList mLargeToolbarImageList;
    }
}
