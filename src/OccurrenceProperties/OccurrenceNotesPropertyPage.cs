/*
 * Shows an occurrence's notes in a read-only grid, newest first, with each note's text as a
 * preview row under its author and date. Add, Edit and Delete buttons are bound through a command
 * manager to three commands that share one Execute handler. That handler passes the occurrence and
 * the current grid selection to an OccurrencesCommandHelper. The grid's SelectionChanged event
 * keeps mNotesSelection in step with the highlighted rows, and the shared Update handler enables
 * each command from that selection, the occurrence's status and an authorisation check.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Notes;
using OblaVo.Bacchus.Common.Windows.PropertyPages;
using OblaVo.Bacchus.Common.Windows.Resources;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

#endregion

namespace OblaVo.Bacchus.Windows.Occurrences.OccurrenceProperties
{
    /// <summary>
    /// Displays the occurrence notes
    /// </summary>
    public class OccurrenceNotesPropertyPage : PropertyPage
    {
        #region Private Properties

        /// <summary>
        /// Filled by the grid's SelectionChanged handler and read by both command handlers; the
        /// constructor also hands it to the command manager.
        /// </summary>
        private readonly BusinessObjectSelection mNotesSelection = new BusinessObjectSelection();
        private readonly OccurrencesCommandHelper mOccurrenceHelper;

        #endregion

        #region Constructors

        /// <summary>
        /// Initialises a new instance of the OccurrenceNotesPropertyPage class.
        /// </summary>
        public OccurrenceNotesPropertyPage(IBacchusGenericBusinessBase editObject)
            : base(
                "Notes", "ICS_C_024_Notes_Page",
                CommonResources.ResourceManager)
        {
            // Must run first, because the grid, the date column and the command manager used below
            // are created there.
            InitializeComponent();

            // Setup the columns etc of the grid
            SimpleXtraGridController.SetupGrid(mNotesGrid);
            // Later handlers cast Data to Occurrence; the explicit casts in SetBindings and
            // Command_Update throw if it holds another type.
            Data = editObject;

            FormHelpTopicPath = @"Help_File/General/Add_Edit_Delete_Note.htm";

            mCommandManager.Selection = mNotesSelection;
            // InitializeComponent sets this column's FormatType to Custom, and this supplies the
            // formatter that custom format uses.
            mDateCreatedColumn.DisplayFormat.Format = new NoteDateColumnFormatter();


            mOccurrenceHelper = new OccurrencesCommandHelper();
        }

        #endregion

        #region Methods

        /// <summary>
        /// Sets the control bindings
        /// </summary>
        public override void SetBindings()
        {
            // With no object set, nothing is loaded, but the base bindings still run.
            if (Data != null)
            {
                ((Occurrence) Data).LoadNotes();
                // LoadNotes runs before binding so the grid receives the loaded Notes collection.
                mNotesGrid.DataSource = ((Occurrence) Data).Notes;
            }
            base.SetBindings();
        }

        /// <summary>
        /// Clears all the control bindings
        /// </summary>
        public override void ClearBindings()
        {
            // Unbinds the grid before the base class clears its own bindings.
            mNotesGrid.DataSource = null;
            base.ClearBindings();
        }

        #endregion

        #region Event and Command Handling

        /// <summary>
        /// Handles the command execute event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Command_Execute(object sender, CommandEventArgs e)
        {
            // All three note commands are wired to this one handler in InitializeComponent, so the
            // command ID picks the action.
            switch (e.Command.ID)
            {
                case CommandLogicID.ADD_OCCURRENCE_NOTE_COMMAND:
                    mOccurrenceHelper.AddOccurrenceNote(ParentForm, Data as Occurrence);
                    break;

                case CommandLogicID.EDIT_OCCURRENCE_NOTE_COMMAND:
                    // Only the first selected note is passed; Command_Update enables Edit only
                    // when exactly one note is selected.
                    mOccurrenceHelper.EditOccurrenceNote(ParentForm, Data as Occurrence,
                                                         mNotesSelection[0] as OccurrenceNote);
                    break;

                case CommandLogicID.DELETE_OCCURRENCE_NOTE_COMMAND:
                    // The whole selection is passed, so several notes can be deleted in one call.
                    mOccurrenceHelper.DeleteOccurrenceNotes(ParentForm, Data as Occurrence, mNotesSelection);
                    break;


                default:
                    break;
            }
        }

        /// <summary>
        /// Handles the command update event
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Command_Update(object sender, CommandEventArgs e)
        {
            // Recomputes each command's Enabled state. For example, with two rows selected on a
            // non-void occurrence and both rights granted, Delete is enabled and Edit is not.
            switch (e.Command.ID)
            {
                case CommandLogicID.ADD_OCCURRENCE_NOTE_COMMAND:
                    // Adding is blocked on a void occurrence even when the user holds the add
                    // right.
                    e.Command.Enabled = ((Occurrence) Data).IncidentStatusID != (int) eIncidentStatus.Void
                                        &&
                                        AuthorisationManager.Instance.IsAllowed(
                                            SecurableCommandID.OCCURRENCE_NOTES_ADD, (Occurrence) Data);
                    break;

                case CommandLogicID.EDIT_OCCURRENCE_NOTE_COMMAND:
                    // Edit checks the view-notes right and has no void check, unlike Add and
                    // Delete.
                    e.Command.Enabled = mNotesSelection.Count == 1 &&
                                        AuthorisationManager.Instance.IsAllowed(
                                            SecurableCommandID.OCCURRENCE_VIEW_NOTES, (Occurrence) Data);
                    break;

                case CommandLogicID.DELETE_OCCURRENCE_NOTE_COMMAND:
                    // Delete needs at least one selected note, a non-void occurrence and the
                    // delete right.
                    e.Command.Enabled = mNotesSelection.Count > 0
                                        && ((Occurrence) Data).IncidentStatusID != (int) eIncidentStatus.Void
                                        &&
                                        AuthorisationManager.Instance.IsAllowed(
                                            SecurableCommandID.OCCURRENCE_NOTES_DELETE, (Occurrence) Data);
                    break;

                default:
                    break;
            }
        }

        private void mNotesView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            // Copies the view's selected rows into mNotesSelection, which the commands then read.
            XtraGridUtils.TransferViewToSelection(sender, mNotesSelection, e);
        }

        private void mNotesGridView_DoubleClick(object sender, EventArgs e)
        {
            // A double-click on the grid runs the same Edit command as the Edit button.
            EditNoteCommand.ExecuteCommand();
        }
        #endregion

        #region Windows Form Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The container is released only on an explicit dispose; the base cleanup always runs.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
       private void InitializeComponent()
        {
            components = new Container();
            mNotesGrid = new DevExpress.XtraGrid.GridControl();
            mNotesView = new GridView();
            mCreatedByColumn = new GridColumn();
            mDateCreatedColumn = new GridColumn();
            mHiddenIDColumn = new GridColumn();
            mDeleteButton = new DevExpress.XtraEditors.SimpleButton();
            mEditButton = new DevExpress.XtraEditors.SimpleButton();
            mAddButton = new DevExpress.XtraEditors.SimpleButton();
            mCommandManager = new CommandManager(components);
            DeleteNoteCommand = new Command(components);
            EditNoteCommand = new Command(components);
            AddNoteCommand = new Command(components);
            ((ISupportInitialize) (mNotesGrid)).BeginInit();
            ((ISupportInitialize) (mNotesView)).BeginInit();
            SuspendLayout();

            mNotesGrid.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            // 
            // mNotesGrid
            // 
            // 
            // mNotesGrid.EmbeddedNavigator
            // 
            mNotesGrid.EmbeddedNavigator.Name = "";
            mNotesGrid.Location = new Point(0, 1);
            mNotesGrid.MainView = mNotesView;
            mNotesGrid.Name = "mNotesGrid";
            mNotesGrid.ShowOnlyPredefinedDetails = true;
            mNotesGrid.Size = new Size(476, 424);
            mNotesGrid.TabIndex = 4;
            mNotesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
                                                                                                  mNotesView});
            // 
            // mNotesView
            // 
            mNotesView.Appearance.Preview.ForeColor = Color.Black;
            mNotesView.Appearance.Preview.Options.UseForeColor = true;
            mNotesView.Columns.AddRange(new[]
                                            {
                                                mCreatedByColumn,
                                                mDateCreatedColumn,
                                                mHiddenIDColumn
                                            });
            mNotesView.FocusRectStyle = DrawFocusRectStyle.CellFocus;
            mNotesView.GridControl = mNotesGrid;
            mNotesView.Name = "mNotesView";
            mNotesView.OptionsView.AutoCalcPreviewLineCount = true;
            mNotesView.OptionsView.ShowPreview = true;
            mNotesView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            mNotesView.PreviewFieldName = "NoteText";
            mNotesView.SortInfo.AddRange(new[]
                                             {
                                                 new GridColumnSortInfo(mDateCreatedColumn,
                                                                        DevExpress.Data.ColumnSortOrder.Descending)
                                             });
            mNotesView.SelectionChanged += mNotesView_SelectionChanged;
            mNotesView.DoubleClick += mNotesGridView_DoubleClick;

            // 
            // mCreatedByColumn
            // 
            mCreatedByColumn.AppearanceCell.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold,
                                                            GraphicsUnit.Point, ((byte) (0)));
            mCreatedByColumn.AppearanceCell.Options.UseFont = true;
            mCreatedByColumn.Caption = "User/Note";
            mCreatedByColumn.FieldName = "CreatedByPersonName";
            mCreatedByColumn.Name = "mCreatedByColumn";
            mCreatedByColumn.OptionsColumn.AllowEdit = false;
            mCreatedByColumn.OptionsColumn.ReadOnly = true;
            mCreatedByColumn.OptionsColumn.ShowInCustomizationForm = false;
            mCreatedByColumn.Visible = true;
            mCreatedByColumn.VisibleIndex = 0;
            mCreatedByColumn.Width = 331;
            // 
            // mDateCreatedColumn
            // 
            mDateCreatedColumn.AppearanceCell.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold,
                                                              GraphicsUnit.Point, ((byte) (0)));
            mDateCreatedColumn.AppearanceCell.Options.UseFont = true;
            mDateCreatedColumn.Caption = "Date/Time";
            mDateCreatedColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            mDateCreatedColumn.FieldName = "DateTimeCreated";
            mDateCreatedColumn.Name = "mDateCreatedColumn";
            mDateCreatedColumn.OptionsColumn.AllowEdit = false;
            mDateCreatedColumn.OptionsColumn.ReadOnly = true;
            mDateCreatedColumn.Visible = true;
            mDateCreatedColumn.VisibleIndex = 1;
            mDateCreatedColumn.Width = 143;
            // 
            // mHiddenIDColumn
            // 
            mHiddenIDColumn.Caption = "ID";
            mHiddenIDColumn.FieldName = "ID";
            mHiddenIDColumn.Name = "mHiddenIDColumn";
            mHiddenIDColumn.OptionsColumn.AllowEdit = false;
            mHiddenIDColumn.OptionsColumn.ReadOnly = true;
            mHiddenIDColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // mDeleteButton
            // 
            mDeleteButton.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            mCommandManager.SetCommand(mDeleteButton, DeleteNoteCommand);
            mDeleteButton.Location = new Point(166, 433);
            mDeleteButton.Name = "mDeleteButton";
            mDeleteButton.Size = new Size(75, 23);
            mDeleteButton.TabIndex = 7;
            mDeleteButton.Text = "Delete";
            // 
            // mEditButton
            // 
            mEditButton.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            mCommandManager.SetCommand(mEditButton, EditNoteCommand);
            mEditButton.Location = new Point(83, 433);
            mEditButton.Name = "mEditButton";
            mEditButton.Size = new Size(75, 23);
            mEditButton.TabIndex = 6;
            mEditButton.Text = "Edit...";
            // 
            // mAddButton
            // 
            mAddButton.Anchor = ((AnchorStyles.Bottom | AnchorStyles.Left));
            mCommandManager.SetCommand(mAddButton, AddNoteCommand);
            mAddButton.Location = new Point(0, 433);
            mAddButton.Name = "mAddButton";
            mAddButton.Size = new Size(75, 23);
            mAddButton.TabIndex = 5;
            mAddButton.Text = "Add...";

            // 
            // mCommandManager
            // 
            mCommandManager.Commands.AddRange(new[]
                                                  {
                                                      AddNoteCommand,
                                                      EditNoteCommand,
                                                      DeleteNoteCommand
                                                  });

            // 
            // DeleteNoteCommand
            // 
            DeleteNoteCommand.ID = CommandLogicID.DELETE_OCCURRENCE_NOTE_COMMAND;
            DeleteNoteCommand.Execute += Command_Execute;
            DeleteNoteCommand.Update += Command_Update;
            // 
            // EditNoteCommand
            // 
            EditNoteCommand.ID = CommandLogicID.EDIT_OCCURRENCE_NOTE_COMMAND;
            EditNoteCommand.Execute += Command_Execute;
            EditNoteCommand.Update += Command_Update;
            // 
            // AddNoteCommand
            // 
            AddNoteCommand.ID = CommandLogicID.ADD_OCCURRENCE_NOTE_COMMAND;
            AddNoteCommand.Execute += Command_Execute;
            AddNoteCommand.Update += Command_Update;
            // 
            // OccurrenceNotesPropertyPage
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            Controls.Add(mNotesGrid );
            Controls.Add(mDeleteButton);
            Controls.Add(mEditButton);
            Controls.Add(mAddButton);
            Name = "OccurrenceNotesPropertyPage";
            Size = new Size(476, 456);
            ((ISupportInitialize) (mNotesGrid)).EndInit();
            ((ISupportInitialize) (mNotesView)).EndInit();
            ResumeLayout(false);
        }

        #region Controls

        /// <summary>
        /// The command manager and the three commands are constructed with this container, so
        /// disposing it releases them together.
        /// </summary>
        private IContainer components;
        private DevExpress.XtraGrid.GridControl mNotesGrid;
        private GridView              mNotesView;
        private GridColumn            mCreatedByColumn;
        /// <summary>
        /// The view sorts on this column in descending order, so the newest notes come first.
        /// </summary>
        private GridColumn            mDateCreatedColumn;
        private DevExpress.XtraEditors.SimpleButton             mDeleteButton;
        private DevExpress.XtraEditors.SimpleButton             mEditButton;
        private DevExpress.XtraEditors.SimpleButton             mAddButton;
        /// <summary>
        /// Never made visible and hidden from the customization form.
        /// </summary>
        private GridColumn            mHiddenIDColumn;
        /// <summary>
        /// Links each button to its command through SetCommand and drives the Update checks that
        /// enable or disable the buttons.
        /// </summary>
        private CommandManager mCommandManager;
        private Command AddNoteCommand;
        private Command EditNoteCommand;
        private Command DeleteNoteCommand;

        #endregion

        #endregion
    }
}
