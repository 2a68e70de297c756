/*
 * Runs the incident register window. It builds grid controllers for incidents, stages and actions,
 * and sends each command to a helper, a dialog or the active grid. It also sets each command's
 * enabled and pressed state. The constructor registers the grids and task pane,
 * InitializeAppControllerCore creates the command helpers, and ActivateCore wires the folder
 * presenters and runs the first search. ExecuteCommand and UpdateCommand switch on the same
 * command IDs, mostly filtering per-tab selections through the command logic store, and any ID not
 * listed is passed to the active grid controller.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Resources;
    using System.Windows.Forms;
    using OblaVo.Bacchus.Security.Common;
    using OblaVo.Bacchus.BusinessObjects.Administration;
    using OblaVo.Bacchus.BusinessObjects.Common;
    using OblaVo.Bacchus.BusinessObjects.CommonTypes;
    using OblaVo.Bacchus.BusinessObjects.Occurrences;
    using OblaVo.Bacchus.Common.Reporting;
    using OblaVo.Bacchus.Common.Security;
    using OblaVo.Bacchus.Common.UI;
    using OblaVo.Bacchus.Common.Windows;
    using OblaVo.Bacchus.Common.Windows.Core;
    using OblaVo.Bacchus.Common.Windows.Folders;
    using OblaVo.Bacchus.Common.Windows.ListDetails;
    using OblaVo.Bacchus.Common.Windows.Views;
    using OblaVo.Bacchus.Common.Windows.WindowManagement;
    using OblaVo.Bacchus.CommandsCore;
    using OblaVo.Bacchus.NewCommonInterfaces;
    using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
    using OblaVo.Bacchus.Windows.Occurrences.Views;
    using OblaVo.Filters.Conditions;
    using OblaVo.Filters.Controls;

    /// <summary>
    /// Relies on fields it does not declare, such as mListForm, mSaveHelper, mListViewControllers
    /// and mCurrentViewProvider, which come from BaseListFormController. Every command helper below
    /// is built around the same mSaveHelper, so saves made through any tab share one save path.
    /// </summary>
    public class IncidentListFormController : BaseListFormController
    {
        /// <summary>
        /// Typed view of the form passed to the constructor, kept for members that
        /// BaseListFormController's mListForm does not expose, such as the search and virtual
        /// folder providers used in ActivateCore.
        /// </summary>
        private IIncidentListForm IncidentListForm { get; set; }

        /// <summary>
        /// Handles commands on whole incidents: reopen, close, delete, export, properties,
        /// attachments, notes, and work on the occurrences linked to an incident. It stays null
        /// until InitializeAppControllerCore runs, so ExecuteCommand must not be reached before
        /// then.
        /// </summary>
        private IncidentsCommandHelper mCommandHelper;
        private TeamMembersCommandHelper mTeamMembersHelper;
        private StagesCommandHelper mStagesHelper;
        private FindingsCommandHelper mFindingsHelper;
        private ActionsCommandHelper mActionsHelper;
        private IncidentClassificationCommandHelper mClassificationHelper;
        private RiskAssessmentsCommandHelper mRiskAssessmentsCommandHelper;
        /// <summary>
        /// Replaces tokens in resource strings before they are shown. It is used for the record
        /// type name and for every register name built in GetRegistersList.
        /// </summary>
        private readonly ITokenCustomiser mTokenCustomiser;


        /// <summary>
        /// Builds only the parts that need the form's views; the command helpers wait for
        /// InitializeAppControllerCore.
        /// </summary>
        public IncidentListFormController(IIncidentListForm form, ICurrentViewProvider viewProvider,
            ITokenCustomiser tokenCustomiser)
            : base(form, viewProvider, ModuleKey.Incidents)
        {
            IncidentListForm = form;
            mTokenCustomiser = tokenCustomiser;

            // The incidents grid controller is kept in a local because it is registered under its
            // tag and also made the default ListViewController below.
            IncidentsListViewController lvController = new IncidentsListViewController(form.IncidentListView, mSaveHelper);
            // Each grid controller is stored by its RegisterGridViewTag, which is the key the base
            // class presumably uses when switching view type. That is why all three share
            // mSaveHelper.
            mListViewControllers.Add(RegisterGridViewTag.Incidents, lvController);
            mListViewControllers.Add(RegisterGridViewTag.Stages, new IncidentStageListViewController(form.StageListView, mSaveHelper));
            mListViewControllers.Add(RegisterGridViewTag.Actions, new IncidentActionListViewController(form.ActionListView, mSaveHelper));

            // Many ExecuteCommand branches read ListViewController.Selection directly rather than
            // the active controller, so they always act on the incidents grid's selection.
            ListViewController = lvController;
            // The concrete IncidentTaskPaneController type set here is what
            // InitializeAppControllerCore later relies on when it casts TaskPaneController to call
            // ResizeMainNavBar.
            TaskPaneController =
                new IncidentTaskPaneController(form.TaskPaneView);

            mUpdateController = new OccurrenceIncidentUpdateController(mListForm);
        }

        /// <summary>
        /// Also used by NewIncident, so a new incident opens in the same details window type as an
        /// existing one.
        /// </summary>
        protected override string GetDetailsFormName()
        {
            return "Occurrences.OccurrenceIncidentDetailsForm";
        }

        protected override string GetRecordTypeName()
        {

            // The resource text may hold tokens; ResolveAllTokens swaps them for their configured
            // wording before the name is shown.
            return mTokenCustomiser.ResolveAllTokens(global::OblaVo.Bacchus.Windows.Occurrences.Strings.SIncidentTypeName);
        }

        protected override void SetFormCurrentLocation()
        {
            // Copies the grid controller's location text onto the form, so the filter summary
            // shows where the incidents grid currently is.
            mListForm.CurrentLocation = ListViewController.CurrentLocation;
        }

        protected override ModuleKey ModuleKey
        {
            get { return ModuleKey.Incidents; }
        }

        /// <summary>
        /// Runs base initialisation first, then creates one helper per kind of child record.
        /// ExecuteCommand uses these fields without null checks, so commands can only be run after
        /// this method.
        /// </summary>
        public override void InitializeAppControllerCore()
        {
            base.InitializeAppControllerCore();

            mCommandHelper = new IncidentsCommandHelper(mSaveHelper);
            mActionsHelper = new ActionsCommandHelper(mSaveHelper);
            mFindingsHelper = new FindingsCommandHelper(mSaveHelper);
            mStagesHelper = new StagesCommandHelper(mSaveHelper);
            mTeamMembersHelper = new TeamMembersCommandHelper(mSaveHelper);

            mClassificationHelper = new IncidentClassificationCommandHelper(mSaveHelper);

            mRiskAssessmentsCommandHelper = new RiskAssessmentsCommandHelper(mSaveHelper);
            ((IncidentTaskPaneController)TaskPaneController).ResizeMainNavBar();
            
        }

        /// <summary>
        /// Activation rebuilds both folder presenters, hooks the edit-criteria event, picks the
        /// start register and searches. Deactivation unhooks the event from the presenter made at
        /// the last activation, so activating again does not add a second handler.
        /// </summary>
        public override void ActivateCore(bool makeActive)
        {
            base.ActivateCore(makeActive);
            if (makeActive)
            {
                SearchFolderPresenter = new SearchFolderPresenter(IncidentListForm.SearchFolderProvider);
                SearchFolderPresenter.EditCriteriaExecute += SearchFolderPresenterEditCriteria;
                VirtualFolderPresenter = new VirtualFolderPresenter(IncidentListForm.VirtualFolderProvider);

                // A DefaultRegister of -1 or below means no saved default, so the incidents grid
                // is used. For example, a DefaultRegister of 2 opens view type 2 and a
                // DefaultRegister of -1 opens the incidents tag.
                ActivateViewType(DefaultRegister > -1 ? DefaultRegister : RegisterGridViewTag.Incidents);
                // Search runs after ActivateViewType, so the first fetch is made by the grid that
                // was just made active.
                Search();
            }
            else
            {
                SearchFolderPresenter.EditCriteriaExecute -= SearchFolderPresenterEditCriteria;
            }
        }

        /// <summary>
        /// UpdateCount runs after the base switch, so the count label shows the RecordCount of the
        /// newly active grid.
        /// </summary>
        protected override void OnViewTypeChanged()
        {
            base.OnViewTypeChanged();
            UpdateCount();
            // The presenters only exist after the first activation, and a view-type change can
            // come before that, so both are checked before refreshing their commands.
            if (SearchFolderPresenter != null && VirtualFolderPresenter != null)
            {
                SearchFolderPresenter.UpdateCommands();
                VirtualFolderPresenter.UpdateCommands();
            }
        }

        /// <summary>
        /// Each case either acts on the incidents grid (ListViewController), on the active grid
        /// (GetActiveController), or on a child-record tab through the list form's command
        /// managers. Most cases pass the raw selection through
        /// BusinessObjectSelection.CollectValidSelection with the command's logic from
        /// CommandLogicStore before giving it to a helper.
        /// </summary>
        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case CommandLogicID.CloseWindow:
                    mListForm.Close();
                    break;
                case CommandLogicID.Refresh:
                    // Refresh re-runs the search only on the grid now shown, not on all registered
                    // grids; if there is no active controller nothing happens.
                    IListViewController controllerToSearch = GetActiveController();
                    if (controllerToSearch != null)
                        controllerToSearch.Search();
                    break;
                case CommandLogicID.SelectAll:
                    ListViewController.SelectAll();
                    break;
                case CommandLogicID.RefreshMyActions:
                    TaskPaneController.RefreshMyActions();
                    break;
                case CommandLogicID.New:
                    NewIncident();
                    break;
                case CommandLogicID.OpenRecords:
                    OpenRecords();
                    break;
                case CommandLogicID.Reopen:
                    // The selection is filtered by the Reopen command's own logic, so items the
                    // logic rejects are dropped before ReopenIncidents sees them. The same
                    // pattern, with the matching command ID, is used for Close, Delete and Export
                    // below.
                    mCommandHelper.ReopenIncidents(mListForm
                        , BusinessObjectSelection.CollectValidSelection(ListViewController.Selection,
                            CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , true);
                    break;
                case CommandLogicID.Close:
                    mCommandHelper.CloseIncidents(mListForm
                        , BusinessObjectSelection.CollectValidSelection(ListViewController.Selection,
                            CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , true);
                    break;
                case CommandLogicID.Delete:
                    mCommandHelper.DeleteIncidents(mListForm
                        , BusinessObjectSelection.CollectValidSelection(ListViewController.Selection,
                            CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , true);
                    break;
                case CommandLogicID.Export:
                    mCommandHelper.ExportIncidents(BusinessObjectSelection.CollectValidSelection(ListViewController.Selection,
                            CommandLogicStore.Instance.GetCommandLogic(command.ID)));
                    break;
                case CommandLogicID.Customize:
                    ListViewController.CustomizeColumns();
                    break;
                case CommandLogicID.DesignReport:
                    // Each report command passes the list form, cast with "as" to
                    // OccurrenceIncidentListForm, to one of the Reports methods. If mListForm were
                    // another form type the argument would be null.
                    Reports.PrintUI(mListForm as OccurrenceIncidentListForm);
                    break;
                case CommandLogicID.PrintPreview:
                    Reports.PreviewUI(mListForm as OccurrenceIncidentListForm);
                    break;
                case CommandLogicID.QuickDesignReport:
                    Reports.DesignUI(mListForm as OccurrenceIncidentListForm);
                    break;
                case CommandLogicID.QuickPrint:
                    Reports.Print(mListForm as OccurrenceIncidentListForm);
                    break;
                case CommandLogicID.QuickPrintPreview:
                    Reports.Preview(mListForm as OccurrenceIncidentListForm);
                    break;
                case CommandLogicID.TaskPane:
                    mListForm.ToggleTaskPaneVisibility();
                    break;
                case CommandLogicID.FilterSummaryBar:
                    mListForm.ToggleFilterSummary();
                    break;
                case CommandLogicID.GroupPanel:
                    // GroupPanel and RowAutoHeight act on the active grid, which is also the grid
                    // UpdateCommand reads when setting their Down state.
                    GetActiveController().ToggleGroupPanel();
                    break;
                case CommandLogicID.RowAutoHeight:
                    GetActiveController().ToggleAutoHeight();
                    break;
                case CommandLogicID.DeleteUserView:
                    // DeleteView runs before RefreshUserViews, so the form's view list is rebuilt
                    // without the view just removed.
                    DeleteView();
                    mListForm.RefreshUserViews();
                    break;
                case CommandLogicID.RenameView:
                    RenameView();
                    break;
                case CommandLogicID.NewGroupView:
                    CreateView();
                    break;
                case CommandLogicID.SaveView:
                    // Reloads the view the provider reports as current.
                    LoadView(mCurrentViewProvider.GetCurrentUserView());
                    break;
                case CommandLogicID.EditTeamMember:
                    // Team member editing reads the team members tab selection directly, without
                    // CollectValidSelection filtering.
                    mTeamMembersHelper.EditTeamMember(mListForm
                        , ((OccurrenceIncidentListForm)mListForm).TeamMembersCommandManager.Selection
                        , true);
                    break;
                case CommandLogicID.EditReactionTime: 
                    IncidentReactionTimeCommandHelper.EditReactionTime(mListForm, mSaveHelper);
                    break;
                case CommandLogicID.ShowLocations: 
                    // Each location command maps to a fixed nested-view index (0 to 3). Execution
                    // passes the negation of the button's Down state, and UpdateCommand sets that
                    // Down state from IsNestedViewEnabled with the same index.
                    ListViewController.ShowNestedView(0, !command.Down);
                    break;
                case CommandLogicID.ShowPotentialLocations: 
                    ListViewController.ShowNestedView(1, !command.Down);
                    break;
                case CommandLogicID.ShowActualLocations: 
                    ListViewController.ShowNestedView(2, !command.Down);
                    break;
                case CommandLogicID.ShowRelatedLocations: 
                    ListViewController.ShowNestedView(3, !command.Down);
                    break;
                case CommandLogicID.OpenOccurrenceRecord:
                    // Takes the first selected item on the occurrences tab as an OccurrenceProxy
                    // and stops the whole method if its Occurrence is null.
                    Occurrence occurrence =
                        ((OccurrenceProxy)((OccurrenceIncidentListForm)mListForm).OccurrencesCommandManager.Selection[0]).Occurrence; if (occurrence == null) return;
                    // The details window is looked up by the occurrence's ParentID, so it opens on
                    // the owning incident. Only after Show is the wanted occurrence chosen through
                    // SelectedOccurrenceID.
                    BaseForm f = (BaseForm)WindowManager.Instance.GetWindow("Occurrences.OccurrenceIncidentDetailsForm",
                        occurrence.ParentID);
                    f.Show();
                    ((OccurrenceIncidentDetailsForm)f).SelectedOccurrenceID = occurrence.ID;
                    break;
                case CommandLogicID.DissociateOccurrence:
                    // The parent incident comes from the first valid item of the incidents grid
                    // selection. The occurrences to dissociate come straight from the occurrences
                    // tab, without filtering.
                    OccurrenceIncident occurrenceParent = BusinessObjectSelection.CollectValidSelection(ListViewController.Selection,
                        CommandLogicStore.Instance.GetCommandLogic(command.ID), true)[0] as OccurrenceIncident;
                    BusinessObjectSelection selectionOc = ((OccurrenceIncidentListForm)mListForm).OccurrencesCommandManager.Selection;
                    mCommandHelper.DissociateOccurrences(occurrenceParent, selectionOc);
                    break;
                case CommandLogicID.DeleteOccurrence:
                    // The incident is the first incidents-grid item. Only the occurrence selection
                    // is filtered through the command logic, and its first entry is unwrapped from
                    // its proxy.
                    OccurrenceIncident occurrenceIncident = ListViewController.Selection[0] as OccurrenceIncident;
                    BusinessObjectSelection selectionOcc =
                        BusinessObjectSelection.CollectValidSelection(
                            ((OccurrenceIncidentListForm)mListForm).OccurrencesCommandManager.Selection,
                            CommandLogicStore.Instance.GetCommandLogic(command.ID), true);
                    // A proxy with no loaded Occurrence ends the method without calling the
                    // helper.
                    Occurrence occurrenceToDelete = ((OccurrenceProxy)selectionOcc[0]).Occurrence; if (occurrenceToDelete == null) return;
                    mCommandHelper.DeleteOccurrence(mListForm, occurrenceIncident, occurrenceToDelete, true);
                    break;
                case CommandLogicID.CloseStage:
                    // CloseStages is the only stage helper call here that is not given the list
                    // form.
                    mStagesHelper.CloseStages(BusinessObjectSelection.CollectValidSelection(
                         ((OccurrenceIncidentListForm)mListForm).StagesCommandManager.Selection
                         , CommandLogicStore.Instance.GetCommandLogic(command.ID))
                         , true
                        );
                    break;
                case CommandLogicID.ReopenStage:
                    mStagesHelper.ReopenStages(mListForm
                        , BusinessObjectSelection.CollectValidSelection(
                            ((OccurrenceIncidentListForm)mListForm).StagesCommandManager.Selection
                            , CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , true
                        );
                    break;
                case CommandLogicID.DeleteStage:
                    mStagesHelper.DeleteStages(mListForm
                        , BusinessObjectSelection.CollectValidSelection(
                            ((OccurrenceIncidentListForm)mListForm).StagesCommandManager.Selection
                            , CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , true
                        );
                    break;
                case CommandLogicID.EditFinding:
                    // The first finding in the findings tab selection is passed on unfiltered.
                    // EditFinding then chooses the editor from the finding's runtime type.
                    EditFinding((OccurrenceIncidentFinding)((OccurrenceIncidentListForm)mListForm).FindingsCommandManager.Selection[0]);
                    break;
                case CommandLogicID.DeleteFinding:
                    mFindingsHelper.DeleteFindings(mListForm
                        , BusinessObjectSelection.CollectValidSelection(
                            ((OccurrenceIncidentListForm)mListForm).FindingsCommandManager.Selection
                            , CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , true
                        ); 
                    break;
                case CommandLogicID.EditAction:
                    mActionsHelper.EditAction(mListForm
                        , BusinessObjectSelection.CollectValidSelection(
                            ((OccurrenceIncidentListForm)mListForm).ActionsCommandManager.Selection
                            , CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , true
                        );
                    break;
                case CommandLogicID.CloseAction:
                    mActionsHelper.CloseActions(mListForm
                        , BusinessObjectSelection.CollectValidSelection(
                            ((OccurrenceIncidentListForm)mListForm).ActionsCommandManager.Selection
                            , CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , true
                        );
                    break;
                case CommandLogicID.DeleteAction:
                    mActionsHelper.DeleteActions(mListForm
                        , BusinessObjectSelection.CollectValidSelection(
                            ((OccurrenceIncidentListForm)mListForm).ActionsCommandManager.Selection
                            , CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , true
                        );
                    break;
                case CommandLogicID.OpenTeamMembers:
                    // Team members are added against the stages tab selection, not the team
                    // members tab. UpdateCommand enables this only when exactly one valid stage is
                    // selected.
                    mTeamMembersHelper.AddTeamMember(mListForm
                        , BusinessObjectSelection.CollectValidSelection(
                            ((OccurrenceIncidentListForm)mListForm).StagesCommandManager.Selection
                            , CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , true
                        );
                    break;
                case CommandLogicID.DeleteTeamMember:
                    mTeamMembersHelper.RemoveTeamMember(mListForm
                        , BusinessObjectSelection.CollectValidSelection(
                            ((OccurrenceIncidentListForm)mListForm).TeamMembersCommandManager.Selection
                            , CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , true
                        );
                    break;
                case CommandLogicID.DeleteClassification:
                    mClassificationHelper.DeleteClassifications(mListForm
                        , BusinessObjectSelection.CollectValidSelection(
                            ((OccurrenceIncidentListForm)mListForm).ClassificationCommandManager.Selection
                            , CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , true
                        );
                    break;
                case CommandLogicID.IncidentProperties:
                    // Properties are shown for the first valid incident only; an empty filtered
                    // selection does nothing.
                    var incident = BusinessObjectSelection.CollectValidSelection(ListViewController.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID));
                    if (incident.Count > 0)
                        mCommandHelper.ShowIncidentProperties(mListForm, incident[0] as OccurrenceIncident, true);
                    break;
                case CommandLogicID.AddAttachment:
                    mCommandHelper.AddAttachment(mListForm, ListViewController.Selection[0] as OccurrenceIncident, true);
                    break;
                case CommandLogicID.NominateMainOccurrence:
                    // The occurrences tab can hold proxies or plain occurrences, so a proxy is
                    // unwrapped first. The "as Occurrence" cast gives null for any other type.
                    object obj = BusinessObjectSelection.CollectValidSelection(
                            ((OccurrenceIncidentListForm)mListForm).OccurrencesCommandManager.Selection
                            , CommandLogicStore.Instance.GetCommandLogic(command.ID), true)[0];
                    if (obj is OccurrenceProxy)
                        obj = ((OccurrenceProxy)obj).Occurrence;
                    Occurrence occurrenceToNominate = obj as Occurrence;
                    // The incident the occurrence becomes main for is taken from the incidents
                    // grid, not from the occurrence itself.
                    OccurrenceIncident incidentParent = ListViewController.Selection[0] as OccurrenceIncident;
                    mCommandHelper.NominateMainOccurrence(incidentParent, occurrenceToNominate, true);
                    break;
                case CommandLogicID.TransferOccurrenceFromIncident:
                    var occurrenceProxy = ((OccurrenceIncidentListForm)mListForm).OccurrencesCommandManager.Selection[0] as OccurrenceProxy;
                    var originalIncident = ListViewController.Selection[0] as OccurrenceIncident;
                    // The transfer runs only when the first occurrence-tab item is an
                    // OccurrenceProxy. The incidents grid view is refreshed either way.
                    if (occurrenceProxy != null)
                        mCommandHelper.TransferOccurrenceFromIncident(mListForm, originalIncident
                            , occurrenceProxy.Occurrence, true);

                    this.ListViewController.View.Refresh();
                    break;
                case CommandLogicID.FilterBuilder:
                    LaunchFilterBuilder();
                    break;
                case CommandLogicID.ManageStandardEvents:
                    ManageStandardEvents();
                    break;
                case CommandLogicID.OpenMindGenius:
                    MindGeniusHelper.LaunchMindGenius();
                    break;
                case CommandLogicID.AddIncidentNote:
                    mCommandHelper.AddIncidentNote(mListForm, ListViewController.Selection[0] as OccurrenceIncident, true);
                    break;
                case CommandLogicID.EditFullRiskAssessment:
                    // The full risk assessment editor gets the raw risk assessments tab selection.
                    // UpdateCommand enables it only when exactly one item is selected and the user
                    // may edit it.
                    var editFullSelection = ((OccurrenceIncidentListForm) mListForm).RiskAssessmentsCommandManager.Selection;
                    mRiskAssessmentsCommandHelper.EditFullIncidentRiskAssessment(mListForm, editFullSelection, true);
                    break;
                case CommandLogicID.ManageRiskAssessmentTemplates:
                    ManageRiskAssessmentTemplates();
                    break;
                case CommandLogicID.OpenIncidentTemplatesManager:
                    ManageIncidentTemplates();
                    break; 
                // The command needs exactly one selected risk assessment. A linked observation
                // finding (FindingID > 0) takes priority over a nonconformance (NCID > 0), and
                // with neither set nothing opens. CanOpenRiskAssessmentFinding checks in the same
                // order.
                case CommandLogicID.OpenRiskAssessmentFinding:
                    var editSelection = ((OccurrenceIncidentListForm)mListForm).RiskAssessmentsCommandManager.Selection;
                    if (editSelection.Count != 1) break;
                    var riskAssessmentToEdit = editSelection[0] as OccurrenceIncidentRiskAssessment;
                    if (riskAssessmentToEdit != null && riskAssessmentToEdit.FindingID > 0)
                    {
                        // The owning incident is reached through the assessment's parent
                        // collection, and its ID plus the FindingID identify the observation
                        // finding to edit.
                        var incidentBeingViewedFinding = riskAssessmentToEdit.ParentCollection.Parent as OccurrenceIncident;
                        mFindingsHelper.EditObservationFinding(mListForm
                            , incidentBeingViewedFinding.ID
                            , riskAssessmentToEdit.FindingID);
                        break;
                    }
                    if (riskAssessmentToEdit != null && riskAssessmentToEdit.NCID > 0)
                    {
                        mFindingsHelper.EditNCFinding(riskAssessmentToEdit.NCID);
                        break;
                    }
                    break;
                // Works like the risk assessment case above, but for a single selected
                // classification: FindingID is tried before NCID.
                case CommandLogicID.OpenClassificationFinding:
                    var classificationSelection = ((OccurrenceIncidentListForm)mListForm).ClassificationCommandManager.Selection;
                    if (classificationSelection.Count != 1) break;
                    var classificationToEdit = classificationSelection[0] as OccurrenceIncidentClassification;
                    if (classificationToEdit != null && classificationToEdit.FindingID > 0)
                    {
                        var incidentBeingViewedFinding = classificationToEdit.ParentCollection.Parent as OccurrenceIncident;
                        mFindingsHelper.EditObservationFinding(mListForm
                            , incidentBeingViewedFinding.ID
                            , classificationToEdit.FindingID);
                        break;
                    }
                    if (classificationToEdit != null && classificationToEdit.NCID > 0)
                    {
                        mFindingsHelper.EditNCFinding(classificationToEdit.NCID);
                        break;
                    }
                    break;
                case CommandLogicID.DeleteRiskAssessment:
                    // The raw selection is passed on. UpdateCommand enables this when at least one
                    // selected item may be deleted, so the helper may get a mix of deletable and
                    // non-deletable items.
                    BusinessObjectSelection deleteSelection = ((OccurrenceIncidentListForm)mListForm).RiskAssessmentsCommandManager.Selection;
                    mRiskAssessmentsCommandHelper.DeleteRiskAssessmentsFromListForm(mListForm, deleteSelection);
                    break;
                // Commands this form does not own, such as grid-specific ones, go to the active
                // grid controller; with none active the command is dropped.
                default:
                    var activeController = GetActiveController();
                    if (activeController != null)
                        activeController.ExecuteCommand(command, selection);
                    break;
            }
        }

        /// <summary>
        /// Sets Enabled, Down or both for each command ID, using the same selection sources
        /// ExecuteCommand acts on. Most tab-based commands also need the incidents view to be
        /// active, because the child tabs belong to the selected incident.
        /// </summary>
        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case CommandLogicID.New:
                    // Creating an incident depends only on the user's rights, not on any
                    // selection.
                    command.Enabled = OblaVo.Bacchus.Common.Security.AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentRegisterNewIncident);
                    break;
                case CommandLogicID.OpenRecords:
                case CommandLogicID.Reopen:
                case CommandLogicID.Close:
                case CommandLogicID.Delete:
                case CommandLogicID.Export:
                    // These five commands are enabled when at least one incident in the incidents
                    // grid passes the command's logic. For example, selecting three incidents of
                    // which none is valid for Reopen disables Reopen.
                    command.Enabled = BusinessObjectSelection.CollectValidSelection(ListViewController.Selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
                    break;
                case CommandLogicID.AddAttachment:
                    // Short-circuit order matters: Selection[0] is only read once the count is
                    // known to be exactly 1. The attachment also needs permission on that incident
                    // and the incident must not be closed.
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && GetActiveController().Selection.Count == 1
                        && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentRegisterAddAttachment, GetActiveController().Selection[0] as OccurrenceIncident)
                        && !((OccurrenceIncident)GetActiveController().Selection[0]).Closed;
                    break;
                case CommandLogicID.IncidentProperties:
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && GetActiveController().Selection.Count == 1;
                    break;
                case CommandLogicID.Duplicate:
                case CommandLogicID.SendTo:
                case CommandLogicID.Import:
                    // Duplicate, SendTo and Import are always disabled on this form.
                    command.Enabled = false;
                    break;
                case CommandLogicID.SaveView:
                case CommandLogicID.NewGroupView:
                    command.Enabled = true;
                    break;
                case CommandLogicID.DeleteUserView:
                case CommandLogicID.RenameView:
                    // Deleting or renaming a view is allowed only when CanEditCurrentView says the
                    // current view may be changed.
                    command.Enabled = CanEditCurrentView();
                    break;
                case CommandLogicID.DesignReport:
                    // DesignReport, PrintPreview, QuickPrint and QuickPrintPreview all depend on
                    // the QuickPrint right; QuickDesignReport has its own right.
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentRegisterQuickPrint);
                    break;
                case CommandLogicID.PrintPreview:
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentRegisterQuickPrint);
                    break;
                case CommandLogicID.QuickDesignReport:
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentRegisterQuickDesignReport);
                    break;
                case CommandLogicID.QuickPrint:
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentRegisterQuickPrint);
                    break;
                case CommandLogicID.QuickPrintPreview:
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentRegisterQuickPrint);
                    break;
                case CommandLogicID.TaskPane:
                    // Toggle commands show their state through Down instead of Enabled, read from
                    // the form or the active grid, so the pressed look matches what ExecuteCommand
                    // will flip.
                    command.Down = mListForm.TaskPaneVisible;
                    break;
                case CommandLogicID.RowAutoHeight:
                    command.Down = GetActiveController().AutoRowHeightEnabled;
                    break;
                case CommandLogicID.GroupPanel:
                    command.Down = GetActiveController().GroupPanelEnabled;
                    break;
                case CommandLogicID.FilterSummaryBar:
                    command.Down = mListForm.CurrentLocationIsVisible;
                    break;
                case CommandLogicID.EditReactionTime:
                    command.Enabled =
                        AuthorisationManager.Instance.IsAllowed(
                            SecurableCommandID.OccurrenceRegisterModifyOccurrenceReactionTime);
                    break;
                case CommandLogicID.EditTeamMember:
                    // Outside the incidents view the method leaves Enabled untouched, so the
                    // command keeps whatever state it had. Inside it, at least one valid selected
                    // team member is needed.
                    if (ActiveViewType != RegisterGridViewTag.Incidents) break;
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents && BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).TeamMembersCommandManager.Selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0; break;
                case CommandLogicID.ShowLocations: 
                    // Down mirrors whether the nested view at each index is shown; these four
                    // commands are always enabled.
                    command.Down = ListViewController.IsNestedViewEnabled(0); 
                    command.Enabled = true;
                    break;
                case CommandLogicID.ShowPotentialLocations: 
                    command.Down = ListViewController.IsNestedViewEnabled(1); 
                    command.Enabled = true;
                    break;
                case CommandLogicID.ShowActualLocations: 
                    command.Down = ListViewController.IsNestedViewEnabled(2); 
                    command.Enabled = true;
                    break;
                case CommandLogicID.ShowRelatedLocations: 
                    command.Down = ListViewController.IsNestedViewEnabled(3); 
                    command.Enabled = true;
                    break;
                case CommandLogicID.OpenOccurrenceRecord:
                    // Opening an occurrence needs exactly one valid occurrence on the occurrences
                    // tab, because ExecuteCommand opens only the first one.
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents && BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).OccurrencesCommandManager.Selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count == 1;
                    break;
                case CommandLogicID.TransferOccurrenceFromIncident:
                case CommandLogicID.NominateMainOccurrence:
                    // Transfer and nominate share one rule: the incidents view is active and at
                    // least one occurrence on the occurrences tab is valid for the command.
                    bool hasValidOccurrences = BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).OccurrencesCommandManager.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents && hasValidOccurrences;
                    break;
                case CommandLogicID.DeleteOccurrence:
                    // Deletion needs an incident selected in the incidents view. Without one the
                    // command is disabled outright.
                    if (ActiveViewType == RegisterGridViewTag.Incidents && ListViewController.Selection.Count > 0)
                    {
                        OccurrenceIncident incident = ListViewController.Selection[0] as OccurrenceIncident;
                        BusinessObjectSelection selection1 = 
                            BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).OccurrencesCommandManager.Selection
                            , CommandLogicStore.Instance.GetCommandLogic(command.ID), true);
                        // The incident must keep more than one occurrence and not be closed. For
                        // example, an open incident with OccurrencesCount 1 disables the command,
                        // so its only occurrence cannot be removed; with 2 and a valid selection
                        // it is enabled. If the first item is not an OccurrenceIncident, Enabled
                        // is left as it was.
                        if (incident != null)
                            command.Enabled = incident.OccurrencesCount > 1 
                                && selection1.Count > 0
                                && incident.StatusID != (int)BusinessObjects.Administration.OccurrenceStatusesEnum.Closed;
                    }
                    else
                        command.Enabled = false;
                    break;
                case CommandLogicID.DissociateOccurrence:
                    command.Enabled = false;
                    break;
                case CommandLogicID.ReopenStage:
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).StagesCommandManager.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
                    break;
                case CommandLogicID.CloseStage:
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).StagesCommandManager.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
                    break;
                case CommandLogicID.DeleteStage:
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).StagesCommandManager.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
                    break;
                case CommandLogicID.CloseAction:
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).ActionsCommandManager.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
                    break;
                case CommandLogicID.DeleteAction:
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).ActionsCommandManager.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
                    break;
                case CommandLogicID.OpenTeamMembers:
                    // Requires exactly one stage, matching ExecuteCommand, which adds team members
                    // against the stage selection.
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).StagesCommandManager.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count == 1;
                    break;
                case CommandLogicID.DeleteTeamMember:
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).TeamMembersCommandManager.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
                    break;
                case CommandLogicID.EditFinding:
                    // Editing needs exactly one valid finding, using the false form of
                    // CollectValidSelection, unlike most other tabs here that pass true.
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).FindingsCommandManager.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID), false).Count == 1;
                    break;
                case CommandLogicID.DeleteFinding:
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && IsSameFindingType(BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).FindingsCommandManager.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID), false));
                    break;
                case CommandLogicID.EditAction:
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).ActionsCommandManager.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
                    break;
                case CommandLogicID.DeleteClassification:
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && BusinessObjectSelection.CollectValidSelection(((OccurrenceIncidentListForm)mListForm).ClassificationCommandManager.Selection
                        , CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
                    break;
                case CommandLogicID.ManageStandardEvents:
                    // The standard events manager and the incident templates manager below both
                    // depend on the same templates-access right.
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentRegisterIncidentTemplatesAccess);
                    break;
                case CommandLogicID.OpenMindGenius:
                    // The command is enabled only when MindGeniusHelper reports the tool as
                    // installed.
                    command.Enabled = MindGeniusHelper.IsMindGeniusInstalled();
                    break;
                case CommandLogicID.EditFullRiskAssessment:
                    // The permission check is made against the single selected risk assessment
                    // cast as ISecurable, so the right is judged per record, not just per user.
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                                      && ((OccurrenceIncidentListForm) mListForm).RiskAssessmentsCommandManager.Selection.Count == 1
                                      && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentRegisterEditRiskAssessment,
                                            ((OccurrenceIncidentListForm) mListForm).RiskAssessmentsCommandManager.Selection[0] as ISecurable);
                    break;
                case CommandLogicID.AddIncidentNote:
                    // Adding a note uses the active grid's selection, filtered by the command's
                    // logic, and needs exactly one valid item.
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && BusinessObjectSelection.CollectValidSelection( 
                            GetActiveController().Selection
                            , CommandLogicStore.Instance.GetCommandLogic(command.ID),
                            true    
                            ).Count == 1;
                    break;
                case CommandLogicID.ManageRiskAssessmentTemplates:
                    command.Enabled =
                        AuthorisationManager.Instance.IsAllowed(
                            SecurableCommandID.IncidentRegisterRiskAssessmentTemplates);
                    break;
                case CommandLogicID.OpenIncidentTemplatesManager:
                    command.Enabled =
                        AuthorisationManager.Instance.IsAllowed(
                            SecurableCommandID.IncidentRegisterIncidentTemplatesAccess);
                    break;                    
                case CommandLogicID.OpenRiskAssessmentFinding:
                    // Needs a single selected risk assessment that links to a finding or
                    // nonconformance the user may open; CanOpenRiskAssessmentFinding does the
                    // linking and rights checks.
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && ((OccurrenceIncidentListForm)mListForm).RiskAssessmentsCommandManager.Selection.Count == 1
                    && CanOpenRiskAssessmentFinding(((OccurrenceIncidentListForm)mListForm).RiskAssessmentsCommandManager.Selection);
                    break;
                case CommandLogicID.OpenClassificationFinding:
                    command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents
                        && ((OccurrenceIncidentListForm)mListForm).ClassificationCommandManager.Selection.Count == 1
                    && CanOpenClassificationFinding(((OccurrenceIncidentListForm)mListForm).ClassificationCommandManager.Selection);
                    break;
                case CommandLogicID.DeleteRiskAssessment:
                    // Enabled in the incidents view when the risk assessments tab has at least one
                    // item the user may delete.
                    command.Enabled = 
                        command.Enabled = ActiveViewType == RegisterGridViewTag.Incidents 
                        && ((OccurrenceIncidentListForm) mListForm).RiskAssessmentsCommandManager.Selection.Count > 0
                        && CanDeleteRiskAssessment(((OccurrenceIncidentListForm)mListForm).RiskAssessmentsCommandManager.Selection); 
                    break;
                default:
                    // Unlisted command IDs are resolved by the active grid controller, mirroring
                    // the default case of ExecuteCommand.
                    var activeController = GetActiveController();
                    if (activeController != null)
                        activeController.UpdateCommand(command, selection);
                    break;
            }
        }

        /// <summary>
        /// Returns true as soon as any item is a risk assessment whose FindingStageID points to a
        /// stage of its owning incident and the user holds the right that matches the link type. An
        /// observation finding (FindingID &gt; 0) needs the modify-action-event right; a
        /// nonconformance (NCID &gt; 0) needs the add-DC-action-events right. Both are checked
        /// against that stage.
        /// </summary>
        private bool CanOpenRiskAssessmentFinding(BusinessObjectSelection selection)
        {
            foreach (var o in selection)
            {
                if (o is OccurrenceIncidentRiskAssessment)
                {
                    var ria = (OccurrenceIncidentRiskAssessment)o;
                    if (ria.FindingStageID > 0)
                    {
                        var incidentBeingViewedFinding = (OccurrenceIncident)ria.ParentCollection.Parent;
                        // The owning incident's stages are loaded before the lookup, since
                        // ItemByID searches the Stages collection.
                        incidentBeingViewedFinding.LoadStages();
                        if (incidentBeingViewedFinding != null)
                        {
                            // If no stage has that ID, both checks below fail and the loop moves
                            // on to the next item.
                            var incidentStage = incidentBeingViewedFinding.Stages.ItemByID(ria.FindingStageID);
                            if (ria.FindingID > 0 
                                && incidentStage != null 
                                && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentRegisterModifyActionEvent, incidentStage))
                                return true;
                            else if (ria.NCID > 0 
                                && incidentStage != null 
                                && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceRegisterAddDCActionEvents, incidentStage))
                                return true;   
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Same test as CanOpenRiskAssessmentFinding, but it looks up the stage through the
        /// classification's StageID and does not first require that ID to be positive. A FindingID
        /// link is checked before an NCID link.
        /// </summary>
        private bool CanOpenClassificationFinding(BusinessObjectSelection selection)
        {
            foreach (var o in selection)
            {
                if (o is OccurrenceIncidentClassification)
                {
                    var classification = (OccurrenceIncidentClassification)o;
                    var incidentBeingViewedFinding = (OccurrenceIncident)classification.ParentCollection.Parent;
                    incidentBeingViewedFinding.LoadStages();
                    if (incidentBeingViewedFinding != null)
                    {
                        var incidentStage = incidentBeingViewedFinding.Stages.ItemByID(classification.StageID);
                        
                        if (classification.FindingID > 0 
                                && incidentStage != null 
                                && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentRegisterModifyActionEvent, incidentStage))
                            return true;
                        if (classification.NCID > 0 
                                && incidentStage != null 
                                && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceRegisterAddDCActionEvents, incidentStage))
                            return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when at least one selected item is a risk assessment the user may delete.
        /// For example, with two items where only the second is permitted, the loop returns true on
        /// the second.
        /// </summary>
        private bool CanDeleteRiskAssessment(BusinessObjectSelection selection)
        {
            foreach (var o in selection)
            {
                if (o is OccurrenceIncidentRiskAssessment
                    && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.IncidentRegisterDeleteRiskAssessment,
                                                               (OccurrenceIncidentRiskAssessment) o))
                    return true;
            }
            return false;
        }

        protected override void OpenRecords()
        {
            // Opening always targets the incidents grid's selection, whatever view is active.
            ListViewController.OpenRecords(false, IncidentsRegisterGridViewTag.Incidents);
        }

        /// <summary>
        /// Checks that every entry is a finding of the first entry's type. For example, types [A,
        /// A, B] return false at index 2, [A, A] returns true, and an empty list returns false.
        /// Each entry is cast to OccurrenceIncidentFinding, so other types would throw.
        /// </summary>
        private static bool IsSameFindingType(IList<object> selection)
        {
            if (selection.Count == 0)
                return false;
            FindingType type = ((OccurrenceIncidentFinding)selection[0]).FindingType;
            for (int i = 1; i < selection.Count; i++)
                if (((OccurrenceIncidentFinding)selection[i]).FindingType != type)
                    return false;
            return true;
        }

        private void NewIncident()
        {
            // A fresh unsaved incident from NewOccurrenceIncident is handed to the same details
            // window used for existing incidents. The window is shown only if the window manager
            // returns one.
            BaseForm formToOpen =
                (BaseForm)WindowManager.Instance.GetWindow(GetDetailsFormName(), OccurrenceIncident.NewOccurrenceIncident());
            
            if (formToOpen != null)
                formToOpen.Show();
        }

        private void ManageRiskAssessmentTemplates()
        {
            var f = (BaseForm)WindowManager.Instance.GetWindow("Occurrences.RiskAssessmentMatrixListForm");
            if (f != null)
            {
                // The new window's icon is made from one bitmap in the list form's toolbar image
                // list, picked by fixed position. The image list must keep that order.
                f.Icon = System.Drawing.Icon.FromHandle(
                    ((System.Drawing.Bitmap)((OccurrenceIncidentListForm)mListForm).mToolbarImages.Images[34]).GetHicon());
                f.Show();
            }
            
        }

        private void ManageIncidentTemplates()
        {
            var f = (BaseForm)WindowManager.Instance.GetWindow("Occurrences.IncidentTemplates.OccurrenceIncidentTemplatesListForm");
            if (f != null)
            {
                f.Icon = System.Drawing.Icon.FromHandle(
                    ((System.Drawing.Bitmap)((OccurrenceIncidentListForm)mListForm).mToolbarImages.Images[35]).GetHicon());
                f.Show();
            }
        }

        private void ManageStandardEvents()
        {
            BaseForm f =
                (BaseForm)WindowManager.Instance.GetWindow("Occurrences.StandardEvents.StandardEventTemplatesListForm");
            if (f != null)
                f.Show();
        }

        /// <summary>
        /// Observation findings are edited in place with the finding object. Any other finding is
        /// cast to OccurrenceIncidentNonConformance and opened by its NonConformanceID, so only
        /// those two subtypes are expected.
        /// </summary>
        private void EditFinding(OccurrenceIncidentFinding finding)
        {
            if (finding is OccurrenceIncidentObservationFinding)
            {
                mFindingsHelper.EditObservationFinding(mListForm, (OccurrenceIncidentObservationFinding)finding, true);
                return;
            }
            mFindingsHelper.EditNCFinding(((OccurrenceIncidentNonConformance)finding).NonConformanceID);

        }

        #region IListViewPresenter Members

        /// <summary>
        /// Stops the active grid's fetch, if any, then calls FetchCompleted directly, so the count,
        /// form and task pane leave the fetching state at once.
        /// </summary>
        public void CancelFetch()
        {
            IListViewController viewController = GetActiveController();
            if (viewController != null)
                viewController.CancelFetch();

            FetchCompleted();
        }

        /// <summary>
        /// Ends a fetch cycle that FetchBegin started: the count is refreshed, the form is told,
        /// and the task pane search is enabled again.
        /// </summary>
        protected override void FetchCompleted()
        {
            UpdateCount();
            mListForm.FetchCompleted();

            TaskPaneController.SearchEnabled = true;
        }

        private void UpdateCount()
        {
            // The localized count label is a format string filled with the active grid's
            // RecordCount; for example, 42 loaded rows put 42 into the label's placeholder.
            mListForm.UpdateCountMessage(String.Format(global::OblaVo.Bacchus.Windows.Occurrences.Strings.SRecordsCountLabel, GetActiveController().RecordCount));
        }

        protected override void FetchBegin()
        {
            // Search is disabled in the task pane for the length of the fetch and re-enabled in
            // FetchCompleted, so a second search cannot start while one runs.
            TaskPaneController.SearchEnabled = false;
            mListForm.FetchBegin();
        }

        protected override void UpdateProgress(int p)
        {
            // The count is refreshed on each progress step too, so it grows as rows arrive.
            mListForm.UpdateProgress(p);
            UpdateCount();
        }

        #endregion

        protected override FieldDefCollection GetAdvancedSearchFields()
        {
            // The fields offered in advanced search come from the active grid, so they change with
            // the view type.
            return GetActiveController().GetAdvancedSearchFields();
        }



        #region IListViewController Members
        /// <summary>
        /// Built once by GetRegistersList and then reused; GetRegisterName reads it as well.
        /// </summary>
        private List<RegisterInfo> mRegistersList;

        /// <summary>
        /// Fills the cache on first call with one RegisterInfo per IncidentsViewType value. Each
        /// name is read from the Strings resources in the user's culture and passed through the
        /// token customiser. Later calls return the same list, so a change of culture after the
        /// first call is not picked up.
        /// </summary>
        public override IList GetRegistersList()
        {
            if (mRegistersList == null)
            {
                var resourceManager = new ResourceManager("OblaVo.Bacchus.Windows.Occurrences.Strings", System.Reflection.Assembly.GetExecutingAssembly());
                mRegistersList = new List<RegisterInfo>();
                
                // The cast to int[] works only because the array Enum.GetValues returns for an
                // int-based enum is an int array.
                int[] viewTypes = (int[])Enum.GetValues(typeof(IncidentsViewType));
                foreach (int viewType in viewTypes)
                {
                    // The resource key is built from the enum member's name: for a member named
                    // Foo the key is "SFooRegisterName". Renaming an enum member therefore needs a
                    // matching resource entry.
                    mRegistersList.Add(new RegisterInfo()
                    {
                        ViewType = viewType,
                        RegisterName = 
                            mTokenCustomiser.ResolveAllTokens(
                                resourceManager.GetString(
                                        String.Format("S{0}RegisterName", Enum.GetName(typeof(IncidentsViewType), viewType)),
                                        new System.Globalization.CultureInfo(IdentityUtils.GetCurrentuserCulture())))
                    });
                }
            }
            return mRegistersList;
        }

        /// <summary>
        /// Looks up a cached register name by view type and falls back to the base class when the
        /// type is not in the list. GetRegistersList must already have run, since this method reads
        /// mRegistersList without building it.
        /// </summary>
        public override string GetRegisterName(int viewType)
        {
            RegisterInfo info = mRegistersList.Find(info1 => info1.ViewType == viewType);
            if (info != null)
            {
                return info.RegisterName;
            }
            
            return base.GetRegisterName(viewType);
        }
        #endregion
    }
}
