namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	partial class IncidentStageAttachmentView
	{
		#region Component Designer generated code
		
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentStageAttachmentView));
			this.mAttachmentsGrid = new DevExpress.XtraGrid.GridControl();
			this.mAttachmentsBS = new System.Windows.Forms.BindingSource(this.components);
			this.mAttachmentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
			this.mAttachmentsToolbar = new DevExpress.XtraBars.Bar();
			this.mAddAttachmentItem = new DevExpress.XtraBars.BarButtonItem();
			this.mEditAttachmentItem = new DevExpress.XtraBars.BarButtonItem();
			this.mDeleteAttachmentItem = new DevExpress.XtraBars.BarButtonItem();
			this.mViewAttachmentItem = new DevExpress.XtraBars.BarButtonItem();
			this.mAttachmentsDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mImages = new System.Windows.Forms.ImageList(this.components);
			this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
			this.NewAttachment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.EditAttachment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.DeleteAttachment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.ViewAttachment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.mAttachmentsContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mAttachmentsGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mAttachmentsBS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mAttachmentsGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mAttachmentsContextMenu)).BeginInit();
			this.SuspendLayout();
			// 
			// mAttachmentsGrid
			// 
			this.mAttachmentsGrid.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
			this.mAttachmentsGrid.DataSource = this.mAttachmentsBS;
			this.mAttachmentsGrid.EmbeddedNavigator.Name = "";
			this.mAttachmentsGrid.Location = new System.Drawing.Point(3, 3);
			this.mAttachmentsGrid.MainView = this.mAttachmentsGridView;
			this.mAttachmentsGrid.Name = "mAttachmentsGrid";
			this.mAttachmentsGrid.Size = new System.Drawing.Size(581, 143);
			this.mAttachmentsGrid.TabIndex = 0;
			this.mAttachmentsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mAttachmentsGridView});
			// 
			// mAttachmentsGridView
			// 
			this.mAttachmentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mNameColumn});
			this.mAttachmentsGridView.GridControl = this.mAttachmentsGrid;
			this.mAttachmentsGridView.Name = "mAttachmentsGridView";
			this.mAttachmentsGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mAttachmentsGridView_SelectionChanged);
			this.mAttachmentsGridView.DoubleClick += new System.EventHandler(this.mAttachmentsGridView_DoubleClick);
			this.mAttachmentsGridView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mAttachmentsGridView_ShowGridMenu);
			// 
			// mNameColumn
			// 
			this.mNameColumn.Caption = "Attachment";
			this.mNameColumn.FieldName = "Name";
			this.mNameColumn.Name = "mNameColumn";
			this.mNameColumn.Visible = true;
			this.mNameColumn.VisibleIndex = 0;
			// 
			// mBarManager
			// 
			this.mBarManager.AllowCustomization = false;
			this.mBarManager.AllowQuickCustomization = false;
			this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mAttachmentsToolbar});
			this.mBarManager.DockControls.Add(this.barDockControlTop);
			this.mBarManager.DockControls.Add(this.barDockControlBottom);
			this.mBarManager.DockControls.Add(this.barDockControlLeft);
			this.mBarManager.DockControls.Add(this.barDockControlRight);
			this.mBarManager.DockControls.Add(this.mAttachmentsDockControl);
			this.mBarManager.Form = this;
			this.mBarManager.Images = this.mImages;
			this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mAddAttachmentItem,
            this.mEditAttachmentItem,
            this.mDeleteAttachmentItem,
            this.mViewAttachmentItem});
			this.mBarManager.MaxItemId = 4;
			// 
			// mAttachmentsToolbar
			// 
			this.mAttachmentsToolbar.BarName = "Main menu";
			this.mAttachmentsToolbar.DockCol = 0;
			this.mAttachmentsToolbar.DockRow = 0;
			this.mAttachmentsToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.mAttachmentsToolbar.FloatLocation = new System.Drawing.Point(-403, 237);
			this.mAttachmentsToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddAttachmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditAttachmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteAttachmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewAttachmentItem)});
			this.mAttachmentsToolbar.OptionsBar.AllowQuickCustomization = false;
			this.mAttachmentsToolbar.OptionsBar.DisableCustomization = true;
			this.mAttachmentsToolbar.OptionsBar.DrawDragBorder = false;
			this.mAttachmentsToolbar.OptionsBar.MultiLine = true;
			this.mAttachmentsToolbar.OptionsBar.UseWholeRow = true;
			this.mAttachmentsToolbar.StandaloneBarDockControl = this.mAttachmentsDockControl;
			this.mAttachmentsToolbar.Text = "Main menu";
			// 
			// mAddAttachmentItem
			// 
			this.mAddAttachmentItem.Caption = "&Add Attachment";
			this.mCommandManager.SetCommand(this.mAddAttachmentItem, this.NewAttachment);
			this.mAddAttachmentItem.Hint = "Add Attachment";
			this.mAddAttachmentItem.Id = 0;
			this.mAddAttachmentItem.ImageIndex = 0;
			this.mAddAttachmentItem.Name = "mAddAttachmentItem";
			// 
			// mEditAttachmentItem
			// 
			this.mEditAttachmentItem.Caption = "&Open";
			this.mCommandManager.SetCommand(this.mEditAttachmentItem, this.EditAttachment);
			this.mEditAttachmentItem.Hint = "Edit Attachment";
			this.mEditAttachmentItem.Id = 1;
			this.mEditAttachmentItem.ImageIndex = 1;
			this.mEditAttachmentItem.Name = "mEditAttachmentItem";
			// 
			// mDeleteAttachmentItem
			// 
			this.mDeleteAttachmentItem.Caption = "&Delete";
			this.mCommandManager.SetCommand(this.mDeleteAttachmentItem, this.DeleteAttachment);
			this.mDeleteAttachmentItem.Hint = "Delete the selected attachment(s)";
			this.mDeleteAttachmentItem.Id = 2;
			this.mDeleteAttachmentItem.ImageIndex = 2;
			this.mDeleteAttachmentItem.Name = "mDeleteAttachmentItem";
			// 
			// mViewAttachmentItem
			// 
			this.mViewAttachmentItem.Caption = "&View";
			this.mCommandManager.SetCommand(this.mViewAttachmentItem, this.ViewAttachment);
			this.mViewAttachmentItem.Hint = "View the attached file";
			this.mViewAttachmentItem.Id = 3;
			this.mViewAttachmentItem.ImageIndex = 3;
			this.mViewAttachmentItem.Name = "mViewAttachmentItem";
			// 
			// mAttachmentsDockControl
			// 
			this.mAttachmentsDockControl.Dock = System.Windows.Forms.DockStyle.Right;
			this.mAttachmentsDockControl.Location = new System.Drawing.Point(590, 0);
			this.mAttachmentsDockControl.Name = "mAttachmentsDockControl";
			this.mAttachmentsDockControl.Size = new System.Drawing.Size(29, 146);
			this.mAttachmentsDockControl.Text = "standaloneBarDockControl1";
			// 
			// mImages
			// 
			this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
			this.mImages.TransparentColor = System.Drawing.Color.Magenta;
			this.mImages.Images.SetKeyName(0, "ICS-C-053 Add Attachment.bmp");
			this.mImages.Images.SetKeyName(1, "ICI-C-025 Edit Action.bmp");
			this.mImages.Images.SetKeyName(2, "ICI-C-018 Delete Action.bmp");
			this.mImages.Images.SetKeyName(3, "ICD-C-005 View Revision.bmp");
			// 
			// mCommandManager
			// 
			this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.NewAttachment,
            this.EditAttachment,
            this.DeleteAttachment,
            this.ViewAttachment});
			// 
			// NewAttachment
			// 
			this.NewAttachment.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(116));
			this.NewAttachment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.NewAttachment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// EditAttachment
			// 
			this.EditAttachment.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(117));
			this.EditAttachment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.EditAttachment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// DeleteAttachment
			// 
			this.DeleteAttachment.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(118));
			this.DeleteAttachment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.DeleteAttachment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// ViewAttachment
			// 
			this.ViewAttachment.ID = ((OblaVo.Bacchus.CommandsCore.CommandLogicID)(119));
			this.ViewAttachment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
			this.ViewAttachment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
			// 
			// mAttachmentsContextMenu
			// 
			this.mAttachmentsContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditAttachmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewAttachmentItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteAttachmentItem)});
			this.mAttachmentsContextMenu.Manager = this.mBarManager;
			this.mAttachmentsContextMenu.Name = "mAttachmentsContextMenu";
			// 
			// IncidentStageAttachmentView
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mAttachmentsDockControl);
			this.Controls.Add(this.mAttachmentsGrid);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "IncidentStageAttachmentView";
			this.Size = new System.Drawing.Size(619, 146);
			((System.ComponentModel.ISupportInitialize)(this.mAttachmentsGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mAttachmentsBS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mAttachmentsGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mAttachmentsContextMenu)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
		
		
		private System.ComponentModel.IContainer components;
		private DevExpress.XtraGrid.GridControl mAttachmentsGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView mAttachmentsGridView;
		private DevExpress.XtraBars.BarManager mBarManager;
		private DevExpress.XtraBars.Bar mAttachmentsToolbar;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.StandaloneBarDockControl mAttachmentsDockControl;
		private DevExpress.XtraBars.BarButtonItem mEditAttachmentItem;
		private System.Windows.Forms.ImageList mImages;
		private DevExpress.XtraBars.BarButtonItem mAddAttachmentItem;
		private DevExpress.XtraBars.BarButtonItem mDeleteAttachmentItem;
		private System.Windows.Forms.BindingSource mAttachmentsBS;
		private DevExpress.XtraGrid.Columns.GridColumn mNameColumn;
		private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command NewAttachment;
		private OblaVo.Bacchus.CommandsCore.Command EditAttachment;
		private OblaVo.Bacchus.CommandsCore.Command DeleteAttachment;
		private OblaVo.Bacchus.CommandsCore.Command ViewAttachment;
		private DevExpress.XtraBars.BarButtonItem mViewAttachmentItem;
		private DevExpress.XtraBars.PopupMenu mAttachmentsContextMenu;
	}
}
