/*
 * A user control that shows an incident's properties next to a grid of its notes, and runs note,
 * attachment and properties commands against that incident. Data comes in through the DataSource
 * setter, which calls BindData to bind both the properties list and the notes grid. Grid selection
 * changes are copied into mSelection, the same object the command manager holds as its Selection.
 * Each command's Update event goes to Command_UpdateHandler, which enables it from the incident's
 * closed state, authorisation and selection count. Each Execute event goes to
 * Command_ExecuteHandler, which passes mParentForm to the helpers as the owner for their dialogs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.IncidentProperties;

using OblaVo.Bacchus.Common.UI.DevX;
using DevExpress.XtraGrid.Columns;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.BusinessObjects.Common;
using DevExpress.XtraBars;
using UserInterface = OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Notes;
using DevExpress.XtraGrid.Views.Base;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.CommandsCore;
namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	/// <summary>
	/// View for the properties of an incident
	/// </summary>
	public class IncidentPropertiesView : AppViewBase
	{
		#region Fields
		// The control used to display the properties. This is a separate user control as it is also used by the thumbnail
		private IncidentPropertiesList mIncidentPropertiesList;

		// The data source for the view
		private OccurrenceIncident mOccurrenceIncident;

		// Helpers to manage shared behaviour
		private IncidentsCommandHelper mIncidentsHelper;

		// The parent form used for dialogs and drag and drop
		private Form mParentForm;

		// The notes currently selected in the notes grid
		private BusinessObjectSelection mSelection = new BusinessObjectSelection();

		/// <summary>
		/// Designer container; the image list, bar manager, command manager, commands and popup
		/// menu are created with it and are disposed together in Dispose.
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ImageList mImages;
		private DevExpress.XtraGrid.GridControl mNotesGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView mNoteView;
		private DevExpress.XtraBars.BarManager mBarManager;
		private DevExpress.XtraBars.Bar mToolbar;
		private DevExpress.XtraBars.BarButtonItem mShowPropertiesButton;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private System.Windows.Forms.Panel mPropertiesListPanel;
		private DevExpress.XtraBars.BarButtonItem mAddAttachmentButton;
		/// <summary>
		/// Links bar buttons to commands and raises their Update and Execute events; its Selection
		/// is set to mSelection in the constructor.
		/// </summary>
		private CommandsCore.CommandManager mCommandManager;
		private CommandsCore.Command AddNoteCommand;
		private CommandsCore.Command AddAttachmentCommand;
		private CommandsCore.Command ViewPropertiesCommand;
		private DevExpress.XtraGrid.Columns.GridColumn mUserNoteColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mDateTimeCreatedColumn;
		private DevExpress.XtraBars.PopupMenu mNotesContextMenu;
		private CommandsCore.Command ViewNotesCommand;
		private DevExpress.XtraBars.BarButtonItem mAddNoteContextButton;
		private DevExpress.XtraBars.BarButtonItem mViewEditNotesContextButton;
		private DevExpress.XtraBars.BarButtonItem mEditNoteButton;
		private DevExpress.XtraBars.BarButtonItem mEditNoteContextButton;
		private CommandsCore.Command EditNoteCommand;
		private CommandsCore.Command DeleteNoteCommand;
		private DevExpress.XtraBars.BarButtonItem mDeleteNoteButton;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		#endregion

		#region Constructors and Destructor
		/// <summary>
		/// Constructor
		/// </summary>
		public IncidentPropertiesView()
		{
			// Initialise windows forms designer components
			InitializeComponent();

			// Set up the grid toolbar
			SimpleXtraGridController.SetupGrid(mNotesGrid);

			// Create the properties view 
			mIncidentPropertiesList = new IncidentPropertiesList();
			// The panel is the left cell of the table layout and the notes grid is the right cell,
			// so properties and notes sit side by side.
			mPropertiesListPanel.Controls.Add(mIncidentPropertiesList);

			// Each row shows the note's NoteText as a preview line, and its height is computed
			// from the text rather than fixed.
			mNoteView.OptionsView.AutoCalcPreviewLineCount = true;
			mNoteView.CustomDrawRowPreview += mNoteView_CustomDrawRowPreview;
			mNoteView.CustomDrawEmptyForeground += mNoteView_CustomDrawEmptyForeground;
			mNoteView.CalcPreviewText += XtraGridUtils.CalcPreviewTextHandler;
			mNoteView.SelectionChanged += mNoteView_SelectionChanged;

			// Fill docking makes the list take the whole panel, and BringToFront keeps it above
			// any other control in the panel.
			mIncidentPropertiesList.BringToFront();
			mIncidentPropertiesList.Dock = DockStyle.Fill;

			// Assign commands to the various controls.
			mCommandManager.SetCommand(
				mIncidentPropertiesList.GetAddAttachmentButton(),
				AddAttachmentCommand);

			// Because the manager and the grid handler share one selection object, the Update
			// checks and the Execute calls both see the notes now highlighted in the grid.
			mCommandManager.Selection = mSelection;

			// Replaces the default display format of the Date/Time column with
			// NoteDateColumnFormatter.
			this.mDateTimeCreatedColumn.DisplayFormat.Format = new NoteDateColumnFormatter();

			// Create helper objects for commands
			this.mIncidentsHelper = new IncidentsCommandHelper();
		}

		void mNoteView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			// Runs on every grid selection change, so mSelection.Count always matches the rows
			// highlighted, which the EditNote and DeleteNote checks rely on.
			XtraGridUtils.TransferViewToSelection(sender, mSelection, e);
		}

		/// <summary>
		/// Clean up any resources being used
		/// </summary>
		/// <param name="disposing"></param>
		protected override void Dispose(bool disposing)
		{
			// Managed components are released only when disposing is true, following the designer
			// pattern.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Gets and sets the data source to be displayed
		/// </summary>
		public OccurrenceIncident DataSource
		{
			get
			{
				return mOccurrenceIncident;
			}
			set
			{
				// Setting the value rebinds at once; assigning null stores null, but BindData then
				// skips, so the list and grid keep their previous bindings.
				mOccurrenceIncident = value;
				BindData();
			}
		}

		/// <summary>
		/// Sets the parent for this control. This must be called in order for
		/// drag and drop to work
		/// </summary>
		public Form ViewParentForm
		{
			set
			{
				// Passes the same form down so the properties list's own dialogs and drag and drop
				// use this parent.
				mParentForm = value;
				mIncidentPropertiesList.ControlParentForm = mParentForm;
			}
		}

		/// <summary>
		/// Called when the controller is set
		/// </summary>
		protected override void OnSetController()
		{
			// When a controller is attached, its ParentForm replaces whatever ViewParentForm gave
			// the list, but mParentForm is unchanged, so command dialogs still use the form set
			// through ViewParentForm.
			mIncidentPropertiesList.ControlParentForm = Controller.ParentForm;
			base.OnSetController();
		}

		/// <summary>
		/// Refreshes the view
		/// </summary>
		public override void Refresh()
		{
			base.Refresh();
			// After the base repaint, the properties list reloads its data as well.
			mIncidentPropertiesList.RefreshData();
		}

		/// <summary>
		/// Binds the view to its data source
		/// </summary>
		public void BindData()
		{
			if (mOccurrenceIncident != null)
			{
				// Set the properties and notes data sources
				mIncidentPropertiesList.DataSource = mOccurrenceIncident;
				// The grid shows the incident's Notes collection; the designer sorts the rows by
				// DateTimeCreated, oldest first.
				this.mNotesGrid.DataSource = mOccurrenceIncident.Notes;

				// Redraw and rebind
				mIncidentPropertiesList.Refresh();
				// Refresh only repaints the list, while RefreshData reloads its values from the
				// new source.
				mIncidentPropertiesList.RefreshData();

			}
		}

		/// <summary>
		/// Add no notes prompt
		/// </summary>
		private void mNoteView_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
		{
			XtraGridUtils.CustomDrawNotesEmptyForeground(sender as DevExpress.XtraGrid.Views.Grid.GridView, e);
		}

		/// <summary>
		/// To set the colors to be displayed in the preview row for the notes
		/// on the grid 
		/// </summary>
		private void mNoteView_CustomDrawRowPreview(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
		{
			XtraGridUtils.CustomDrawNotePreview(sender as DevExpress.XtraGrid.Views.Grid.GridView, e);
		}

		/// <summary>
		/// Used the view the right mouse click menu
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void NotesViewShowContextMenu(object sender, DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventArgs e)
		{
			// Shows the notes menu (Add Note, View/Edit Notes, Edit Note, Delete Note) when the
			// grid asks for a popup menu.
			XtraGridUtils.ShowPopupMenu(sender, e, mNotesContextMenu);
		}

		/// <summary>
		/// Handler for command execute events
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Command_ExecuteHandler(object sender, CommandsCore.CommandEventArgs e)
		{
			// Dispatches on the command ID; an ID not listed here does nothing except the refresh
			// below.
			switch (e.Command.ID)
			{
				case CommandLogicID.AddAttachment:
					AttachmentsCommandHelper.AddAttachment(mParentForm, DataSource,
						ModuleKey.OccurrenceModuleKey);
					break;
				case CommandLogicID.AddNote:
					mIncidentsHelper.AddIncidentNote(mParentForm, DataSource);
					break;
				case CommandLogicID.ViewEditIncidentProperties:
					mIncidentsHelper.ShowIncidentProperties(mParentForm, DataSource, false);
					break;
				case CommandLogicID.ViewNotes:
					mIncidentsHelper.ShowNotesProperties(mParentForm, DataSource, false);
					break;
				case CommandLogicID.EditNote:
					// Uses only the first selected note; the Update handler enables this command
					// only when exactly one note is selected.
					mIncidentsHelper.EditIncidentNote(mParentForm, DataSource, mSelection[0] as OccurrenceIncidentNote);
					break;
				case CommandLogicID.DeleteNote:
					// Passes the whole selection, so the helper receives every highlighted note,
					// not only those this view checked in CanDeleteNotes.
					mIncidentsHelper.DeleteIncidentNotes(mParentForm, DataSource, mSelection);
					break;
			}

			// Runs after every command, so the properties list reloads once any dialog has closed.
			mIncidentPropertiesList.RefreshData();
		}

		/// <summary>
		/// Update handler for the command helper
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void Command_UpdateHandler(object sender, CommandsCore.CommandEventArgs e)
		{
			// With no incident every command is disabled, which also keeps the switch below from
			// reading a null DataSource.
			if (DataSource == null)
			{
				e.Command.Enabled = false;
				return;
			}

			switch (e.Command.ID)
			{
				case CommandLogicID.ViewEditIncidentProperties:
					// Properties command is always enabled
					e.Command.Enabled = true;
					break;
				case CommandLogicID.AddNote:
					// Needs the IncidentAddNote permission on this incident and an open incident;
					// on a closed incident viewing notes and properties stays enabled.
					e.Command.Enabled =
							AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentAddNote, DataSource)
							&& !this.DataSource.Closed;
					break;
				case CommandLogicID.ViewNotes:
					// Always enable viewing notes
					e.Command.Enabled = true;
					break;
				case CommandLogicID.AddAttachment:
					e.Command.Enabled =
						(!DataSource.Closed) &&
						AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceAttachmentAdd, DataSource);
					break;
				case CommandLogicID.EditNote:
					// Single selection and must have authority to edit the note
					e.Command.Enabled =
						(mSelection.Count == 1) &&
						(!DataSource.Closed) &&
						(AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentEditNote, DataSource));
					break;
				case CommandLogicID.DeleteNote:
					// Must have selection and authority to delete at least one selected note
					e.Command.Enabled =
						(mSelection.Count > 0) &&
						(!DataSource.Closed) &&
						CanDeleteNotes(mSelection);
					break;
			}
		}

		/// <summary>
		/// Checks whether a multi-selection can be deleted by the current user
		/// </summary>
		/// <param name="selection"></param>
		/// <returns>true if any of the selection can be deleted</returns>
		private bool CanDeleteNotes(BusinessObjectSelection selection)
		{
			// Returns true at the first note the user may delete; an empty selection returns
			// false.
			foreach (OccurrenceIncidentNote note in selection)
			{
				if (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentDeleteNote, note))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Gets the incidents command manager
		/// </summary>
		public CommandsCore.CommandManager CommandManager
		{
			get
			{
				// Exposes the command manager so outside code can reach this view's commands.
				return mCommandManager;
			}
		}

		#endregion

		/// <summary>
		/// Handle the double clicking on the notes tab.
		/// </summary>
		/// <param name="sender">The sender</param>
		/// <param name="e">The EventArgs</param>
		private void mNoteView_DoubleClick(object sender, EventArgs e)
		{
			// A double-click runs the same EditNote command as the menu item, so it goes through
			// the manager's Execute event into Command_ExecuteHandler.
			EditNoteCommand.ExecuteCommand();
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentPropertiesView));
			this.mNotesGrid = new DevExpress.XtraGrid.GridControl();
			this.mNoteView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mUserNoteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mDateTimeCreatedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mImages = new System.Windows.Forms.ImageList(this.components);
			this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
			this.mToolbar = new DevExpress.XtraBars.Bar();
			this.mAddNoteContextButton = new DevExpress.XtraBars.BarButtonItem();
			this.mAddAttachmentButton = new DevExpress.XtraBars.BarButtonItem();
			this.mShowPropertiesButton = new DevExpress.XtraBars.BarButtonItem();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mViewEditNotesContextButton = new DevExpress.XtraBars.BarButtonItem();
			this.mEditNoteButton = new DevExpress.XtraBars.BarButtonItem();
			this.mEditNoteContextButton = new DevExpress.XtraBars.BarButtonItem();
			this.mDeleteNoteButton = new DevExpress.XtraBars.BarButtonItem();
			this.mPropertiesListPanel = new System.Windows.Forms.Panel();
			this.mCommandManager = new CommandsCore.CommandManager(this.components);
			this.AddNoteCommand = new CommandsCore.Command(this.components);
			this.AddAttachmentCommand = new CommandsCore.Command(this.components);
			this.ViewPropertiesCommand = new CommandsCore.Command(this.components);
			this.ViewNotesCommand = new CommandsCore.Command(this.components);
			this.EditNoteCommand = new CommandsCore.Command(this.components);
			this.DeleteNoteCommand = new CommandsCore.Command(this.components);
			this.mNotesContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			((System.ComponentModel.ISupportInitialize)(this.mNotesGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mNoteView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mNotesContextMenu)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mNotesGrid
			// 
			this.mNotesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.mNotesGrid.Location = new System.Drawing.Point(354, 3);
			this.mNotesGrid.MainView = this.mNoteView;
			this.mNotesGrid.Name = "mNotesGrid";
			this.mNotesGrid.Size = new System.Drawing.Size(345, 153);
			this.mNotesGrid.TabIndex = 1;
			this.mNotesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
				this.mNoteView});
			// 
			// mNoteView
			// 
			this.mNoteView.Appearance.Preview.ForeColor = System.Drawing.Color.Black;
			this.mNoteView.Appearance.Preview.Options.UseForeColor = true;
			this.mNoteView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
				this.mUserNoteColumn,
				this.mDateTimeCreatedColumn});
			this.mNoteView.GridControl = this.mNotesGrid;
			this.mNoteView.Name = "mNoteView";
			this.mNoteView.OptionsView.ShowPreview = true;
			this.mNoteView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.mNoteView.PreviewFieldName = "NoteText";
			this.mNoteView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
				new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mDateTimeCreatedColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.mNoteView.DoubleClick += new System.EventHandler(this.mNoteView_DoubleClick);
			this.mNoteView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.NotesViewShowContextMenu);
			// 
			// mUserNoteColumn
			// 
			this.mUserNoteColumn.Caption = "User / Note";
			this.mUserNoteColumn.FieldName = "CreatedByPersonName";
			this.mUserNoteColumn.Name = "mUserNoteColumn";
			this.mUserNoteColumn.Visible = true;
			this.mUserNoteColumn.VisibleIndex = 0;
			// 
			// mDateTimeCreatedColumn
			// 
			this.mDateTimeCreatedColumn.Caption = "Date/Time";
			this.mDateTimeCreatedColumn.FieldName = "DateTimeCreated";
			this.mDateTimeCreatedColumn.Name = "mDateTimeCreatedColumn";
			this.mDateTimeCreatedColumn.Visible = true;
			this.mDateTimeCreatedColumn.VisibleIndex = 1;
			// 
			// mImages
			// 
			this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
			this.mImages.TransparentColor = System.Drawing.Color.Magenta;
			this.mImages.Images.SetKeyName(0, "ICS-I-001 Properties Banner Icon.bmp");
			this.mImages.Images.SetKeyName(1, "ICS-C-036 Add Note.bmp");
			this.mImages.Images.SetKeyName(2, "ICS-C-053 Add Attachment.bmp");
			this.mImages.Images.SetKeyName(3, "ICS-I-003 Record has notes.bmp");
			this.mImages.Images.SetKeyName(4, "ICS-I-004 Record has Attachments.bmp");
			this.mImages.Images.SetKeyName(5, "ICS-I-005 Record has Attributes.bmp");
			this.mImages.Images.SetKeyName(6, "ICS-C-029 Show Hide Group by Panel.bmp");
			this.mImages.Images.SetKeyName(7, "ICS-C-054 Delete Note.bmp");
			this.mImages.Images.SetKeyName(8, "ICS-C-055 Open Note.bmp");
			// 
			// mBarManager
			// 
			this.mBarManager.AllowCustomization = false;
			this.mBarManager.AllowMoveBarOnToolbar = false;
			this.mBarManager.AllowQuickCustomization = false;
			this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
				this.mToolbar});
			this.mBarManager.DockControls.Add(this.barDockControlTop);
			this.mBarManager.DockControls.Add(this.barDockControlBottom);
			this.mBarManager.DockControls.Add(this.barDockControlLeft);
			this.mBarManager.DockControls.Add(this.barDockControlRight);
			this.mBarManager.Form = this;
			this.mBarManager.Images = this.mImages;
			this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
				this.mShowPropertiesButton,
				this.mAddAttachmentButton,
				this.mAddNoteContextButton,
				this.mViewEditNotesContextButton,
				this.mEditNoteButton,
				this.mEditNoteContextButton,
				this.mDeleteNoteButton});
			this.mBarManager.MaxItemId = 10;
			// 
			// mToolbar
			// 
			this.mToolbar.BarName = "Tools";
			this.mToolbar.DockCol = 0;
			this.mToolbar.DockRow = 0;
			this.mToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Right;
			this.mToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddNoteContextButton),
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddAttachmentButton),
				new DevExpress.XtraBars.LinkPersistInfo(this.mShowPropertiesButton)});
			this.mToolbar.OptionsBar.AllowQuickCustomization = false;
			this.mToolbar.OptionsBar.DrawDragBorder = false;
			this.mToolbar.Text = "Tools";
			// 
			// mAddNoteContextButton
			// 
			this.mAddNoteContextButton.Caption = "&Add Note";
			this.mCommandManager.SetCommand(this.mAddNoteContextButton, this.AddNoteCommand);
			this.mAddNoteContextButton.Id = 3;
			this.mAddNoteContextButton.ImageIndex = 1;
			this.mAddNoteContextButton.Name = "mAddNoteContextButton";
			// 
			// mAddAttachmentButton
			// 
			this.mAddAttachmentButton.Caption = "Add Attachment";
			this.mCommandManager.SetCommand(this.mAddAttachmentButton, this.AddAttachmentCommand);
			this.mAddAttachmentButton.Id = 2;
			this.mAddAttachmentButton.ImageIndex = 2;
			this.mAddAttachmentButton.Name = "mAddAttachmentButton";
			// 
			// mShowPropertiesButton
			// 
			this.mShowPropertiesButton.Caption = "Show Properties";
			this.mCommandManager.SetCommand(this.mShowPropertiesButton, this.ViewPropertiesCommand);
			this.mShowPropertiesButton.Id = 0;
			this.mShowPropertiesButton.ImageIndex = 0;
			this.mShowPropertiesButton.Name = "mShowPropertiesButton";
			// 
			// mViewEditNotesContextButton
			// 
			this.mViewEditNotesContextButton.Caption = "Vie&w/Edit Notes";
			this.mCommandManager.SetCommand(this.mViewEditNotesContextButton, this.ViewNotesCommand);
			this.mViewEditNotesContextButton.Id = 4;
			this.mViewEditNotesContextButton.Name = "mViewEditNotesContextButton";
			// 
			// mEditNoteButton
			// 
			this.mEditNoteButton.Caption = "&Edit Note...";
			this.mEditNoteButton.Id = 6;
			this.mEditNoteButton.Name = "mEditNoteButton";
			// 
			// mEditNoteContextButton
			// 
			this.mEditNoteContextButton.Caption = "&Edit Note...";
			this.mCommandManager.SetCommand(this.mEditNoteContextButton, this.EditNoteCommand);
			this.mEditNoteContextButton.Id = 8;
			this.mEditNoteContextButton.ImageIndex = 8;
			this.mEditNoteContextButton.Name = "mEditNoteContextButton";
			// 
			// mDeleteNoteButton
			// 
			this.mDeleteNoteButton.Caption = "&Delete Note";
			this.mCommandManager.SetCommand(this.mDeleteNoteButton, this.DeleteNoteCommand);
			this.mDeleteNoteButton.Id = 9;
			this.mDeleteNoteButton.ImageIndex = 7;
			this.mDeleteNoteButton.Name = "mDeleteNoteButton";
			// 
			// mPropertiesListPanel
			// 
			this.mPropertiesListPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
				| System.Windows.Forms.AnchorStyles.Right)));
			this.mPropertiesListPanel.Location = new System.Drawing.Point(3, 3);
			this.mPropertiesListPanel.Name = "mPropertiesListPanel";
			this.mPropertiesListPanel.Size = new System.Drawing.Size(345, 153);
			this.mPropertiesListPanel.TabIndex = 4;
			// 
			// mCommandManager
			// 
			this.mCommandManager.Commands.AddRange(new CommandsCore.Command[] {
				this.AddNoteCommand,
				this.AddAttachmentCommand,
				this.ViewPropertiesCommand,
				this.ViewNotesCommand,
				this.EditNoteCommand,
				this.DeleteNoteCommand});
			// 
			// AddNoteCommand
			// 
			this.AddNoteCommand.ID = CommandLogicID.AddNote;
			this.AddNoteCommand.Execute += new CommandsCore.CommandEventHandler(this.Command_ExecuteHandler);
			this.AddNoteCommand.Update += new CommandsCore.CommandEventHandler(this.Command_UpdateHandler);
			// 
			// AddAttachmentCommand
			// 
			this.AddAttachmentCommand.ID = CommandLogicID.AddAttachment;
			this.AddAttachmentCommand.Execute += new CommandsCore.CommandEventHandler(this.Command_ExecuteHandler);
			this.AddAttachmentCommand.Update += new CommandsCore.CommandEventHandler(this.Command_UpdateHandler);
			// 
			// ViewPropertiesCommand
			// 
			this.ViewPropertiesCommand.ID = CommandLogicID.ViewEditIncidentProperties;
			this.ViewPropertiesCommand.Execute += new CommandsCore.CommandEventHandler(this.Command_ExecuteHandler);
			this.ViewPropertiesCommand.Update += new CommandsCore.CommandEventHandler(this.Command_UpdateHandler);
			// 
			// ViewNotesCommand
			// 
			this.ViewNotesCommand.ID = CommandLogicID.ViewNotes;
			this.ViewNotesCommand.Execute += new CommandsCore.CommandEventHandler(this.Command_ExecuteHandler);
			this.ViewNotesCommand.Update += new CommandsCore.CommandEventHandler(this.Command_UpdateHandler);
			// 
			// EditNoteCommand
			// 
			this.EditNoteCommand.ID = CommandLogicID.EditNote;
			this.EditNoteCommand.Execute += new CommandsCore.CommandEventHandler(this.Command_ExecuteHandler);
			this.EditNoteCommand.Update += new CommandsCore.CommandEventHandler(this.Command_UpdateHandler);
			// 
			// DeleteNoteCommand
			// 
			this.DeleteNoteCommand.ID = CommandLogicID.DeleteNote;
			this.DeleteNoteCommand.Execute += new CommandsCore.CommandEventHandler(this.Command_ExecuteHandler);
			this.DeleteNoteCommand.Update += new CommandsCore.CommandEventHandler(this.Command_UpdateHandler);
			// 
			// mNotesContextMenu
			// 
			this.mNotesContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
				new DevExpress.XtraBars.LinkPersistInfo(this.mAddNoteContextButton),
				new DevExpress.XtraBars.LinkPersistInfo(this.mViewEditNotesContextButton),
				new DevExpress.XtraBars.LinkPersistInfo(this.mEditNoteContextButton),
				new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteNoteButton)});
			this.mNotesContextMenu.Manager = this.mBarManager;
			this.mNotesContextMenu.Name = "mNotesContextMenu";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 2;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Controls.Add(this.mPropertiesListPanel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.mNotesGrid, 1, 0);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 1;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
			this.tableLayoutPanel1.Size = new System.Drawing.Size(702, 177);
			this.tableLayoutPanel1.TabIndex = 5;
			// 
			// IncidentPropertiesView
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.Name = "IncidentPropertiesView";
			this.Size = new System.Drawing.Size(731, 177);
			((System.ComponentModel.ISupportInitialize)(this.mNotesGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mNoteView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mNotesContextMenu)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
