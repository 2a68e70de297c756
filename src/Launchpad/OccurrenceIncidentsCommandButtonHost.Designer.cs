using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.CommandsCore;

namespace OblaVo.Bacchus.Windows.Occurrences.Launchpad
{
    partial class OccurrenceIncidentsCommandButtonHost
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccurrenceIncidentsCommandButtonHost));
            this.mSearchFilter = new OblaVo.Bacchus.Common.Windows.Controls.SearchFilter();
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.ShowKeywordSearchCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.SearchForIncidentsCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.NewIncidentCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OpenMRUItemCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ShowRecentlyViewedCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ShowFoldersCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ShowMyFoldersCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ShowSearchFoldersCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OpenMyFolderCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.OpenSearchFolderCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mNewIncidentButton = new DevExpress.XtraEditors.SimpleButton();
            this.mImages = new System.Windows.Forms.ImageList(this.components);
            this.mRecentlyViewedListItem = new DevExpress.XtraBars.BarListItem();
            this.mFoldersButton = new DevExpress.XtraEditors.SimpleButton();
            this.mRecentlyViewedButton = new DevExpress.XtraEditors.SimpleButton();
            this.mMyFoldersList = new DevExpress.XtraBars.BarSubItem();
            this.mMyFoldersListItem = new DevExpress.XtraBars.BarListItem();
            this.mSearchFoldersList = new DevExpress.XtraBars.BarSubItem();
            this.mSearchFoldersListItem = new DevExpress.XtraBars.BarListItem();
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mRecentlyViewedPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mFoldersPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRecentlyViewedPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFoldersPopupMenu)).BeginInit();
            this.SuspendLayout();
            // 
            // mSearchFilter
            // 
            this.mSearchFilter.Code = OblaVo.Filters.Conditions.Operator.Contains;
            this.mCommandManager.SetCommand(this.mSearchFilter, this.ShowKeywordSearchCommand);
            this.mSearchFilter.Condition = null;
            this.mSearchFilter.DisplayFields = "Number;Title";
            this.mSearchFilter.DisplayFieldsList = new string[] {
        "Number",
        "Title"};
            this.mSearchFilter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.mSearchFilter.FieldName = "OccurrenceIncident.Number;OccurrenceIncident.Title";
            this.mSearchFilter.FieldNames = new string[] {
        "OccurrenceIncident.Number",
        "OccurrenceIncident.Title"};
            this.mSearchFilter.Location = new System.Drawing.Point(0, 77);
            this.mSearchFilter.Name = "mSearchFilter";
            this.mSearchFilter.NotPanelVisible = true;
            this.mSearchFilter.NotQuantifier = OblaVo.Filters.Conditions.Quantifier.None;
            this.mSearchFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mSearchFilter.Size = new System.Drawing.Size(298, 26);
            this.mSearchFilter.TabIndex = 0;
            this.mSearchFilter.Title = "";
            this.mSearchFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mSearchFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mSearchFilter.SearchClicked += new System.EventHandler(this.mSearchFilter_SearchClicked);
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.SearchForIncidentsCommand,
            this.NewIncidentCommand,
            this.OpenMRUItemCommand,
            this.ShowKeywordSearchCommand,
            this.ShowRecentlyViewedCommand,
            this.ShowFoldersCommand,
            this.ShowMyFoldersCommand,
            this.ShowSearchFoldersCommand,
            this.OpenMyFolderCommand,
            this.OpenSearchFolderCommand});
            // 
            // ShowKeywordSearchCommand
            // 
            this.ShowKeywordSearchCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.None;
            this.ShowKeywordSearchCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ShowKeywordSearchCommand_Update);
            // 
            // SearchForIncidentsCommand
            // 
            this.SearchForIncidentsCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.SearchOccurrenceIncidentsCommand;
            this.SearchForIncidentsCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.SearchForIncidentsCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // NewIncidentCommand
            // 
            this.NewIncidentCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.NewOccurrenceIncidentCommand;
            this.NewIncidentCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.NewIncidentCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // 
            // OpenMRUItemCommand
            // 
            this.OpenMRUItemCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.None;
            this.OpenMRUItemCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.OpenMRUItemCommand_Execute);
            // 
            // ShowRecentlyViewedCommand
            // 
            this.ShowRecentlyViewedCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.None;
            this.ShowRecentlyViewedCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ShowRecentlyViewedCommand_Update);
            // 
            // ShowFoldersCommand
            // 
            this.ShowFoldersCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.None;
            this.ShowFoldersCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ShowFoldersCommand_Update);
            // 
            // ShowMyFoldersCommand
            // 
            this.ShowMyFoldersCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.None;
            this.ShowMyFoldersCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ShowMyFoldersCommand_Update);
            // 
            // ShowSearchFoldersCommand
            // 
            this.ShowSearchFoldersCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.None;
            this.ShowSearchFoldersCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ShowSearchFoldersCommand_Update);
            // 
            // OpenMyFolderCommand
            // 
            this.OpenMyFolderCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.None;
            this.OpenMyFolderCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.OpenFolderCommand_Execute);
            // 
            // OpenSearchFolderCommand
            // 
            this.OpenSearchFolderCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.None;
            this.OpenSearchFolderCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.OpenSearchFolderCommand_Execute);
            // 
            // mNewIncidentButton
            // 
            this.mNewIncidentButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mNewIncidentButton.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(137)))), ((int)(((byte)(190)))));
            this.mNewIncidentButton.Appearance.Options.UseBorderColor = true;
            this.mNewIncidentButton.Appearance.Options.UseTextOptions = true;
            this.mNewIncidentButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mCommandManager.SetCommand(this.mNewIncidentButton, this.NewIncidentCommand);
            this.mNewIncidentButton.ImageIndex = 0;
            this.mNewIncidentButton.ImageList = this.mImages;
            this.mNewIncidentButton.Location = new System.Drawing.Point(0, 3);
            this.mNewIncidentButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.mNewIncidentButton.Name = "mNewIncidentButton";
            this.mNewIncidentButton.Size = new System.Drawing.Size(294, 23);
            this.mNewIncidentButton.TabIndex = 1;
            this.mNewIncidentButton.Text = "New";
            // 
            // mImages
            // 
            this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
            this.mImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mImages.Images.SetKeyName(0, "ICN-C-002.bmp");
            this.mImages.Images.SetKeyName(1, "ICS-C-013 Cascade Windows.bmp");
            this.mImages.Images.SetKeyName(2, "ICS-I-076 Public Virtual Folder.bmp");
            // 
            // mRecentlyViewedListItem
            // 
            this.mRecentlyViewedListItem.Caption = "Recently Viewed";
            this.mCommandManager.SetCommand(this.mRecentlyViewedListItem, this.OpenMRUItemCommand);
            this.mRecentlyViewedListItem.Id = 4;
            this.mRecentlyViewedListItem.Name = "mRecentlyViewedListItem";
            // 
            // mFoldersButton
            // 
            this.mFoldersButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mFoldersButton.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(137)))), ((int)(((byte)(190)))));
            this.mFoldersButton.Appearance.Options.UseBorderColor = true;
            this.mFoldersButton.Appearance.Options.UseTextOptions = true;
            this.mFoldersButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mCommandManager.SetCommand(this.mFoldersButton, this.ShowFoldersCommand);
            this.mFoldersButton.ImageIndex = 2;
            this.mFoldersButton.ImageList = this.mImages;
            this.mFoldersButton.Location = new System.Drawing.Point(0, 53);
            this.mFoldersButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.mFoldersButton.Name = "mFoldersButton";
            this.mFoldersButton.Size = new System.Drawing.Size(294, 23);
            this.mFoldersButton.TabIndex = 5;
            this.mFoldersButton.Text = "Folders";
            this.mFoldersButton.Click += new System.EventHandler(this.mFoldersButton_Click);
            // 
            // mRecentlyViewedButton
            // 
            this.mRecentlyViewedButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mRecentlyViewedButton.Appearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(158)))), ((int)(((byte)(137)))), ((int)(((byte)(190)))));
            this.mRecentlyViewedButton.Appearance.Options.UseBorderColor = true;
            this.mRecentlyViewedButton.Appearance.Options.UseTextOptions = true;
            this.mRecentlyViewedButton.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Near;
            this.mCommandManager.SetCommand(this.mRecentlyViewedButton, this.ShowRecentlyViewedCommand);
            this.mRecentlyViewedButton.ImageIndex = 1;
            this.mRecentlyViewedButton.ImageList = this.mImages;
            this.mRecentlyViewedButton.Location = new System.Drawing.Point(0, 28);
            this.mRecentlyViewedButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.mRecentlyViewedButton.Name = "mRecentlyViewedButton";
            this.mRecentlyViewedButton.Size = new System.Drawing.Size(294, 23);
            this.mRecentlyViewedButton.TabIndex = 4;
            this.mRecentlyViewedButton.Text = "Recently Viewed";
            this.mRecentlyViewedButton.Click += new System.EventHandler(this.mRecentlyViewedButton_Click);
            // 
            // mMyFoldersList
            // 
            this.mMyFoldersList.Caption = "My Folders";
            this.mCommandManager.SetCommand(this.mMyFoldersList, this.ShowMyFoldersCommand);
            this.mMyFoldersList.Id = 0;
            this.mMyFoldersList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mMyFoldersListItem)});
            this.mMyFoldersList.Name = "mMyFoldersList";
            // 
            // mMyFoldersListItem
            // 
            this.mMyFoldersListItem.Caption = "MyFoldersList";
            this.mCommandManager.SetCommand(this.mMyFoldersListItem, this.OpenMyFolderCommand);
            this.mMyFoldersListItem.Id = 2;
            this.mMyFoldersListItem.Name = "mMyFoldersListItem";
            // 
            // mSearchFoldersList
            // 
            this.mSearchFoldersList.Caption = "Search Folders";
            this.mCommandManager.SetCommand(this.mSearchFoldersList, this.ShowSearchFoldersCommand);
            this.mSearchFoldersList.Id = 1;
            this.mSearchFoldersList.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mSearchFoldersListItem)});
            this.mSearchFoldersList.Name = "mSearchFoldersList";
            // 
            // mSearchFoldersListItem
            // 
            this.mSearchFoldersListItem.Caption = "SearchFolders";
            this.mCommandManager.SetCommand(this.mSearchFoldersListItem, this.OpenSearchFolderCommand);
            this.mSearchFoldersListItem.Id = 3;
            this.mSearchFoldersListItem.Name = "mSearchFoldersListItem";
            // 
            // mBarManager
            // 
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.Form = this;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mMyFoldersList,
            this.mSearchFoldersList,
            this.mMyFoldersListItem,
            this.mSearchFoldersListItem,
            this.mRecentlyViewedListItem});
            this.mBarManager.MaxItemId = 5;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Size = new System.Drawing.Size(298, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 103);
            this.barDockControlBottom.Size = new System.Drawing.Size(298, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 103);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(298, 0);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 103);
            // 
            // mRecentlyViewedPopupMenu
            // 
            this.mRecentlyViewedPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mRecentlyViewedListItem)});
            this.mRecentlyViewedPopupMenu.Manager = this.mBarManager;
            this.mRecentlyViewedPopupMenu.Name = "mRecentlyViewedPopupMenu";
            // 
            // mFoldersPopupMenu
            // 
            this.mFoldersPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mMyFoldersList),
            new DevExpress.XtraBars.LinkPersistInfo(this.mSearchFoldersList)});
            this.mFoldersPopupMenu.Manager = this.mBarManager;
            this.mFoldersPopupMenu.Name = "mFoldersPopupMenu";
            // 
            // OccurrenceIncidentsCommandButtonHost
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mFoldersButton);
            this.Controls.Add(this.mRecentlyViewedButton);
            this.Controls.Add(this.mNewIncidentButton);
            this.Controls.Add(this.mSearchFilter);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "OccurrenceIncidentsCommandButtonHost";
            this.Size = new System.Drawing.Size(298, 103);
            this.Load += new System.EventHandler(this.OccurrenceIncidentsCommandButtonHost_Load);
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRecentlyViewedPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFoldersPopupMenu)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private OblaVo.Bacchus.Common.Windows.Controls.SearchFilter mSearchFilter;
        private CommandManager mCommandManager;
        private Command SearchForIncidentsCommand;
        private System.Windows.Forms.ImageList mImages;
        private SimpleButton mNewIncidentButton;
        private Command NewIncidentCommand;
        private BarManager mBarManager;
        private BarDockControl barDockControlTop;
        private BarDockControl barDockControlBottom;
        private BarDockControl barDockControlLeft;
        private BarDockControl barDockControlRight;
        private SimpleButton mFoldersButton;
        private SimpleButton mRecentlyViewedButton;
        private BarSubItem mMyFoldersList;
        private BarListItem mMyFoldersListItem;
        private BarSubItem mSearchFoldersList;
        private BarListItem mSearchFoldersListItem;
        private BarListItem mRecentlyViewedListItem;
        private PopupMenu mFoldersPopupMenu;
        private PopupMenu mRecentlyViewedPopupMenu;
        private Command OpenMRUItemCommand;
        private Command ShowKeywordSearchCommand;
        private Command ShowRecentlyViewedCommand;
        private Command ShowFoldersCommand;
        private Command ShowMyFoldersCommand;
        private Command ShowSearchFoldersCommand;
        private Command OpenMyFolderCommand;
        private Command OpenSearchFolderCommand;

    }
}
