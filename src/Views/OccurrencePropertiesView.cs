/*
 * A WinForms user control that shows one occurrence, with a properties list on the left and a grid
 * of its notes on the right, plus a toolbar and a right-click menu of note actions. Assigning
 * DataSource passes the occurrence to both halves. Every toolbar and menu button is bound to a
 * Command in one CommandManager, and all six commands share two handlers: Command_UpdateHandler
 * decides whether a command is enabled, and Command_ExecuteHandler passes the work to
 * OccurrencesCommandHelper. Rows selected in the notes grid are copied into a shared
 * BusinessObjectSelection, which the command manager and both handlers read when editing or
 * deleting notes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using OblaVo.Bacchus.Windows.Occurrences.OccurrenceProperties;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.Common.UI.DevX;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.Data;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class OccurrencePropertiesView : AppViewBase
    {
        /// <summary>
        /// The constructor creates this list, not InitializeComponent, and docks it inside
        /// mPropertiesListPanel.
        /// </summary>
        private OccurrencePropertiesList mOccurrencePropertiesList;
        private Occurrence mOccurrence;

        /// <summary>
        /// Opens the dialogs and performs the note, attachment and property actions for
        /// Command_ExecuteHandler.
        /// </summary>
        private OccurrencesCommandHelper mOccurrenceHelper;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraBars.BarManager mProperties;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraBars.BarDockControl barDockControl1;
        private DevExpress.XtraBars.Bar mOccurrencePropertiesToolbar;
        private ImageList mImageList;
        private DevExpress.XtraBars.BarButtonItem mShowPropertiesBarButton;
        private Panel mPropertiesListPanel;
        private DevExpress.XtraBars.BarButtonItem mAddAttachmentButton;
        private DevExpress.XtraBars.BarButtonItem mAddNoteButton;
        private DevExpress.XtraGrid.GridControl mNotesGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mNoteView;
        private DevExpress.XtraGrid.Columns.GridColumn mUserNoteColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mCreatedOnDateTimeColumn;
        private DevExpress.XtraBars.PopupMenu mNotesContextMenu;
        private DevExpress.XtraBars.BarButtonItem mAddNoteContextButton;
        /// <summary>
        /// Holds the six commands below, and the constructor points its Selection at mSelection.
        /// </summary>
        private CommandManager mCommandManager;
        private Command AddNoteCommand;
        private Command ViewNotesCommand;
        private Command EditNoteCommand;
        private Command DeleteNoteCommand;
        private DevExpress.XtraBars.BarButtonItem mViewEditNotesContextButton;
        private DevExpress.XtraBars.BarButtonItem mEditNoteContextButton;
        private DevExpress.XtraBars.BarButtonItem mDeleteNoteContextButton;
        private Command ShowOccurrencePropertiesCommand;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Command AddAttachment;

        /// <summary>
        /// The getter returns this control's own parent form, while the setter only passes the
        /// value on to the properties list.
        /// </summary>
        public System.Windows.Forms.Form ViewParentForm
        {
            get { return this.ParentForm; }
            set { mOccurrencePropertiesList.ViewParentForm = value; }
        }

        /// <summary>
        /// Filled from the notes grid's selection. The update handler reads its Count, and the
        /// execute handler reads its first item or passes the whole selection.
        /// </summary>
        private BusinessObjectSelection mSelection = new BusinessObjectSelection();

        public OccurrencePropertiesView()
        {
            // Must run first, because the panel, grid view, date column and command manager used
            // below are created here.
            InitializeComponent();
            mOccurrencePropertiesList = new OccurrencePropertiesList();
            mPropertiesListPanel.Controls.Add(mOccurrencePropertiesList);
            mOccurrencePropertiesList.Dock = DockStyle.Fill;
            // Lets each note's preview row, which shows the NoteText field, grow to fit its text
            // rather than use a fixed line count.
            mNoteView.OptionsView.AutoCalcPreviewLineCount = true;

            // These three grid hooks are the ones that RemoveEvents detaches later.
            this.mNoteView.CustomDrawRowPreview += new RowObjectCustomDrawEventHandler(mNoteView_CustomDrawRowPreview);
            this.mNoteView.CustomDrawEmptyForeground += new CustomDrawEventHandler(mNoteView_CustomDrawEmptyForeground);
            this.mNoteView.CalcPreviewText += XtraGridUtils.CalcPreviewTextHandler;

            SimpleXtraGridController.SetupGrid(mNotesGrid);

            mCreatedOnDateTimeColumn.DisplayFormat.Format = new OblaVo.Bacchus.Common.Windows.Notes.NoteDateColumnFormatter();

            // Gives the command manager the same selection object that the grid fills.
            this.mCommandManager.Selection = mSelection;

            this.mOccurrenceHelper = new OccurrencesCommandHelper();
        }

        private void mNoteView_CustomDrawEmptyForeground(object sender, CustomDrawEventArgs e)
        {
            XtraGridUtils.CustomDrawNotesEmptyForeground(sender as GridView, e);            
        }

        private void mNoteView_CustomDrawRowPreview(object sender, RowObjectCustomDrawEventArgs e)
        {
            XtraGridUtils.CustomDrawNotePreview(sender as GridView, e);
        }

        /// <summary>
        /// After the base refresh, only the properties list reloads its data. The notes grid stays
        /// bound to the current Notes collection.
        /// </summary>
        public override void Refresh()
        {
            base.Refresh();

            mOccurrencePropertiesList.RefreshData();
        }

        public CommandManager CommandManager
        {
            get { return this.mCommandManager; }
        }
        /// <summary>
        /// The handlers use the occurrence returned by the getter as the target of every command.
        /// </summary>
        public Occurrence DataSource
        {
            get
            {
                return this.mOccurrence;
            }
            // The properties list is given null too, and the notes grid is cleared when null is
            // assigned, since only a non-null occurrence has notes to bind.
            set
            {
                this.mOccurrence = value;
                this.mOccurrencePropertiesList.DataSource = this.mOccurrence;
                if (value != null)
                {
                    this.mNotesGrid.DataSource = mOccurrence.Notes;
                }
                else
                {
                    this.mNotesGrid.DataSource = null;
                }
            }
        }
        /// <summary>
        /// Detaches only the three handlers attached in the constructor. The selection,
        /// double-click and popup handlers wired in InitializeComponent stay attached. Removing a
        /// freshly made delegate works because delegates to the same instance method compare equal.
        /// </summary>
        internal void RemoveEvents()
        {
            this.mNoteView.CustomDrawRowPreview -= new RowObjectCustomDrawEventHandler(mNoteView_CustomDrawRowPreview);
            this.mNoteView.CustomDrawEmptyForeground -= new CustomDrawEventHandler(mNoteView_CustomDrawEmptyForeground);
            this.mNoteView.CalcPreviewText -= XtraGridUtils.CalcPreviewTextHandler;
        }

        private void NotesViewShowContextMenu(object sender, PopupMenuShowingEventArgs e)
        {
            XtraGridUtils.ShowPopupMenu(sender, e, mNotesContextMenu);
        }

        /// <summary>
        /// Copies the grid's selected rows into mSelection, so command enabling follows what the
        /// user has highlighted.
        /// </summary>
        private void mNoteView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            XtraGridUtils.TransferViewToSelection(sender, mSelection, e);
        }

        /// <summary>
        /// Dispatches on the command ID. Each action opens with ParentForm as the owner and the
        /// current occurrence as the target, and any other ID does nothing.
        /// </summary>
        private void Command_ExecuteHandler(object sender, CommandEventArgs e)
        {
            switch (e.Command.ID)
            {
                case CommandLogicID.Occurrence_Add_Note:
                    mOccurrenceHelper.AddOccurrenceNote(this.ParentForm, DataSource);
                    break;
                case CommandLogicID.Occurrence_Edit_Note:
                    // The update handler enables Edit only when exactly one row is selected, so
                    // item 0 is that row. The as cast gives null if the item is not an
                    // OccurrenceNote.
                    mOccurrenceHelper.EditOccurrenceNote(this.ParentForm, DataSource, mSelection[0] as OccurrenceNote);
                    break;
                case CommandLogicID.Occurrence_Note_Properties:
                    mOccurrenceHelper.ShowNotesProperties(this.ParentForm, DataSource, false);
                    break;
                case CommandLogicID.Occurrence_Notes_Delete:
                    mOccurrenceHelper.DeleteOccurrenceNotes(this.ParentForm, DataSource, mSelection);
                    break;
                case CommandLogicID.Occurrence_Properties_Show:
                    mOccurrenceHelper.ShowOccurrenceProperties(this.ParentForm, DataSource, false);
                    break;
                case CommandLogicID.Occurrence_Add_Attachment:
                    mOccurrenceHelper.AddAttachment(this.ParentForm, DataSource, false);
                    break;
            }
        }

        /// <summary>
        /// With no occurrence it returns without touching Enabled, so each command keeps its
        /// previous state. Otherwise most commands need permission on the occurrence and an
        /// incident status other than Closed.
        /// </summary>
        private void Command_UpdateHandler(object sender, CommandEventArgs e)
        {
            if (DataSource == null)
                return;

            switch (e.Command.ID)
            {
                case CommandLogicID.Occurrence_Add_Note:
                    e.Command.Enabled =
                        AuthorisationManager.Instance.IsAllowed(SecurableCommandID.CMD_SADD_OCCURRENCE_NOTE, DataSource as ISecurable)                     
                     && DataSource.IncidentStatusID != (int)IncidentStatuses.Closed;
                    break;
                case CommandLogicID.Occurrence_Edit_Note:
                    // For example, with two notes selected Edit is disabled, but Delete stays
                    // enabled if the user is allowed and the incident is open.
                    e.Command.Enabled = 
                        mSelection.Count == 1 &&
                        AuthorisationManager.Instance.IsAllowed(SecurableCommandID.CMD_SEDIT_OCCURRENCE_NOTE, DataSource as ISecurable) 
                         && DataSource.IncidentStatusID != (int)IncidentStatuses.Closed;
                    break;
                case CommandLogicID.Occurrence_Note_Properties:
                    e.Command.Enabled =
                        AuthorisationManager.Instance.IsAllowed(SecurableCommandID.CMD_SVIEW_OCCURRENCE_NOTE, DataSource as ISecurable) 
                         && DataSource.IncidentStatusID != (int)IncidentStatuses.Closed;
                    break;
                case CommandLogicID.Occurrence_Notes_Delete:
                    e.Command.Enabled =
                        mSelection.Count > 0
                        && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.CMD_SDELETE_OCCURRENCE_NOTE, DataSource as ISecurable) 
                         && DataSource.IncidentStatusID != (int)IncidentStatuses.Closed;
                    break;
                // Showing properties has no permission or status check, so it stays available even
                // for a closed incident.
                case CommandLogicID.Occurrence_Properties_Show:
                    e.Command.Enabled = true;
                    break;
                case CommandLogicID.Occurrence_Add_Attachment:
                    e.Command.Enabled =
                        AuthorisationManager.Instance.IsAllowed(SecurableCommandID.CMD_SADD_OCCURRENCE_ATTACHMENT, DataSource as ISecurable)
                         && DataSource.IncidentStatusID != (int)IncidentStatuses.Closed;
                    break;
            }
        }

        /// <summary>
        /// A double-click goes through the same Edit command as the menu item, so the execute
        /// handler's edit case runs against the current selection.
        /// </summary>
        private void mNoteView_DoubleClick(Object sender, EventArgs e)
        {
            this.EditNoteCommand.ExecuteCommand();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Disposing the container also releases the bar manager, image list, popup menu,
            // command manager and commands, since they were all created with it.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccurrencePropertiesView));
            this.mProperties = new DevExpress.XtraBars.BarManager(this.components);
            this.mOccurrencePropertiesToolbar = new DevExpress.XtraBars.Bar();
            this.mAddNoteButton = new DevExpress.XtraBars.BarButtonItem();
            this.mAddAttachmentButton = new DevExpress.XtraBars.BarButtonItem();
            this.mShowPropertiesBarButton = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mImageList = new System.Windows.Forms.ImageList(this.components);
            this.mAddNoteContextButton = new DevExpress.XtraBars.BarButtonItem();
            this.mViewEditNotesContextButton = new DevExpress.XtraBars.BarButtonItem();
            this.mEditNoteContextButton = new DevExpress.XtraBars.BarButtonItem();
            this.mDeleteNoteContextButton = new DevExpress.XtraBars.BarButtonItem();
            this.barDockControl1 = new DevExpress.XtraBars.BarDockControl();
            this.mPropertiesListPanel = new System.Windows.Forms.Panel();
            this.mNotesGrid = new DevExpress.XtraGrid.GridControl();
            this.mNoteView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mUserNoteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mCreatedOnDateTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mNotesContextMenu = new DevExpress.XtraBars.PopupMenu(this.components);
            this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
            this.AddNoteCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.AddAttachment = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ShowOccurrencePropertiesCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.ViewNotesCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.EditNoteCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.DeleteNoteCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.mProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNotesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNoteView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNotesContextMenu)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // mProperties
            // 
            this.mProperties.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.mOccurrencePropertiesToolbar});
            this.mProperties.DockControls.Add(this.barDockControlTop);
            this.mProperties.DockControls.Add(this.barDockControlBottom);
            this.mProperties.DockControls.Add(this.barDockControlLeft);
            this.mProperties.DockControls.Add(this.barDockControlRight);
            this.mProperties.Form = this;
            this.mProperties.Images = this.mImageList;
            this.mProperties.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.mShowPropertiesBarButton,
            this.mAddAttachmentButton,
            this.mAddNoteButton,
            this.mAddNoteContextButton,
            this.mViewEditNotesContextButton,
            this.mEditNoteContextButton,
            this.mDeleteNoteContextButton});
            this.mProperties.MaxItemId = 7;
            // 
            // mOccurrencePropertiesToolbar
            // 
            this.mOccurrencePropertiesToolbar.BarName = "OccurrencePropertiesToolbar";
            this.mOccurrencePropertiesToolbar.DockCol = 0;
            this.mOccurrencePropertiesToolbar.DockRow = 0;
            this.mOccurrencePropertiesToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Top;
            this.mOccurrencePropertiesToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddNoteButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddAttachmentButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mShowPropertiesBarButton)});
            this.mOccurrencePropertiesToolbar.OptionsBar.AllowQuickCustomization = false;
            this.mOccurrencePropertiesToolbar.OptionsBar.AllowRename = true;
            this.mOccurrencePropertiesToolbar.OptionsBar.DrawDragBorder = false;
            this.mOccurrencePropertiesToolbar.Text = "OccurrencePropertiesToolbar";
            // 
            // mAddNoteButton
            // 
            this.mAddNoteButton.Caption = "Add Note";
            this.mCommandManager.SetCommand(this.mAddNoteButton, this.AddNoteCommand);
            this.mAddNoteButton.Id = 2;
            this.mAddNoteButton.ImageIndex = 1;
            this.mAddNoteButton.Name = "mAddNoteButton";
            // 
            // mAddAttachmentButton
            // 
            this.mAddAttachmentButton.Caption = "Add Attachment";
            this.mCommandManager.SetCommand(this.mAddAttachmentButton, this.AddAttachment);
            this.mAddAttachmentButton.Id = 1;
            this.mAddAttachmentButton.ImageIndex = 2;
            this.mAddAttachmentButton.Name = "mAddAttachmentButton";
            // 
            // mShowPropertiesBarButton
            // 
            this.mShowPropertiesBarButton.Caption = "Show Properties";
            this.mCommandManager.SetCommand(this.mShowPropertiesBarButton, this.ShowOccurrencePropertiesCommand);
            this.mShowPropertiesBarButton.Id = 0;
            this.mShowPropertiesBarButton.ImageIndex = 0;
            this.mShowPropertiesBarButton.Name = "mShowPropertiesBarButton";
            // 
            // mImageList
            // 
            this.mImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImageList.ImageStream")));
            this.mImageList.TransparentColor = System.Drawing.Color.Magenta;
            this.mImageList.Images.SetKeyName(0, "ICS-C-037 View Edit Properties.bmp");
            this.mImageList.Images.SetKeyName(1, "ICS-C-036 Add Note.bmp");
            this.mImageList.Images.SetKeyName(2, "ICS-C-053 Add Attachment.bmp");
            this.mImageList.Images.SetKeyName(3, "ICS-C-055 Open Note.bmp");
            this.mImageList.Images.SetKeyName(4, "ICS-C-054 Delete Note.bmp");
            // 
            // mAddNoteContextButton
            // 
            this.mAddNoteContextButton.Caption = "&Add Note";
            this.mCommandManager.SetCommand(this.mAddNoteContextButton, this.AddNoteCommand);
            this.mAddNoteContextButton.Id = 3;
            this.mAddNoteContextButton.ImageIndex = 1;
            this.mAddNoteContextButton.Name = "mAddNoteContextButton";
            // 
            // mViewEditNotesContextButton
            // 
            this.mViewEditNotesContextButton.Caption = "Vie&w/Edit Notes";
            this.mCommandManager.SetCommand(this.mViewEditNotesContextButton, this.ViewNotesCommand);
            this.mViewEditNotesContextButton.Id = 4;
            this.mViewEditNotesContextButton.Name = "mViewEditNotesContextButton";
            // 
            // mEditNoteContextButton
            // 
            this.mEditNoteContextButton.Caption = "&Edit Note...";
            this.mCommandManager.SetCommand(this.mEditNoteContextButton, this.EditNoteCommand);
            this.mEditNoteContextButton.Id = 5;
            this.mEditNoteContextButton.ImageIndex = 3;
            this.mEditNoteContextButton.Name = "mEditNoteContextButton";
            // 
            // mDeleteNoteContextButton
            // 
            this.mDeleteNoteContextButton.Caption = "&Delete Note";
            this.mCommandManager.SetCommand(this.mDeleteNoteContextButton, this.DeleteNoteCommand);
            this.mDeleteNoteContextButton.Id = 6;
            this.mDeleteNoteContextButton.ImageIndex = 4;
            this.mDeleteNoteContextButton.Name = "mDeleteNoteContextButton";
            // 
            // mPropertiesListPanel
            // 
            this.mPropertiesListPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mPropertiesListPanel.Location = new System.Drawing.Point(3, 3);
            this.mPropertiesListPanel.Name = "mPropertiesListPanel";
            this.mPropertiesListPanel.Size = new System.Drawing.Size(325, 147);
            this.mPropertiesListPanel.TabIndex = 6;
            // 
            // mNotesGrid
            // 
            this.mNotesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mNotesGrid.Location = new System.Drawing.Point(334, 3);
            this.mNotesGrid.MainView = this.mNoteView;
            this.mNotesGrid.Name = "mNotesGrid";
            this.mNotesGrid.Size = new System.Drawing.Size(326, 147);
            this.mNotesGrid.TabIndex = 8;
            this.mNotesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mNoteView});
            // 
            // mNoteView
            // 
            this.mNoteView.Appearance.Preview.ForeColor = System.Drawing.Color.Black;
            this.mNoteView.Appearance.Preview.Options.UseBorderColor = true;
            this.mNoteView.Appearance.Preview.Options.UseForeColor = true;
            this.mNoteView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mUserNoteColumn,
            this.mCreatedOnDateTimeColumn});
            this.mNoteView.GridControl = this.mNotesGrid;
            this.mNoteView.Name = "mNoteView";
            this.mNoteView.OptionsView.ShowPreview = true;
            this.mNoteView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            this.mNoteView.PreviewFieldName = "NoteText";
            this.mNoteView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mCreatedOnDateTimeColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.mNoteView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mNoteView_SelectionChanged);
            this.mNoteView.DoubleClick += new System.EventHandler(this.mNoteView_DoubleClick);
            this.mNoteView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.NotesViewShowContextMenu);
            // 
            // mUserNoteColumn
            // 
            this.mUserNoteColumn.Caption = "User/Note";
            this.mUserNoteColumn.FieldName = "CreatedByPersonName";
            this.mUserNoteColumn.Name = "mUserNoteColumn";
            this.mUserNoteColumn.Visible = true;
            this.mUserNoteColumn.VisibleIndex = 0;
            // 
            // mCreatedOnDateTimeColumn
            // 
            this.mCreatedOnDateTimeColumn.Caption = "Date/Time";
            this.mCreatedOnDateTimeColumn.FieldName = "DateTimeCreated";
            this.mCreatedOnDateTimeColumn.Name = "mCreatedOnDateTimeColumn";
            this.mCreatedOnDateTimeColumn.Visible = true;
            this.mCreatedOnDateTimeColumn.VisibleIndex = 1;
            // 
            // mNotesContextMenu
            // 
            this.mNotesContextMenu.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.mAddNoteContextButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mViewEditNotesContextButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mEditNoteContextButton),
            new DevExpress.XtraBars.LinkPersistInfo(this.mDeleteNoteContextButton)});
            this.mNotesContextMenu.Manager = this.mProperties;
            this.mNotesContextMenu.Name = "mNotesContextMenu";
            // 
            // mCommandManager
            // 
            this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
            this.AddNoteCommand,
            this.ViewNotesCommand,
            this.EditNoteCommand,
            this.DeleteNoteCommand,
            this.ShowOccurrencePropertiesCommand,
            this.AddAttachment});
            // 
            // AddNoteCommand
            // 
            this.AddNoteCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_Add_Note;
            this.AddNoteCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_ExecuteHandler);
            this.AddNoteCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_UpdateHandler);
            // 
            // AddAttachment
            // 
            this.AddAttachment.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_Add_Attachment;
            this.AddAttachment.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_ExecuteHandler);
            this.AddAttachment.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_UpdateHandler);
            // 
            // ShowOccurrencePropertiesCommand
            // 
            this.ShowOccurrencePropertiesCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_Properties_Show;
            this.ShowOccurrencePropertiesCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_ExecuteHandler);
            this.ShowOccurrencePropertiesCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_UpdateHandler);
            // 
            // ViewNotesCommand
            // 
            this.ViewNotesCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_Note_Properties;
            this.ViewNotesCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_ExecuteHandler);
            this.ViewNotesCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_UpdateHandler);
            // 
            // EditNoteCommand
            // 
            this.EditNoteCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_Edit_Note;
            this.EditNoteCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_ExecuteHandler);
            this.EditNoteCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_UpdateHandler);
            // 
            // DeleteNoteCommand
            // 
            this.DeleteNoteCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.Occurrence_Notes_Delete;
            this.DeleteNoteCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_ExecuteHandler);
            this.DeleteNoteCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_UpdateHandler);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.mPropertiesListPanel, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.mNotesGrid, 1, 0);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(663, 163);
            this.tableLayoutPanel1.TabIndex = 10;
            // 
            // OccurrencePropertiesView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.barDockControl1);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Name = "OccurrencePropertiesView";
            this.Size = new System.Drawing.Size(698, 184);
            ((System.ComponentModel.ISupportInitialize)(this.mProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNotesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNoteView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNotesContextMenu)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
