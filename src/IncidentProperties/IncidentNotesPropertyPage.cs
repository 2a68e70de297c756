/*
 * Shows an incident's notes in a grid, sorted newest first, with Add, Edit and Delete buttons
 * bound to commands. Grid selection changes are copied into mNotesSelection, which the command
 * manager holds. Command_Update enables each command from that selection, the incident's closed
 * state and authorisation checks, and Command_Execute hands the action to IncidentsCommandHelper.
 * SetBindings loads and binds the notes, and ClearBindings unbinds the grid.
 */
using System;
using System.Windows.Forms;
using OblaVo.Bacchus.Windows.Occurrences.Properties;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Notes;
using OblaVo.Bacchus.Common.Windows.PropertyPages;
using OblaVo.Bacchus.Common.Windows.Resources;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentProperties
{
	public class IncidentNotesPropertyPage : PropertyPage
	{
		private readonly IncidentsCommandHelper mIncidentsHelper;
		private readonly BusinessObjectSelection mNotesSelection = new BusinessObjectSelection();

		public IncidentNotesPropertyPage(IBacchusGenericBusinessBase editObject)
			: base("Notes",
				"ICS_C_024_Notes_Page", CommonResources.ResourceManager)
		{
			InitializeComponent();
			SimpleXtraGridController.SetupGrid(mNotesGrid);
			Data = editObject;
			
			// Update the help topic path
			FormHelpTopicPath = "Help_File/General/Add_Edit_Delete_Note.htm";
			
			// Setup our selection and set up our command manager
			mCommandManager.Selection = mNotesSelection;

			// The designer sets this column's format type to Custom so that this formatter
			// controls how the creation date is shown.
			mDateCreatedColumn.DisplayFormat.Format = new NoteDateColumnFormatter();

			mIncidentsHelper = new IncidentsCommandHelper();

			// setting whether the preview expands to fit text, rather than being cut off
			// setting supplying GridView with the handler method to handle the preview draw with our desired logic
			mNotesView.OptionsView.AutoCalcPreviewLineCount = true;
			mNotesView.CalcPreviewText += XtraGridUtils.CalcPreviewTextHandler;
		}

		/// <summary>
		/// All three commands share this handler and are told apart by ID. Edit acts on the first
		/// selected note, which Command_Update guarantees is the only one.
		/// </summary>
		private void Command_Execute(object sender, CommandEventArgs e)
		{
			switch (e.Command.ID)
			{
				case CommandLogicID.AddIncidentNote:
					mIncidentsHelper.AddIncidentNote(ParentForm, Data as OccurrenceIncident);
					break;
				case CommandLogicID.EditIncidentNote:
					mIncidentsHelper.EditIncidentNote(ParentForm, Data as OccurrenceIncident, mNotesSelection[0] as OccurrenceIncidentNote);
					break;
				case CommandLogicID.DeleteIncidentNotes:
					mIncidentsHelper.DeleteIncidentNotes(ParentForm, Data as OccurrenceIncident, mNotesSelection);
					break;
			}
		}

		private void Command_Update(object sender, CommandEventArgs e)
		{
			switch (e.Command.ID)
			{
				case CommandLogicID.AddIncidentNote:
					// Adding is blocked on a closed incident even when the user is authorised.
					e.Command.Enabled = (!((OccurrenceIncident)Data).Closed && (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.AddIncidentNote, (ISecurable)Data)));
					break;
				case CommandLogicID.EditIncidentNote:
					e.Command.Enabled = mNotesSelection.Count == 1 && (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditIncidentNote, (ISecurable)(mNotesSelection[0] as OccurrenceIncidentNote)));
					break;
				case CommandLogicID.DeleteIncidentNotes:
					// Deleting needs at least one selected note, an open incident, and permission
					// for at least one of the selected notes.
					e.Command.Enabled = mNotesSelection.Count > 0 && !((OccurrenceIncident)Data).Closed && CanDeleteNotes();
					break;
			}
		}

		private bool CanDeleteNotes()
		{
			// Returns true on the first note the user may delete. With three notes selected and
			// only one allowed, the Delete command is still enabled.
			foreach (OccurrenceIncidentNote note in mNotesSelection)
				if (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.DeleteIncidentNote, note))
					return true;
			return false;
		}

		public override void SetBindings()
		{
			if (Data != null)
			{
				((OccurrenceIncident) Data).LoadNotes();
				// Notes are loaded before binding so the grid receives the populated collection.
				mNotesGrid.DataSource = ((OccurrenceIncident) Data).Notes;

				if (((System.Collections.IList)mNotesGrid.DataSource).Count > 0)
				{
					// Selecting the first row fills mNotesSelection through the SelectionChanged
					// handler, so Edit and Delete can be enabled straight away. UpdateAllCommands
					// then refreshes the enabled state of every command.
					mNotesView.SelectRow(0);
				}
				mCommandManager.UpdateAllCommands();
			}

			base.SetBindings();
		}

		public override void  ClearBindings()
		{
			mNotesGrid.DataSource = null;
			
			 base.ClearBindings();
		}

		private void mNotesView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
		{
			XtraGridUtils.TransferViewToSelection(sender, mNotesSelection, e);
		}

		private void mNotesGridView_DoubleClick(object sender, EventArgs e)
		{
			// A double-click runs the Edit command, so it goes through the same Command_Execute
			// path as the Edit button.
			EditNoteCommand.ExecuteCommand();
		}

		#region Note Drawing

		//handler to supply custom empty message when there are no notes
		private void mNoteView_CustomDrawEmptyForeground(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
		{
			XtraGridUtils.CustomDrawNotesEmptyForeground(sender as GridView, e);
		}

		void mNoteView_CustomDrawRowPreview(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
		{
			XtraGridUtils.CustomDrawNotePreview(sender as GridView, e);
		}

		#endregion



		public override void UpdateControls(bool readOnly)
		{
			// Only the Add and Delete buttons are switched here. The Edit button's state comes
			// from its command alone.
			mAddButton.Enabled = mDeleteButton.Enabled = !readOnly;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Each command is bound to its button through the command manager. The preview row shows
		/// each note's NoteText, and the ID column is added without being made visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
			this.AddNoteCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.EditNoteCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.DeleteNoteCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.mDeleteButton = new DevExpress.XtraEditors.SimpleButton();
			this.mEditButton = new DevExpress.XtraEditors.SimpleButton();
			this.mAddButton = new DevExpress.XtraEditors.SimpleButton();
			this.mNotesGrid = new DevExpress.XtraGrid.GridControl();
			this.mNotesView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mCreatedByColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mDateCreatedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mHiddenIDColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			((System.ComponentModel.ISupportInitialize)(this.mNotesGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mNotesView)).BeginInit();
			this.SuspendLayout();
			// 
			// mCommandManager
			// 
			this.mCommandManager.Commands.Add(this.AddNoteCommand);
			this.mCommandManager.Commands.Add(this.EditNoteCommand);
			this.mCommandManager.Commands.Add(this.DeleteNoteCommand);
			// 
			// AddNoteCommand
			// 
			this.AddNoteCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AddIncidentNote;
			this.AddNoteCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_Execute);
			this.AddNoteCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_Update);
			// 
			// EditNoteCommand
			// 
			this.EditNoteCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.EditIncidentNote;
			this.EditNoteCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_Execute);
			this.EditNoteCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_Update);
			// 
			// DeleteNoteCommand
			// 
			this.DeleteNoteCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.DeleteIncidentNotes;
			this.DeleteNoteCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_Execute);
			this.DeleteNoteCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.Command_Update);
			// 
			// mDeleteButton
			// 
			this.mDeleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mCommandManager.SetCommand(this.mDeleteButton, this.DeleteNoteCommand);
			this.mDeleteButton.Location = new System.Drawing.Point(166, 433);
			this.mDeleteButton.Name = "mDeleteButton";
			this.mDeleteButton.Size = new System.Drawing.Size(75, 23);
			this.mDeleteButton.TabIndex = 11;
			this.mDeleteButton.Text = "Delete";
			// 
			// mEditButton
			// 
			this.mEditButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mCommandManager.SetCommand(this.mEditButton, this.EditNoteCommand);
			this.mEditButton.Location = new System.Drawing.Point(83, 433);
			this.mEditButton.Name = "mEditButton";
			this.mEditButton.Size = new System.Drawing.Size(75, 23);
			this.mEditButton.TabIndex = 10;
			this.mEditButton.Text = "Edit...";
			// 
			// mAddButton
			// 
			this.mAddButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mCommandManager.SetCommand(this.mAddButton, this.AddNoteCommand);
			this.mAddButton.Location = new System.Drawing.Point(0, 433);
			this.mAddButton.Name = "mAddButton";
			this.mAddButton.Size = new System.Drawing.Size(75, 23);
			this.mAddButton.TabIndex = 9;
			this.mAddButton.Text = "Add...";
			// 
			// mNotesGrid
			// 
			this.mNotesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.mNotesGrid.EmbeddedNavigator.Name = "";
			this.mNotesGrid.Location = new System.Drawing.Point(0, 1);
			this.mNotesGrid.MainView = this.mNotesView;
			this.mNotesGrid.Name = "mNotesGrid";
			this.mNotesGrid.ShowOnlyPredefinedDetails = true;
			this.mNotesGrid.Size = new System.Drawing.Size(476, 424);
			this.mNotesGrid.TabIndex = 8;
			this.mNotesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mNotesView});
			// 
			// mNotesView
			// 
			this.mNotesView.Appearance.Preview.ForeColor = System.Drawing.Color.Black;
			this.mNotesView.Appearance.Preview.Options.UseForeColor = true;
			this.mNotesView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mCreatedByColumn,
            this.mDateCreatedColumn,
            this.mHiddenIDColumn});
			this.mNotesView.FocusRectStyle = DevExpress.XtraGrid.Views.Grid.DrawFocusRectStyle.RowFocus;
			this.mNotesView.GridControl = this.mNotesGrid;
			this.mNotesView.Name = "mNotesView";
			this.mNotesView.OptionsView.AutoCalcPreviewLineCount = true;
			this.mNotesView.OptionsView.ShowPreview = true;
			this.mNotesView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
			this.mNotesView.PreviewFieldName = "NoteText";
			this.mNotesView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mDateCreatedColumn, DevExpress.Data.ColumnSortOrder.Descending)});
			this.mNotesView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mNotesView_SelectionChanged);
			this.mNotesView.DoubleClick += new System.EventHandler(this.mNotesGridView_DoubleClick);
			this.mNotesView.CustomDrawRowPreview += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.mNoteView_CustomDrawRowPreview);
			this.mNotesView.CustomDrawEmptyForeground += new DevExpress.XtraGrid.Views.Base.CustomDrawEventHandler(this.mNoteView_CustomDrawEmptyForeground);
			// 
			// mCreatedByColumn
			// 
			this.mCreatedByColumn.AppearanceCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.mCreatedByColumn.AppearanceCell.Options.UseFont = true;
			this.mCreatedByColumn.Caption = "User/Note";
			this.mCreatedByColumn.FieldName = "CreatedByPersonName";
			this.mCreatedByColumn.Name = "mCreatedByColumn";
			this.mCreatedByColumn.OptionsColumn.AllowEdit = false;
			this.mCreatedByColumn.OptionsColumn.ReadOnly = true;
			this.mCreatedByColumn.OptionsColumn.ShowInCustomizationForm = false;
			this.mCreatedByColumn.Visible = true;
			this.mCreatedByColumn.VisibleIndex = 0;
			this.mCreatedByColumn.Width = 331;
			// 
			// mDateCreatedColumn
			// 
			this.mDateCreatedColumn.AppearanceCell.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
			this.mDateCreatedColumn.AppearanceCell.Options.UseFont = true;
			this.mDateCreatedColumn.Caption = "Date/Time";
			this.mDateCreatedColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.mDateCreatedColumn.FieldName = "DateTimeCreated";
			this.mDateCreatedColumn.Name = "mDateCreatedColumn";
			this.mDateCreatedColumn.OptionsColumn.AllowEdit = false;
			this.mDateCreatedColumn.OptionsColumn.ReadOnly = true;
			this.mDateCreatedColumn.Visible = true;
			this.mDateCreatedColumn.VisibleIndex = 1;
			this.mDateCreatedColumn.Width = 143;
			// 
			// mHiddenIDColumn
			// 
			this.mHiddenIDColumn.Caption = "ID";
			this.mHiddenIDColumn.FieldName = "ID";
			this.mHiddenIDColumn.Name = "mHiddenIDColumn";
			this.mHiddenIDColumn.OptionsColumn.AllowEdit = false;
			this.mHiddenIDColumn.OptionsColumn.ReadOnly = true;
			this.mHiddenIDColumn.OptionsColumn.ShowInCustomizationForm = false;
			// 
			// IncidentNotesPropertyPage
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Controls.Add(this.mNotesGrid);
			this.Controls.Add(this.mDeleteButton);
			this.Controls.Add(this.mEditButton);
			this.Controls.Add(this.mAddButton);
			this.Name = "IncidentNotesPropertyPage";
			this.Size = new System.Drawing.Size(476, 456);
			((System.ComponentModel.ISupportInitialize)(this.mNotesGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mNotesView)).EndInit();
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Holds the three note commands and the selection they are checked against. It calls
		/// Command_Update to refresh their state.
		/// </summary>
		private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
		private OblaVo.Bacchus.CommandsCore.Command AddNoteCommand;
		private OblaVo.Bacchus.CommandsCore.Command EditNoteCommand;
		private OblaVo.Bacchus.CommandsCore.Command DeleteNoteCommand;
		private DevExpress.XtraEditors.SimpleButton mDeleteButton;
		private DevExpress.XtraEditors.SimpleButton mEditButton;
		private DevExpress.XtraEditors.SimpleButton mAddButton;
		private DevExpress.XtraGrid.GridControl mNotesGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView mNotesView;
		private GridColumn mCreatedByColumn;
		private GridColumn mDateCreatedColumn;
		private GridColumn mHiddenIDColumn;

		#endregion
	}
}
