/*
 * A WinForms user control lists incident stages in a DevExpress grid whose master view holds
 * stages, with actions, team members and findings shown as nested levels through the relations
 * "Actions", "Team" and "Findings". The constructor builds the controls, sets up the grid, gives
 * the date columns a shared formatter and then sets column captions. Each grid view is handed out
 * lazily through a GridViewWrapper, which is built with whatever popup menu and selection the
 * properties hold at its first read. The public methods show modal prompts and editors and return
 * the user's choice. Editing an observation finding keeps the finding, dialog and controllers in
 * fields so the dialog's event handlers can reach them.
 */
#region
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.Common.Windows.Notes;
using OblaVo.Bacchus.NewCommonInterfaces;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Utilities;

#endregion

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	public class IncidentStageListView : BaseListView, IStageListView
	{
		/// <summary>
		/// Form name passed to ModuleInitialiser to open the details window for a non-conformance
		/// finding.
		/// </summary>
		private const string CIncidentDetailsFormName = "Incidents.IncidentDetailsForm";
		
		// Labels.
		private const string IncidentNumberLabelPath = "OccurrenceIncident.Number";
		private const string IncidentTypeLabelPath = "OccurrenceIncident.ReportType";
		
		/// <summary>
		/// Wrapper caches, each filled on the first read of its matching property and reused after
		/// that.
		/// </summary>
		private IGridView mStagesView;
		private IGridView mActionsView;
		private IGridView mFindingsView;
		private IGridView mTeamMembersView;

		/// <summary>
		/// Set by each EditObservationFinding call and read by DialogClosing and the add handlers;
		/// they still refer to the last edit after its dialog closes.
		/// </summary>
		private AddEditFindingDialog mView;
		private IncidentRiskAssessmentViewController mRiskAssessmentController;
		private IncidentClassificationViewController mClassificationController;
		private OccurrenceIncidentObservationFinding mIncidentFinding;

		private IContainer components;
		private GridControl mGridControl;
		private GridView mStagesGridView;
		private GridView mActionsGridView;
		private DevExpressGridColumnLabelCustomiser mDevExpressGridColumnLabelCustomiser;
		private GridColumn mStageNameColumn;
		private GridColumn mStageOwnerPersonNameColumn;
		private GridColumn mActionsNumberColumn;
		private GridColumn mActionOwnerPersonColumn;
		private GridColumn mActionsTargetDateTimeColumn;
		private GridColumn mActionCompletedDateTimeColumn;
		private GridColumn mActionDescriptionColumn;
		private GridColumn mStageTargetDateColumn;
		private GridColumn mStageDescriptionColumn;
		private GridColumn mIncidentNumberColumn;
		private GridColumn mIncidentTargetDateColumn;
		private GridView mTeamMembersGridView;
		private GridColumn mTeamMemberFullNameColumn;
		private GridColumn mTeamMemberDepartmentColumn;
		private GridColumn mTeamMemberNoteColumn;
		private GridView mFindingsGridView;
		private GridColumn mFindingNumberColumn;
		private GridColumn mFindingTypeColumn;
		private GridColumn mFindingNCStatusColumn;
		private GridColumn mFindingDescriptionColumn;
		private GridColumn mIncidentTypeColumn;
		private GridColumn mIncidentTitleColumn;
		private GridColumn mIncidentStatusColumn;
		private GridColumn mPriorityStatusColumn;
		private GridColumn mClosedDateColumn;
		private GridColumn mClosedByColumn;
		private GridColumn mResponseColumn;
		private RepositoryItemMemoEdit mStageDetailsEdit;
		private RepositoryItemMemoEdit mActionDetailsEdit;
		private RepositoryItemMemoEdit mActionResponseEdit;
		private RepositoryItemMemoEdit mNoteEdit;
		private RepositoryItemMemoEdit mFindingDescriptionEdit;
		private GridColumn mRaisedByPersonColumn;
		private GridColumn mRaisedDateTime;
		
		/// <summary>
		/// InitializeComponent must run first because the following calls use the columns it
		/// creates.
		/// </summary>
		public IncidentStageListView()
		{
			InitializeComponent();
			OblaVo.Bacchus.Common.UI.DevX.ComplexXtraGridController.SetupGrid(mGridControl);
			DateFormatColumns();
			CustomiseColumns();
		}

		private void DateFormatColumns()
		{
			var formatter = new DateTimeFormatter();
			// The chained assignment gives one formatter instance to all five date columns.
			mStageTargetDateColumn.DisplayFormat.Format = mIncidentTargetDateColumn.DisplayFormat.Format = mActionCompletedDateTimeColumn.DisplayFormat.Format = mActionsTargetDateTimeColumn.DisplayFormat.Format = mClosedDateColumn.DisplayFormat.Format = formatter;
		}

        private void CustomiseColumns()
        {
            // ProcessControls runs before the three explicit captions, so those captions replace
            // anything it set on these columns; the target date caption is built from the column's
            // current caption rather than from a label path.
            mDevExpressGridColumnLabelCustomiser.ProcessControls();
            
            mIncidentNumberColumn.Caption = TokenisationUtils.AppendTokenizedIncidentToLabel(ClientCustomisationCache.Instance.GetLabel(IncidentNumberLabelPath));
            mIncidentTypeColumn.Caption = TokenisationUtils.AppendTokenizedIncidentToLabel(ClientCustomisationCache.Instance.GetLabel(IncidentTypeLabelPath));
            mIncidentTargetDateColumn.Caption = TokenisationUtils.AppendTokenizedIncidentToLabel(mIncidentTargetDateColumn.Caption);
        }
        
        #region IStageListView members

		public IGridView StagesView
		{
			// Unlike the nested views, the stages wrapper uses the base Selection and passes
			// false. It also lets several master rows be expanded at once.
			get { return mStagesView ?? (mStagesView = new GridViewWrapper(mStagesGridView, StagesPopup, Selection, false, StageRegisterGridViewTag.Stages) { AllowOnlyOneMasterRowExpanded = false }); }
		}

		public IGridView ActionsView
		{
			get { return mActionsView ?? (mActionsView = new GridViewWrapper(mActionsGridView, ActionsPopup, ActionSelection, true, StageRegisterGridViewTag.Actions)); }
		}

		public IGridView FindingsView
		{
			get { return mFindingsView ?? (mFindingsView = new GridViewWrapper(mFindingsGridView, FindingsPopup, FindingSelection, true, StageRegisterGridViewTag.Findings)); }
		}

		public IGridView TeamMembersView
		{
			get { return  mTeamMembersView ?? (mTeamMembersView = new GridViewWrapper(mTeamMembersGridView, TeamMembersPopup, TeamMemberSelection, true, StageRegisterGridViewTag.TeamMembers)); }
		}

		/// <summary>
		/// Explicit interface member that forwards to Control.DoDragDrop, so callers holding only
		/// IStageListView can start a drag from this control.
		/// </summary>
		DragDropEffects IStageListView.DoDragDrop(object data, DragDropEffects allowedEffects)
		{
			return DoDragDrop(data, allowedEffects);
		}

        #endregion IStageListView members

        #region public

        /// <summary>
        /// Reads whether nested view 0 is enabled and passes the opposite, so each call flips its
        /// state.
        /// </summary>
        public void ToggleActionsFindingsTeamMembersNestedView()
        {
            StagesView.ShowNestedView(0, !StagesView.IsNestedViewEnabled(0, true), true);  
        }

        /// <summary>
        /// Bindings are cleared before ApplyEdit or CancelEdit, so the closed dialog no longer
        /// writes into the action. The dialog is also told whether the parent stage is closed.
        /// Returns true only when the user pressed OK.
        /// </summary>
        public bool EditAction(OccurrenceIncidentAction action, bool completeAction)
		{
			using (var dialog = new AddEditActionDialog())
			{
				dialog.BindAction(action);
				var result = dialog.ShowDialog(this, completeAction, action.GetParentStage().Closed) == DialogResult.OK;
				dialog.ClearDataBindings();

				if (result)
				{
					action.ApplyEdit();
				}
				else
				{
					action.CancelEdit();
				}

				return result;
			}
		}

		/// <summary>
		/// Returns true only when the prompt closes with OK; any other result counts as a refusal.
		/// </summary>
		public bool ConfirmDeleteActions()
		{
			using (var prompt = new ConfirmDeletePrompt(Strings.SDeleteActionDialogTitle, Strings.SDeleteActionLabel))
			{
				if (prompt.ShowDialog(this) != DialogResult.OK)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Delegates the prompt and its answer to DeleteObservationFindingPrompt.
		/// </summary>
		public bool ConfirmDeleteFindings()
		{
			if (!DeleteObservationFindingPrompt.DeleteFinding(this))
			{
				return false;
			}
			
			return true;
		}
		
		public bool ConfirmDeleteStages()
		{
			using (var dialog = new DeleteStagePrompt())
			{
				if (dialog.ShowDialog(this) != DialogResult.OK)
				{
					return false;
				}

				return true;
			}
		}

		/// <summary>
		/// Empty notes are not allowed, and the title shows the incident number. Returns the typed
		/// reason on OK and null on any other result, so callers can tell a cancel apart from a
		/// reason.
		/// </summary>
		public string GetReopenStageReason(OccurrenceIncident incident)
		{
			using (var dialog = new EditNoteDialog())
			{
				dialog.PromptText = Strings.SReopenStageDialogPrompt;
				dialog.HelpContextLink = @"Help_File/Incidents module/MANAGING INCIDENT STAGES.htm";
				dialog.Text = string.Format(Strings.SAddEditNoteText, incident.Number);
				dialog.ErrorText = Strings.SReasonRequired;
				dialog.AllowEmptyNote = false;
				var result = dialog.ShowDialog(this) == DialogResult.OK;

				if (result)
				{
					return dialog.Response;
				}

				return null;
			}
		}
		

		/// <summary>
		/// Starts from the member's current note and allows an empty one, so an empty string means
		/// the note was cleared while null means the dialog was cancelled.
		/// </summary>
		public string GetTeamMemberNote(TeamMember member)
		{
			using (var dialog = new EditNoteDialog())
			{
				dialog.PromptText = Strings.SEditTeamMemberDialogPromptText;
				dialog.AllowEmptyNote = true;
				dialog.Response = member.Note;
				dialog.Text = string.Format(Strings.SEditTeamMemberDialogTitle, member.PersonName);

                if(dialog.ShowDialog(this) == DialogResult.OK)
				{
					return dialog.Response;
				}

				return null;
			}
		}

        /// <summary>
        /// Observation findings are cast directly and edited in place, but only when both a parent
        /// stage and a parent incident exist; otherwise the method returns silently. Any other type
        /// is tried as a non-conformance and opened in its legacy details window by
        /// NonConformanceID. Types that fit neither case, and a missing window, do nothing.
        /// </summary>
        public void EditFinding(OccurrenceIncidentFinding finding)
        {
            if(finding.FindingType == FindingType.Observation)
            {
                var incidentFinding = (OccurrenceIncidentObservationFinding)finding;
                OccurrenceIncidentStage stage = finding.GetParentStage();

                if (stage == null)
                {
                    return;
                }

                OccurrenceIncident incident = stage.GetParentIncident();

                if (incident == null)
                {
                    return;
                }

                EditObservationFinding(this, incident, incidentFinding);
            }
            else
            {
                var incidentFinding = finding as OccurrenceIncidentNonConformance;

                if (incidentFinding != null)
                {
                    ICommonDataForm window = ModuleInitialiser.Instance.GetLegacyWindow(CIncidentDetailsFormName, incidentFinding.NonConformanceID);

                    if (window != null)
                    {
                        // Shown modelessly, so the method returns before the user finishes with
                        // the window.
                        var form = (Form)window;
                        form.Show();
                    }    
                }
                
            }
            
	    }

        public GridControl Grid
        {
            get { return mGridControl; }
        }

        /// <summary>
        /// Both properties report the settings of the stages view only, not the nested views.
        /// </summary>
        public bool GroupPanelEnabled
        {
            get { return mStagesGridView.OptionsView.ShowGroupPanel; }
        }

        public bool AutoRowHeightEnabled
        {
            get { return mStagesGridView.OptionsView.RowAutoHeight; }
        }

        #endregion public

        #region IListView members

	    public override GridView MainView
        {
            get { return mStagesGridView; }
        }

        /// <summary>
        /// The list feeds the master stages view; the nested levels are filled through the relation
        /// names set up in InitializeComponent.
        /// </summary>
        public override void AssignData(IList data)
        {
            mGridControl.DataSource = data;
        }

        public PopupMenu StagesPopup { get; set; }
        public PopupMenu ActionsPopup { get; set; }
        public PopupMenu TeamMembersPopup { get; set; }
        public PopupMenu FindingsPopup { get; set; }

        public BusinessObjectSelection ActionSelection { get; set; }
        public BusinessObjectSelection TeamMemberSelection { get; set; }
        public BusinessObjectSelection FindingSelection { get; set; }

        #endregion IListView members

        #region private

        /// <summary>
        /// Both the incident and the finding begin an edit, so OK applies both and any other result
        /// rolls both back. New controllers are created on each call. Their view bindings are
        /// suspended while the dialog is open and resumed in the finally block even if the dialog
        /// throws.
        /// </summary>
        private void EditObservationFinding(IWin32Window parentWindow, OccurrenceIncident incident, OccurrenceIncidentObservationFinding incidentFinding)
		{
			mIncidentFinding = incidentFinding;
            mRiskAssessmentController = new IncidentRiskAssessmentViewController();
            mClassificationController = new IncidentClassificationViewController(); 

            incident.BeginEdit();
			incidentFinding.BeginEdit();

		    if (mRiskAssessmentController != null)
		    {
		        mRiskAssessmentController.View.SuspendBindings();
		    }

		    if (mClassificationController != null)
		    {
		        mClassificationController.View.SuspendBindings();
		    }
		    
		    try
			{
                using (mView = new AddEditFindingDialog())  
				{          
					// These three handlers are detached again below, before the dialog is disposed
					// at the end of the using block.
					mView.DialogClosing += DialogClosing;
					mView.AddRiskAssessment += mView_AddRiskAssessment;
					mView.AddClassification += mView_AddClassification;
									
					// Bind to business object.
					mView.BindFinding(incidentFinding);
                    bool result = mView.ShowDialog(parentWindow) == DialogResult.OK;
                    // Bindings are cleared before ApplyEdit or CancelEdit so the dialog cannot
                    // write into the finding after the decision.
                    mView.ClearDataBindings();
					if (result)
					{
						incident.ApplyEdit();
                        incidentFinding.ApplyEdit();
					}
					else
					{
						incident.CancelEdit();
                        incidentFinding.CancelEdit();
					}

					mView.DialogClosing -= DialogClosing;
					mView.AddRiskAssessment -= mView_AddRiskAssessment;
					mView.AddClassification -= mView_AddClassification;
				}
			}
			finally
			{
                if (mRiskAssessmentController != null)
                {
                    mRiskAssessmentController.View.ResumeBindings();
                }

                if (mClassificationController != null)
                {
                    mClassificationController.View.ResumeBindings();
                }
			}
		}

	    /// <summary>
	    /// Only an OK close is checked. If the finding breaks any rule, the rules are shown and
	    /// e.Cancel keeps the dialog open for correction; a valid finding refreshes the display
	    /// values before closing. Other results close without checks.
	    /// </summary>
	    private void DialogClosing(object sender, DialogClosingEventArgs e)
		{
			if (e.Result == DialogResult.OK)
			{
                mIncidentFinding.CheckAllRules();
				
				if (!mIncidentFinding.IsValid)
				{
					mView.ShowBrokenRules(mIncidentFinding);
                    e.Cancel = true;
					return;
				}
				
                mView.SetDisplayValues();
			}
		}
        
        /// <summary>
        /// Adds classifications to the finding being edited, through the controller created for
        /// this dialog.
        /// </summary>
        private void mView_AddClassification(object sender, EventArgs e)
        {
            mClassificationController.AddClassifications(null, -1, mIncidentFinding);
        }
        
        /// <summary>
        /// Adds a risk assessment to the finding being edited; false is passed as the second
        /// argument.
        /// </summary>
        private void mView_AddRiskAssessment(object sender, EventArgs e)
        {
            mRiskAssessmentController.AddRiskAssessment(mIncidentFinding, false);
        }
        
		/// <summary>
		/// Same pattern as ConfirmDeleteActions with the team member wording; only an OK result
		/// returns true.
		/// </summary>
		public bool ConfirmDeleteTeamMembers()
		{
			using (var prompt = new ConfirmDeletePrompt(Strings.SRemoveTeamMembersDialogTitle, Strings.SRemoveTeamMembersLabel))
			{
				if (prompt.ShowDialog(this) != DialogResult.OK)
				{
					return false;
				}
			}

			return true;
		}

        #endregion private

        #region Component Designer generated code

		/// <summary>
		/// Disposing the container also disposes the label customiser, which was created with it.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds one GridControl whose main view lists stages and whose level tree adds actions,
		/// team members and findings as child views. Actions are sorted by number ascending and
		/// stages by target date ascending. The incident number column uses custom sort mode. The
		/// incident target date, title, status, priority, closed date and closed by columns are not
		/// marked visible. Three columns get label paths for the customiser. BeginInit and EndInit
		/// bracket the setup so each component applies its settings once.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			DevExpress.XtraGrid.GridLevelNode actionsLevelNode = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode teamLevelNode = new DevExpress.XtraGrid.GridLevelNode();
			DevExpress.XtraGrid.GridLevelNode findingsLevelNode = new DevExpress.XtraGrid.GridLevelNode();
			this.mActionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mActionsNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mActionOwnerPersonColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mActionsTargetDateTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mActionCompletedDateTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mActionDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mActionDetailsEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.mResponseColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mActionResponseEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.mGridControl = new DevExpress.XtraGrid.GridControl();
			this.mTeamMembersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mTeamMemberFullNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mTeamMemberDepartmentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mTeamMemberNoteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mNoteEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.mFindingsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mFindingNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mFindingTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mFindingNCStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mFindingDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mFindingDescriptionEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.mRaisedByPersonColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mRaisedDateTime = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mStagesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mStageNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mStageDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mStageDetailsEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
			this.mStageTargetDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mStageOwnerPersonNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mIncidentNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mIncidentTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mIncidentTargetDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mIncidentTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mIncidentStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mPriorityStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mClosedDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mClosedByColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mDevExpressGridColumnLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mActionsGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mActionDetailsEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mActionResponseEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTeamMembersGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mNoteEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingsGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingDescriptionEdit)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mStagesGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mStageDetailsEdit)).BeginInit();
			this.SuspendLayout();
			// 
			// mActionsGridView
			// 
			this.mActionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.mActionsNumberColumn,
			this.mActionOwnerPersonColumn,
			this.mActionsTargetDateTimeColumn,
			this.mActionCompletedDateTimeColumn,
			this.mActionDescriptionColumn,
			this.mResponseColumn});
			this.mActionsGridView.GridControl = this.mGridControl;
			this.mActionsGridView.Name = "mActionsGridView";
			this.mActionsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mActionsNumberColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.mActionsGridView.ViewCaption = "Actions";
			// 
			// mActionsNumberColumn
			// 
			this.mActionsNumberColumn.Caption = "Number";
			this.mActionsNumberColumn.FieldName = "ActionNumber";
			this.mActionsNumberColumn.Name = "mActionsNumberColumn";
			this.mActionsNumberColumn.Visible = true;
			this.mActionsNumberColumn.VisibleIndex = 0;
			// 
			// mActionOwnerPersonColumn
			// 
			this.mActionOwnerPersonColumn.Caption = "Owner";
			this.mActionOwnerPersonColumn.FieldName = "ActionOwnerPersonName";
			this.mActionOwnerPersonColumn.Name = "mActionOwnerPersonColumn";
			this.mActionOwnerPersonColumn.Visible = true;
			this.mActionOwnerPersonColumn.VisibleIndex = 1;
			// 
			// mActionsTargetDateTimeColumn
			// 
			this.mActionsTargetDateTimeColumn.Caption = "Target Date";
			this.mActionsTargetDateTimeColumn.FieldName = "ActionTargetDateTime";
			this.mActionsTargetDateTimeColumn.Name = "mActionsTargetDateTimeColumn";
			this.mActionsTargetDateTimeColumn.Visible = true;
			this.mActionsTargetDateTimeColumn.VisibleIndex = 2;
			// 
			// mActionCompletedDateTimeColumn
			// 
			this.mActionCompletedDateTimeColumn.Caption = "Completed Date";
			this.mActionCompletedDateTimeColumn.FieldName = "ActionCompletedDateTime";
			this.mActionCompletedDateTimeColumn.Name = "mActionCompletedDateTimeColumn";
			this.mActionCompletedDateTimeColumn.Visible = true;
			this.mActionCompletedDateTimeColumn.VisibleIndex = 3;
			// 
			// mActionDescriptionColumn
			// 
			this.mActionDescriptionColumn.AppearanceCell.Options.UseTextOptions = true;
			this.mActionDescriptionColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.mActionDescriptionColumn.Caption = "Details";
			this.mActionDescriptionColumn.ColumnEdit = this.mActionDetailsEdit;
			this.mActionDescriptionColumn.FieldName = "ActionDetails";
			this.mActionDescriptionColumn.Name = "mActionDescriptionColumn";
			this.mActionDescriptionColumn.Visible = true;
			this.mActionDescriptionColumn.VisibleIndex = 4;
			// 
			// mActionDetailsEdit
			// 
			this.mActionDetailsEdit.Name = "mActionDetailsEdit";
			// 
			// mResponseColumn
			// 
			this.mResponseColumn.AppearanceCell.Options.UseTextOptions = true;
			this.mResponseColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.mResponseColumn.Caption = "Response";
			this.mResponseColumn.ColumnEdit = this.mActionResponseEdit;
			this.mResponseColumn.FieldName = "ActionResponse";
			this.mResponseColumn.Name = "mResponseColumn";
			this.mResponseColumn.Visible = true;
			this.mResponseColumn.VisibleIndex = 5;
			// 
			// mActionResponseEdit
			// 
			this.mActionResponseEdit.Name = "mActionResponseEdit";
			// 
			// mGridControl
			// 
			this.mGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			actionsLevelNode.LevelTemplate = this.mActionsGridView;
			actionsLevelNode.RelationName = "Actions";
			teamLevelNode.LevelTemplate = this.mTeamMembersGridView;
			teamLevelNode.RelationName = "Team";
			findingsLevelNode.LevelTemplate = this.mFindingsGridView;
			findingsLevelNode.RelationName = "Findings";
			this.mGridControl.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
			actionsLevelNode,
			teamLevelNode,
			findingsLevelNode});
			this.mGridControl.Location = new System.Drawing.Point(0, 0);
			this.mGridControl.MainView = this.mStagesGridView;
			this.mGridControl.Name = "mGridControl";
			this.mGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
			this.mStageDetailsEdit,
			this.mActionDetailsEdit,
			this.mActionResponseEdit,
			this.mNoteEdit,
			this.mFindingDescriptionEdit});
			this.mGridControl.Size = new System.Drawing.Size(569, 449);
			this.mGridControl.TabIndex = 0;
			this.mGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.mTeamMembersGridView,
			this.mFindingsGridView,
			this.mStagesGridView,
			this.mActionsGridView});
			// 
			// mTeamMembersGridView
			// 
			this.mTeamMembersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.mTeamMemberFullNameColumn,
			this.mTeamMemberDepartmentColumn,
			this.mTeamMemberNoteColumn});
			this.mTeamMembersGridView.GridControl = this.mGridControl;
			this.mTeamMembersGridView.Name = "mTeamMembersGridView";
			this.mTeamMembersGridView.ViewCaption = "Team";
			// 
			// mTeamMemberFullNameColumn
			// 
			this.mTeamMemberFullNameColumn.Caption = "Full Name";
			this.mTeamMemberFullNameColumn.FieldName = "PersonName";
			this.mTeamMemberFullNameColumn.Name = "mTeamMemberFullNameColumn";
			this.mTeamMemberFullNameColumn.Visible = true;
			this.mTeamMemberFullNameColumn.VisibleIndex = 0;
			// 
			// mTeamMemberDepartmentColumn
			// 
			this.mTeamMemberDepartmentColumn.Caption = "Department/Organisation";
			this.mTeamMemberDepartmentColumn.FieldName = "DepartmentOrganisation";
			this.mTeamMemberDepartmentColumn.Name = "mTeamMemberDepartmentColumn";
			this.mTeamMemberDepartmentColumn.Visible = true;
			this.mTeamMemberDepartmentColumn.VisibleIndex = 1;
			// 
			// mTeamMemberNoteColumn
			// 
			this.mTeamMemberNoteColumn.AppearanceCell.Options.UseTextOptions = true;
			this.mTeamMemberNoteColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.mTeamMemberNoteColumn.Caption = "Note";
			this.mTeamMemberNoteColumn.ColumnEdit = this.mNoteEdit;
			this.mTeamMemberNoteColumn.FieldName = "Note";
			this.mTeamMemberNoteColumn.Name = "mTeamMemberNoteColumn";
			this.mTeamMemberNoteColumn.Visible = true;
			this.mTeamMemberNoteColumn.VisibleIndex = 2;
			// 
			// mNoteEdit
			// 
			this.mNoteEdit.Name = "mNoteEdit";
			// 
			// mFindingsGridView
			// 
			this.mFindingsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.mFindingNumberColumn,
			this.mFindingTypeColumn,
			this.mFindingNCStatusColumn,
			this.mFindingDescriptionColumn,
			this.mRaisedByPersonColumn,
			this.mRaisedDateTime});
			this.mFindingsGridView.GridControl = this.mGridControl;
			this.mFindingsGridView.Name = "mFindingsGridView";
			this.mFindingsGridView.VertScrollVisibility = DevExpress.XtraGrid.Views.Base.ScrollVisibility.Never;
			this.mFindingsGridView.ViewCaption = "Findings";
			// 
			// mFindingNumberColumn
			// 
			this.mFindingNumberColumn.Caption = "Number";
			this.mFindingNumberColumn.FieldName = "FindingNumber";
			this.mFindingNumberColumn.Name = "mFindingNumberColumn";
			this.mFindingNumberColumn.Visible = true;
			this.mFindingNumberColumn.VisibleIndex = 0;
			// 
			// mFindingTypeColumn
			// 
			this.mFindingTypeColumn.Caption = "Type";
			this.mFindingTypeColumn.FieldName = "Type";
			this.mFindingTypeColumn.Name = "mFindingTypeColumn";
			this.mFindingTypeColumn.Visible = true;
			this.mFindingTypeColumn.VisibleIndex = 1;
			// 
			// mFindingNCStatusColumn
			// 
			this.mFindingNCStatusColumn.Caption = "Status";
			this.mFindingNCStatusColumn.FieldName = "Status";
			this.mFindingNCStatusColumn.Name = "mFindingNCStatusColumn";
			this.mFindingNCStatusColumn.Visible = true;
			this.mFindingNCStatusColumn.VisibleIndex = 2;
			// 
			// mFindingDescriptionColumn
			// 
			this.mFindingDescriptionColumn.AppearanceCell.Options.UseTextOptions = true;
			this.mFindingDescriptionColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.mFindingDescriptionColumn.Caption = "Description";
			this.mFindingDescriptionColumn.ColumnEdit = this.mFindingDescriptionEdit;
			this.mFindingDescriptionColumn.FieldName = "Description";
			this.mFindingDescriptionColumn.Name = "mFindingDescriptionColumn";
			this.mFindingDescriptionColumn.Visible = true;
			this.mFindingDescriptionColumn.VisibleIndex = 3;
			// 
			// mFindingDescriptionEdit
			// 
			this.mFindingDescriptionEdit.Name = "mFindingDescriptionEdit";
			// 
			// mRaisedByPersonColumn
			// 
			this.mRaisedByPersonColumn.Caption = "Raised By Person";
			this.mRaisedByPersonColumn.FieldName = "RaisedBy";
			this.mRaisedByPersonColumn.Name = "mRaisedByPersonColumn";
			this.mRaisedByPersonColumn.Visible = true;
			this.mRaisedByPersonColumn.VisibleIndex = 4;
			// 
			// mRaisedDateTime
			// 
			this.mRaisedDateTime.Caption = "Raised Date";
			this.mRaisedDateTime.FieldName = "RaisedDateTime";
			this.mRaisedDateTime.Name = "mRaisedDateTime";
			this.mRaisedDateTime.Visible = true;
			this.mRaisedDateTime.VisibleIndex = 5;
			// 
			// mStagesGridView
			// 
			this.mStagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.mStageNameColumn,
			this.mStageDescriptionColumn,
			this.mStageTargetDateColumn,
			this.mStageOwnerPersonNameColumn,
			this.mIncidentNumberColumn,
			this.mIncidentTypeColumn,
			this.mIncidentTargetDateColumn,
			this.mIncidentTitleColumn,
			this.mIncidentStatusColumn,
			this.mPriorityStatusColumn,
			this.mClosedDateColumn,
			this.mClosedByColumn});
			this.mStagesGridView.GridControl = this.mGridControl;
			this.mStagesGridView.Name = "mStagesGridView";
			this.mStagesGridView.OptionsLayout.LayoutVersion = "1";
			this.mStagesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mStageTargetDateColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// mStageNameColumn
			// 
			this.mStageNameColumn.Caption = "Type";
			this.mStageNameColumn.FieldName = "StageTypeName";
			this.mStageNameColumn.Name = "mStageNameColumn";
			this.mStageNameColumn.Visible = true;
			this.mStageNameColumn.VisibleIndex = 1;
			// 
			// mStageDescriptionColumn
			// 
			this.mStageDescriptionColumn.AppearanceCell.Options.UseTextOptions = true;
			this.mStageDescriptionColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			this.mStageDescriptionColumn.Caption = "Details";
			this.mStageDescriptionColumn.ColumnEdit = this.mStageDetailsEdit;
			this.mStageDescriptionColumn.FieldName = "StageDescription";
			this.mStageDescriptionColumn.Name = "mStageDescriptionColumn";
			this.mStageDescriptionColumn.Visible = true;
			this.mStageDescriptionColumn.VisibleIndex = 2;
			// 
			// mStageDetailsEdit
			// 
			this.mStageDetailsEdit.Name = "mStageDetailsEdit";
			// 
			// mStageTargetDateColumn
			// 
			this.mStageTargetDateColumn.Caption = "Target Date";
			this.mStageTargetDateColumn.FieldName = "StageTargetDateTime";
			this.mStageTargetDateColumn.Name = "mStageTargetDateColumn";
			this.mStageTargetDateColumn.Visible = true;
			this.mStageTargetDateColumn.VisibleIndex = 3;
			// 
			// mStageOwnerPersonNameColumn
			// 
			this.mStageOwnerPersonNameColumn.Caption = "Owner";
			this.mStageOwnerPersonNameColumn.FieldName = "StageOwnerPersonName";
			this.mStageOwnerPersonNameColumn.Name = "mStageOwnerPersonNameColumn";
			this.mStageOwnerPersonNameColumn.Visible = true;
			this.mStageOwnerPersonNameColumn.VisibleIndex = 4;
			// 
			// mIncidentNumberColumn
			// 
			this.mIncidentNumberColumn.Caption = "Number";
			this.mIncidentNumberColumn.FieldName = "IncidentNumber";
			this.mIncidentNumberColumn.Name = "mIncidentNumberColumn";
			this.mIncidentNumberColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Custom;
			this.mIncidentNumberColumn.Visible = true;
			this.mIncidentNumberColumn.VisibleIndex = 0;
			// 
			// mIncidentTypeColumn
			// 
			this.mIncidentTypeColumn.Caption = "Incident Type";
			this.mIncidentTypeColumn.FieldName = "IncidentReportTypeName";
			this.mIncidentTypeColumn.Name = "mIncidentTypeColumn";
			this.mIncidentTypeColumn.Visible = true;
			this.mIncidentTypeColumn.VisibleIndex = 5;
			// 
			// mIncidentTargetDateColumn
			// 
			this.mIncidentTargetDateColumn.Caption = "Target Date";
			this.mIncidentTargetDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
			this.mIncidentTargetDateColumn.FieldName = "IncidentTargetDateTime";
			this.mIncidentTargetDateColumn.Name = "mIncidentTargetDateColumn";
			// 
			// mIncidentTitleColumn
			// 
			this.mIncidentTitleColumn.Caption = "Event Title";
			this.mIncidentTitleColumn.FieldName = "IncidentTitle";
			this.mIncidentTitleColumn.Name = "mIncidentTitleColumn";
			this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mIncidentTitleColumn, "OccurrenceIncident.Description");
			// 
			// mIncidentStatusColumn
			// 
			this.mIncidentStatusColumn.Caption = "Status";
			this.mIncidentStatusColumn.FieldName = "IncidentStatusName";
			this.mIncidentStatusColumn.Name = "mIncidentStatusColumn";
			this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mIncidentStatusColumn, "OccurrenceIncident.StatusName");
			// 
			// mPriorityStatusColumn
			// 
			this.mPriorityStatusColumn.Caption = "Priority";
			this.mPriorityStatusColumn.FieldName = "IncidentPriorityName";
			this.mPriorityStatusColumn.Name = "mPriorityStatusColumn";
			this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mPriorityStatusColumn, "OccurrenceIncident.PriorityName");
			// 
			// mClosedDateColumn
			// 
			this.mClosedDateColumn.Caption = "Closed Date";
			this.mClosedDateColumn.FieldName = "StageClosedDateTime";
			this.mClosedDateColumn.Name = "mClosedDateColumn";
			// 
			// mClosedByColumn
			// 
			this.mClosedByColumn.Caption = "Completed By";
			this.mClosedByColumn.FieldName = "StageClosedPersonName";
			this.mClosedByColumn.Name = "mClosedByColumn";
			// 
			// mDevExpressGridColumnLabelCustomiser
			// 
			this.mDevExpressGridColumnLabelCustomiser.CustomisationData = null;
			// 
			// IncidentStageListView
			// 
			this.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.Appearance.Options.UseBackColor = true;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mGridControl);
			this.Name = "IncidentStageListView";
			this.Size = new System.Drawing.Size(569, 449);
			((System.ComponentModel.ISupportInitialize)(this.mActionsGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mActionDetailsEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mActionResponseEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTeamMembersGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mNoteEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingsGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mFindingDescriptionEdit)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mStagesGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mStageDetailsEdit)).EndInit();
			this.ResumeLayout(false);
		}

        #endregion
	}
}
