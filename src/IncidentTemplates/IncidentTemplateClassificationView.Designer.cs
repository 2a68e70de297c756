namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    partial class IncidentTemplateClassificationView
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentTemplateClassificationView));
            this.mClassificationsGridControl = new DevExpress.XtraGrid.GridControl();
            this.mClassificationsBS = new System.Windows.Forms.BindingSource(this.components);
            this.mClassificationsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mFriendlyNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mListNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.AddClassificationCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.RemoveClassificationCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.mClassificationListStringList = new DevExpress.XtraBars.BarListItem();
            this.mRemoveClassificationItem = new DevExpress.XtraBars.BarButtonItem();
            this.mAddClassificationItem = new DevExpress.XtraBars.BarButtonItem();
            this.mListTypesPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
            this.mClassificationToolbar = new DevExpress.XtraBars.Bar();
            this.mClassificationDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mImages = new System.Windows.Forms.ImageList(this.components);
            this.mKeywordEdit = new DevExpress.XtraEditors.TextEdit();
            this.mAddClassificationLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mListTypesPopupMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mKeywordEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // mClassificationsGridControl
            this.mClassificationsGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.mClassificationsGridControl.DataSource = this.mClassificationsBS;
            this.mClassificationsGridControl.EmbeddedNavigator.Name = "";
            this.mClassificationsGridControl.Location = new System.Drawing.Point(3, 3);
            this.mClassificationsGridControl.MainView = this.mClassificationsGridView;
            this.mClassificationsGridControl.Name = "mClassificationsGridControl";
            this.mClassificationsGridControl.Size = new System.Drawing.Size(680, 177);
            this.mClassificationsGridControl.TabIndex = 0;
            this.mClassificationsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mClassificationsGridView});
            // mClassificationsGridView
            this.mClassificationsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mFriendlyNameColumn,
            this.mListNameColumn,
            this.mPathColumn});
            this.mClassificationsGridView.GridControl = this.mClassificationsGridControl;
            this.mClassificationsGridView.Name = "mClassificationsGridView";
            this.mClassificationsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mFriendlyNameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mClassificationsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mClassificationsGridView_SelectionChanged);
            // mFriendlyNameColumn
            this.mFriendlyNameColumn.Caption = "Code/Name";
            this.mFriendlyNameColumn.FieldName = "FriendlyName";
            this.mFriendlyNameColumn.Name = "mFriendlyNameColumn";
            this.mFriendlyNameColumn.Visible = true;
            this.mFriendlyNameColumn.VisibleIndex = 0;
            // mListNameColumn
            this.mListNameColumn.Caption = "List";
            this.mListNameColumn.FieldName = "ListName";
            this.mListNameColumn.Name = "mListNameColumn";
            this.mListNameColumn.Visible = true;
            this.mListNameColumn.VisibleIndex = 1;
            // mPathColumn
            this.mPathColumn.Caption = "Path";
            this.mPathColumn.FieldName = "Path";
            this.mPathColumn.Name = "mPathColumn";
            this.mPathColumn.Visible = true;
            this.mPathColumn.VisibleIndex = 2;
            // mCommandManager
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.AddClassificationCommand,
            this.RemoveClassificationCommand});
            // AddClassificationCommand
            this.AddClassificationCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddClassification;
            this.AddClassificationCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.AddClassificationCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // RemoveClassificationCommand
            this.RemoveClassificationCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.RemoveClassification;
            this.RemoveClassificationCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
            this.RemoveClassificationCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
            // mClassificationListStringList
            this.mClassificationListStringList.Caption = "Classification Lists";
            this.mCommandManager.SetCommand(this.mClassificationListStringList, this.AddClassificationCommand);
            this.mClassificationListStringList.Id = 2;
            this.mClassificationListStringList.Name = "mClassificationListStringList";
            // mRemoveClassificationItem
            this.mRemoveClassificationItem.Caption = "&Remove Classification";
            this.mCommandManager.SetCommand(this.mRemoveClassificationItem, this.RemoveClassificationCommand);
            this.mRemoveClassificationItem.Hint = "Remove Classification";
            this.mRemoveClassificationItem.Id = 1;
            this.mRemoveClassificationItem.ImageIndex = 1;
            this.mRemoveClassificationItem.Name = "mRemoveClassificationItem";
            // mAddClassificationItem
            this.mAddClassificationItem.ButtonStyle = DevExpress.XtraBars.BarButtonStyle.DropDown;
            this.mAddClassificationItem.Caption = "&Add Classification";
            this.mCommandManager.SetCommand(this.mAddClassificationItem, this.AddClassificationCommand);
            this.mAddClassificationItem.DropDownControl = this.mListTypesPopupMenu;
            this.mAddClassificationItem.Hint = "Press to add an item from \'All Lists\' or select a specific list from the drop-dow" +
                "n.";
            this.mAddClassificationItem.Id = 3;
            this.mAddClassificationItem.ImageIndex = 0;
            this.mAddClassificationItem.Name = "mAddClassificationItem";
            // mListTypesPopupMenu
            this.mListTypesPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mClassificationListStringList)});
            this.mListTypesPopupMenu.Manager = this.mBarManager;
            this.mListTypesPopupMenu.Name = "mListTypesPopupMenu";
            // mBarManager
            this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mClassificationToolbar});
            this.mBarManager.DockControls.Add(this.barDockControlTop);
            this.mBarManager.DockControls.Add(this.barDockControlBottom);
            this.mBarManager.DockControls.Add(this.barDockControlLeft);
            this.mBarManager.DockControls.Add(this.barDockControlRight);
            this.mBarManager.DockControls.Add(this.mClassificationDockControl);
            this.mBarManager.Form = this;
            this.mBarManager.Images = this.mImages;
            this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mRemoveClassificationItem,
            this.mClassificationListStringList,
            this.mAddClassificationItem});
            this.mBarManager.MaxItemId = 9;
            this.mBarManager.ShowShortcutInScreenTips = false;
            // mClassificationToolbar
            this.mClassificationToolbar.BarName = "Classification";
            this.mClassificationToolbar.DockCol = 0;
            this.mClassificationToolbar.DockRow = 0;
            this.mClassificationToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
            this.mClassificationToolbar.FloatLocation = new System.Drawing.Point(-638, 340);
            this.mClassificationToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddClassificationItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mRemoveClassificationItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddClassificationItem)});
            this.mClassificationToolbar.Offset = 17;
            this.mClassificationToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mClassificationToolbar.OptionsBar.DisableCustomization = true;
            this.mClassificationToolbar.OptionsBar.DrawDragBorder = false;
            this.mClassificationToolbar.OptionsBar.MultiLine = true;
            this.mClassificationToolbar.StandaloneBarDockControl = this.mClassificationDockControl;
            this.mClassificationToolbar.Text = "Custom 2";
            // mClassificationDockControl
            this.mClassificationDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mClassificationDockControl.Location = new System.Drawing.Point(608, 186);
            this.mClassificationDockControl.Name = "mClassificationDockControl";
            this.mClassificationDockControl.Size = new System.Drawing.Size(64, 23);
            this.mClassificationDockControl.Text = "standaloneBarDockControl1";
            // mImages
            this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
            this.mImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mImages.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
            this.mImages.Images.SetKeyName(1, "ICI-C-018 Delete Action.bmp");
            // mKeywordEdit
            this.mKeywordEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mKeywordEdit.Location = new System.Drawing.Point(378, 189);
            this.mKeywordEdit.Name = "mKeywordEdit";
            this.mKeywordEdit.Properties.Appearance.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Italic);
            this.mKeywordEdit.Properties.Appearance.Options.UseFont = true;
            this.mKeywordEdit.Size = new System.Drawing.Size(224, 20);
            this.mKeywordEdit.TabIndex = 5;
            this.mKeywordEdit.ToolTip = "Enter a value and press \'+\' to search for a match or leave it empty to browse for" +
                " a match.";
            this.mKeywordEdit.EditValueChanged += new System.EventHandler(this.mKeywordEdit_EditValueChanged);
            this.mKeywordEdit.KeyUp += new System.Windows.Forms.KeyEventHandler(this.mKeywordEdit_KeyUp);
            this.mKeywordEdit.CustomDisplayText += new DevExpress.XtraEditors.Controls.CustomDisplayTextEventHandler(this.mKeywordEdit_CustomDisplayText);
            // mAddClassificationLabel
            this.mAddClassificationLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.mAddClassificationLabel.AutoSize = true;
            this.mAddClassificationLabel.Location = new System.Drawing.Point(277, 192);
            this.mAddClassificationLabel.Name = "mAddClassificationLabel";
            this.mAddClassificationLabel.Size = new System.Drawing.Size(95, 13);
            this.mAddClassificationLabel.TabIndex = 7;
            this.mAddClassificationLabel.Text = "Add Classification:";
            // IncidentTemplateClassificationView
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mAddClassificationLabel);
            this.Controls.Add(this.mKeywordEdit);
            this.Controls.Add(this.mClassificationDockControl);
            this.Controls.Add(this.mClassificationsGridControl);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "IncidentTemplateClassificationView";
            this.Size = new System.Drawing.Size(686, 218);
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mListTypesPopupMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mKeywordEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevExpress.XtraGrid.GridControl mClassificationsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView mClassificationsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mFriendlyNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mListNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mPathColumn;
        private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
        private OblaVo.Bacchus.CommandsCore.Command AddClassificationCommand;
        private OblaVo.Bacchus.CommandsCore.Command RemoveClassificationCommand;
        private System.Windows.Forms.ImageList mImages;
        private DevExpress.XtraBars.StandaloneBarDockControl mClassificationDockControl;
        private DevExpress.XtraBars.BarManager mBarManager;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.Bar mClassificationToolbar;
        private DevExpress.XtraBars.BarListItem mClassificationListStringList;
        private DevExpress.XtraBars.BarButtonItem mRemoveClassificationItem;
		private DevExpress.XtraEditors.TextEdit mKeywordEdit;
        private System.Windows.Forms.BindingSource mClassificationsBS;
        private DevExpress.XtraBars.BarButtonItem mAddClassificationItem;
        private DevExpress.XtraBars.PopupMenu mListTypesPopupMenu;
        private System.Windows.Forms.Label mAddClassificationLabel;
    }
}
