/*
 * A WinForms user control lists field records in a DevExpress grid and routes New, Edit, Delete,
 * Archive and Re-Instate actions through command objects. InitializeComponent binds the buttons
 * and the popup menu items to commands held by a command manager. The Execute and Update events of
 * all six commands go to two handlers, which pass the command and the current Selection to
 * Controller. Grid selection changes are copied into Selection, and OnSetController gives that
 * same Selection to the command manager, so command state follows the grid. Archived rows are
 * drawn italic on light gray.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI.DevX;	
using OblaVo.Bacchus.BusinessObjects.Occurrences;


namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	public class FieldManagementView : BaseListView
	{
	
		#region Controls and Members

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.SimpleButton mArchiveSimpleButton;
		private DevExpress.XtraGrid.GridControl mFieldListGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView mFieldView;
		private DevExpress.XtraGrid.Columns.GridColumn mDisplayNameColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mCategoryColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mDataTypeColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mControlTypeColumn;
		private DevExpress.XtraEditors.SimpleButton mEditSimpleButton;
		private DevExpress.XtraEditors.SimpleButton mNewSimpleButton;
		private DevExpress.XtraGrid.Columns.GridColumn mArchivedColumn;
		private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command mNewFieldCommand;
		private OblaVo.Bacchus.CommandsCore.Command mEditFieldCommand;
		private OblaVo.Bacchus.CommandsCore.Command mDeleteFieldCommand;
		private DevExpress.XtraEditors.SimpleButton mArchiveReinstateButton;
		private OblaVo.Bacchus.CommandsCore.Command mArchiveReinstateCommand;
		private OblaVo.Bacchus.CommandsCore.Command mReinstateCommand;
		private DevExpress.XtraBars.PopupMenu mPopupMenu;
		private DevExpress.XtraBars.BarButtonItem mEditFieldMenuItem;
		private DevExpress.XtraBars.BarButtonItem mArchiveFieldMenuItem;
		private DevExpress.XtraBars.BarButtonItem mReinstateFieldMenuItem;
		private DevExpress.XtraBars.BarManager mBarManager;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.BarSubItem barSubItem1;
		private OblaVo.Bacchus.CommandsCore.Command mArchiveFieldCommand;

		#endregion

		#region Constructor
		
		public FieldManagementView()
		{
			InitializeComponent();

			// The command objects exist only after InitializeComponent returns, so subscribing
			// must come after it. The archive, reinstate and archive-reinstate commands are hooked
			// inside InitializeComponent instead.
			mNewFieldCommand.Execute += new CommandEventHandler(this.ExecuteHandler);
			mNewFieldCommand.Update += new CommandEventHandler(this.UpdateHandler);
			
			mEditFieldCommand.Execute += new CommandEventHandler(this.ExecuteHandler);
			mEditFieldCommand.Update += new CommandEventHandler(this.UpdateHandler);
			
			mDeleteFieldCommand.Execute += new CommandEventHandler(this.ExecuteHandler);
			mDeleteFieldCommand.Update += new CommandEventHandler(this.UpdateHandler);

			SimpleXtraGridController.SetupGrid(this.mFieldListGrid);

			// Hooked after SetupGrid so the archived styling is applied on top of the shared grid
			// setup.
			mFieldView.RowStyle += new RowStyleEventHandler(RowStyleEventHandler);
		}
		
		#endregion
			   
		protected override void OnSetController()
		{
			// The command manager and this view's handlers then share one Selection object, which
			// mFieldView_SelectionChanged keeps filled from the grid.
			this.mCommandManager.Selection = Selection;
		}

		#region Public members

		public override void AssignData(IList data)
		{
			// Row objects that are not UIElement still display, but RowStyleEventHandler leaves
			// them unstyled.
			mFieldListGrid.DataSource = data;
		}
		
		public override GridControl GetGridControl()
		{
			return mFieldListGrid;
		}

		public override DevExpress.XtraGrid.Views.Grid.GridView MainView
		{
			get { return mFieldView; }
		}

		#endregion
		
		#region Event handlers

		//to enable double-click editing
		private void mFieldView_DoubleClick(object sender, System.EventArgs e)
		{
			GridView view = sender as GridView;

			// MousePosition is in screen coordinates, so it is converted to grid client
			// coordinates before hit-testing. Double-clicks on headers or empty space fail
			// InRowCell and are ignored.
			GridHitInfo hitInfo = view.CalcHitInfo(view.GridControl.PointToClient(MousePosition));
			if (hitInfo.InRowCell)
			{
				OnGridDoubleClicked(sender, e);
			}
		}

		private void RowStyleEventHandler (object sender, RowStyleEventArgs e)
		{
			// Get the object at the row handle from the view.
			UIElement uIElement = mFieldView.GetRow(e.RowHandle) as UIElement;
			// A null row, or a row object that is not a UIElement, keeps the default appearance.
			if (uIElement != null && uIElement.Archived)
			{
				e.Appearance.Font = new Font("Tahoma", 8.25f, FontStyle.Italic);
				e.Appearance.BackColor = Color.LightGray;
			}
		}

		//for getting the selection when it changes
		private void mFieldView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			XtraGridUtils.TransferViewToSelection(sender, Selection, e);
		}
	
		private void ExecuteHandler(object sender, CommandEventArgs e)
		{
			// Controller picks the action from the command and the current selection. This view
			// performs no command logic itself.
			Controller.ExecuteCommand(e.Command, Selection);
		}

		private void UpdateHandler(object sender, CommandEventArgs e)
		{
			// Update is the point where Controller can set the command's enabled state for the
			// current selection. Edit and Delete start disabled until then.
			Controller.UpdateCommand(e.Command, Selection);
		}
		
		#endregion

		#region Public members

		/// <summary>
		/// Exposes the caption of the archive/reinstate button so it can be changed from outside.
		/// It starts as "&amp;Archive".
		/// </summary>
		public string ArchiveButtonText
		{
			get { return this.mArchiveReinstateButton.Text; }
			set { this.mArchiveReinstateButton.Text = value; }
		}

		private void mFieldView_ShowGridMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			XtraGridUtils.ShowPopupMenu(sender, e, mPopupMenu);
		}

		#endregion

		#region Component Clean up


		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components owns the command manager, the commands, the popup menu and the bar
				// manager, since each was created with it. Disposing components releases all of
				// them.
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Component Designer generated code 
		/// <summary>
		/// mArchiveSimpleButton is bound to the delete command and captioned "&amp;Delete...". The
		/// "&amp;Archive" button runs mArchiveReinstateCommand, and the popup menu runs the
		/// separate archive and reinstate commands.
		/// </summary>
		private void InitializeComponent()
		{
      this.components = new System.ComponentModel.Container();
      this.mArchiveSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this.mFieldListGrid = new DevExpress.XtraGrid.GridControl();
      this.mFieldView = new DevExpress.XtraGrid.Views.Grid.GridView();
      this.mDisplayNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mDataTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mControlTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mArchivedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
      this.mEditSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this.mNewSimpleButton = new DevExpress.XtraEditors.SimpleButton();
      this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
      this.mDeleteFieldCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
      this.mEditFieldCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
      this.mNewFieldCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
      this.mArchiveReinstateCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
      this.mReinstateCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
      this.mArchiveFieldCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
      this.mArchiveReinstateButton = new DevExpress.XtraEditors.SimpleButton();
      this.mEditFieldMenuItem = new DevExpress.XtraBars.BarButtonItem();
      this.mArchiveFieldMenuItem = new DevExpress.XtraBars.BarButtonItem();
      this.mReinstateFieldMenuItem = new DevExpress.XtraBars.BarButtonItem();
      this.mPopupMenu = new DevExpress.XtraBars.PopupMenu(this.components);
      this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
      this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
      this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
      this.barSubItem1 = new DevExpress.XtraBars.BarSubItem();
      ((System.ComponentModel.ISupportInitialize)(this.mFieldListGrid)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mFieldView)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mPopupMenu)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
      this.SuspendLayout();
      // 
      // mArchiveSimpleButton
      // 
      this.mArchiveSimpleButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.mCommandManager.SetCommand(this.mArchiveSimpleButton, this.mDeleteFieldCommand);
      this.mArchiveSimpleButton.Location = new System.Drawing.Point(380, 521);
      this.mArchiveSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.mArchiveSimpleButton.LookAndFeel.UseWindowsXPTheme = true;
      this.mArchiveSimpleButton.Name = "mArchiveSimpleButton";
      this.mArchiveSimpleButton.Size = new System.Drawing.Size(75, 23);
      this.mArchiveSimpleButton.TabIndex = 6;
      this.mArchiveSimpleButton.Text = "&Delete...";
      // 
      // mFieldListGrid
      // 
      this.mFieldListGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) 
                  | AnchorStyles.Left) 
                  | AnchorStyles.Right)));
      this.mFieldListGrid.Location = new System.Drawing.Point(0, 3);
      this.mFieldListGrid.MainView = this.mFieldView;
      this.mFieldListGrid.Name = "mFieldListGrid";
      this.mFieldListGrid.Size = new System.Drawing.Size(537, 512);
      this.mFieldListGrid.TabIndex = 4;
      this.mFieldListGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mFieldView});
      // 
      // mFieldView
      // 
      this.mFieldView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mDisplayNameColumn,
            this.mCategoryColumn,
            this.mDataTypeColumn,
            this.mControlTypeColumn,
            this.mArchivedColumn});
      this.mFieldView.GridControl = this.mFieldListGrid;
      this.mFieldView.Name = "mFieldView";
      this.mFieldView.OptionsFilter.AllowFilterEditor = false;
      this.mFieldView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
      this.mFieldView.OptionsView.ShowIndicator = false;
      this.mFieldView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mDisplayNameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
      this.mFieldView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mFieldView_ShowGridMenu);
      this.mFieldView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mFieldView_SelectionChanged);
      this.mFieldView.DoubleClick += new System.EventHandler(this.mFieldView_DoubleClick);
      // 
      // mDisplayNameColumn
      // 
      this.mDisplayNameColumn.Caption = "Field Name";
      this.mDisplayNameColumn.FieldName = "FieldName";
      this.mDisplayNameColumn.Name = "mDisplayNameColumn";
      this.mDisplayNameColumn.OptionsColumn.AllowEdit = false;
      this.mDisplayNameColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
      this.mDisplayNameColumn.Visible = true;
      this.mDisplayNameColumn.VisibleIndex = 0;
      // 
      // mCategoryColumn
      // 
      this.mCategoryColumn.Caption = "Category";
      this.mCategoryColumn.FieldName = "CategoryName";
      this.mCategoryColumn.Name = "mCategoryColumn";
      this.mCategoryColumn.OptionsColumn.AllowEdit = false;
      this.mCategoryColumn.Visible = true;
      this.mCategoryColumn.VisibleIndex = 1;
      // 
      // mDataTypeColumn
      // 
      this.mDataTypeColumn.Caption = "Data Type";
      this.mDataTypeColumn.FieldName = "DataTypeFriendlyName";
      this.mDataTypeColumn.Name = "mDataTypeColumn";
      this.mDataTypeColumn.OptionsColumn.AllowEdit = false;
      this.mDataTypeColumn.Visible = true;
      this.mDataTypeColumn.VisibleIndex = 2;
      // 
      // mControlTypeColumn
      // 
      this.mControlTypeColumn.Caption = "Control Type";
      this.mControlTypeColumn.FieldName = "ControlTypeFriendlyName";
      this.mControlTypeColumn.Name = "mControlTypeColumn";
      this.mControlTypeColumn.OptionsColumn.AllowEdit = false;
      this.mControlTypeColumn.Visible = true;
      this.mControlTypeColumn.VisibleIndex = 3;
      // 
      // mArchivedColumn
      // 
      this.mArchivedColumn.Caption = "Archived";
      this.mArchivedColumn.FieldName = "Archived";
      this.mArchivedColumn.Name = "mArchivedColumn";
      this.mArchivedColumn.OptionsColumn.AllowEdit = false;
      // 
      // mEditSimpleButton
      // 
      this.mEditSimpleButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.mCommandManager.SetCommand(this.mEditSimpleButton, this.mEditFieldCommand);
      this.mEditSimpleButton.Location = new System.Drawing.Point(299, 521);
      this.mEditSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.mEditSimpleButton.LookAndFeel.UseWindowsXPTheme = true;
      this.mEditSimpleButton.Name = "mEditSimpleButton";
      this.mEditSimpleButton.Size = new System.Drawing.Size(75, 23);
      this.mEditSimpleButton.TabIndex = 5;
      this.mEditSimpleButton.Text = "&Edit...";
      // 
      // mNewSimpleButton
      // 
      this.mNewSimpleButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.mCommandManager.SetCommand(this.mNewSimpleButton, this.mNewFieldCommand);
      this.mNewSimpleButton.Location = new System.Drawing.Point(218, 521);
      this.mNewSimpleButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.mNewSimpleButton.LookAndFeel.UseWindowsXPTheme = true;
      this.mNewSimpleButton.Name = "mNewSimpleButton";
      this.mNewSimpleButton.Size = new System.Drawing.Size(75, 23);
      this.mNewSimpleButton.TabIndex = 3;
      this.mNewSimpleButton.Text = "&New...";
      // 
      // mCommandManager
      // 
      this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.mNewFieldCommand,
            this.mEditFieldCommand,
            this.mDeleteFieldCommand,
            this.mArchiveReinstateCommand,
            this.mReinstateCommand,
            this.mArchiveFieldCommand});
      // 
      // mDeleteFieldCommand
      // 
      this.mDeleteFieldCommand.Enabled = false;
      this.mDeleteFieldCommand.ID = OblaVo.Bacchus.CommandsCore.ListDetails.ListDetailsCommands.DeleteFieldCommand;
      // 
      // mEditFieldCommand
      // 
      this.mEditFieldCommand.Enabled = false;
      this.mEditFieldCommand.ID = OblaVo.Bacchus.CommandsCore.ListDetails.ListDetailsCommands.EditFieldCommand;
      // 
      // mNewFieldCommand
      // 
      this.mNewFieldCommand.Down = false;
      this.mNewFieldCommand.ID = OblaVo.Bacchus.CommandsCore.ListDetails.ListDetailsCommands.NewFieldCommand;
      // 
      // mArchiveReinstateCommand
      // 
      this.mArchiveReinstateCommand.ID = OblaVo.Bacchus.CommandsCore.ListDetails.ListDetailsCommands.ArchiveReinstateFieldCommand;
      this.mArchiveReinstateCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
      this.mArchiveReinstateCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
      // 
      // mReinstateCommand
      // 
      this.mReinstateCommand.ID = OblaVo.Bacchus.CommandsCore.ListDetails.ListDetailsCommands.ReinstateFieldCommand;
      this.mReinstateCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
      this.mReinstateCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
      // 
      // mArchiveFieldCommand
      // 
      this.mArchiveFieldCommand.ID = OblaVo.Bacchus.CommandsCore.ListDetails.ListDetailsCommands.ArchiveFieldCommand;
      this.mArchiveFieldCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.ExecuteHandler);
      this.mArchiveFieldCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.UpdateHandler);
      // 
      // mArchiveReinstateButton
      // 
      this.mArchiveReinstateButton.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
      this.mCommandManager.SetCommand(this.mArchiveReinstateButton, this.mArchiveReinstateCommand);
      this.mArchiveReinstateButton.Location = new System.Drawing.Point(459, 521);
      this.mArchiveReinstateButton.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
      this.mArchiveReinstateButton.LookAndFeel.UseWindowsXPTheme = true;
      this.mArchiveReinstateButton.Name = "mArchiveReinstateButton";
      this.mArchiveReinstateButton.Size = new System.Drawing.Size(75, 23);
      this.mArchiveReinstateButton.TabIndex = 7;
      this.mArchiveReinstateButton.Text = "&Archive";
      // 
      // mEditFieldMenuItem
      // 
      this.mEditFieldMenuItem.Caption = "&Edit";
      this.mCommandManager.SetCommand(this.mEditFieldMenuItem, this.mEditFieldCommand);
      this.mEditFieldMenuItem.Id = 0;
      this.mEditFieldMenuItem.Name = "mEditFieldMenuItem";
      // 
      // mArchiveFieldMenuItem
      // 
      this.mArchiveFieldMenuItem.Caption = "&Archive";
      this.mCommandManager.SetCommand(this.mArchiveFieldMenuItem, this.mArchiveFieldCommand);
      this.mArchiveFieldMenuItem.Id = 1;
      this.mArchiveFieldMenuItem.Name = "mArchiveFieldMenuItem";
      // 
      // mReinstateFieldMenuItem
      // 
      this.mReinstateFieldMenuItem.Caption = "Re-Instate";
      this.mCommandManager.SetCommand(this.mReinstateFieldMenuItem, this.mReinstateCommand);
      this.mReinstateFieldMenuItem.Id = 3;
      this.mReinstateFieldMenuItem.Name = "mReinstateFieldMenuItem";
      // 
      // mPopupMenu
      // 
      this.mPopupMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditFieldMenuItem),
            new DevExpress.XtraBars.LinkPersistInfo(this.mArchiveFieldMenuItem, true),
            new DevExpress.XtraBars.LinkPersistInfo(this.mReinstateFieldMenuItem)});
      this.mPopupMenu.Manager = this.mBarManager;
      this.mPopupMenu.Name = "mPopupMenu";
      // 
      // mBarManager
      // 
      this.mBarManager.DockControls.Add(this.barDockControlTop);
      this.mBarManager.DockControls.Add(this.barDockControlBottom);
      this.mBarManager.DockControls.Add(this.barDockControlLeft);
      this.mBarManager.DockControls.Add(this.barDockControlRight);
      this.mBarManager.Form = this;
      this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mEditFieldMenuItem,
            this.mArchiveFieldMenuItem,
            this.barSubItem1,
            this.mReinstateFieldMenuItem});
      this.mBarManager.MaxItemId = 4;
      // 
      // barDockControlTop
      // 
      this.barDockControlTop.CausesValidation = false;
      this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
      this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
      this.barDockControlTop.Size = new System.Drawing.Size(537, 0);
      // 
      // barDockControlBottom
      // 
      this.barDockControlBottom.CausesValidation = false;
      this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.barDockControlBottom.Location = new System.Drawing.Point(0, 547);
      this.barDockControlBottom.Size = new System.Drawing.Size(537, 0);
      // 
      // barDockControlLeft
      // 
      this.barDockControlLeft.CausesValidation = false;
      this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
      this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
      this.barDockControlLeft.Size = new System.Drawing.Size(0, 547);
      // 
      // barDockControlRight
      // 
      this.barDockControlRight.CausesValidation = false;
      this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
      this.barDockControlRight.Location = new System.Drawing.Point(537, 0);
      this.barDockControlRight.Size = new System.Drawing.Size(0, 547);
      // 
      // barSubItem1
      // 
      this.barSubItem1.Caption = "Re-Instate";
      this.barSubItem1.Id = 2;
      this.barSubItem1.Name = "barSubItem1";
      // 
      // FieldManagementView
      // 
      this.Appearance.BackColor = System.Drawing.Color.Transparent;
      this.Appearance.Options.UseBackColor = true;
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
      this.Controls.Add(this.mArchiveReinstateButton);
      this.Controls.Add(this.mArchiveSimpleButton);
      this.Controls.Add(this.mFieldListGrid);
      this.Controls.Add(this.mEditSimpleButton);
      this.Controls.Add(this.mNewSimpleButton);
      this.Controls.Add(this.barDockControlLeft);
      this.Controls.Add(this.barDockControlRight);
      this.Controls.Add(this.barDockControlBottom);
      this.Controls.Add(this.barDockControlTop);

      this.MinimumSize = new System.Drawing.Size(0, 40);
      this.Name = "FieldManagementView";
      this.Size = new System.Drawing.Size(537, 547);
      ((System.ComponentModel.ISupportInitialize)(this.mFieldListGrid)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mFieldView)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mPopupMenu)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
      this.ResumeLayout(false);

		}
		#endregion
	}
}
