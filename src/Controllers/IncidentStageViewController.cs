/*
 * Drives the detail view for one incident stage. The constructor builds the view and a stages
 * command helper. Initialisation creates a child data controller and subscribes to its events, and
 * activation connects lookup lists, the wizard and template menus and a hook that commits edits
 * before each command. Assigning Stage passes the stage to the child controller and view and
 * resolves its display name from the stage type list, retrying when that list resets if the type
 * was not yet there. Commands run only while active and go either to the helper or to the child
 * controller, and save and print requests from the child are raised again as this controller's own
 * events.
 */
using System;
using System.ComponentModel;
using System.Collections;
using System.Collections.Generic;

using OblaVo.CSLAUtils.ReferenceListCache;

using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Security;

using OblaVo.Bacchus.CommandsCore;


using OblaVo.Bacchus.Core.Components;


using OblaVo.Bacchus.Common.Windows.Rules;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using System.Windows.Forms;

using DevExpress.XtraBars;

using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.Windows.Occurrences.StageData;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
	/// <summary>
	/// Handles the displaying and editing of a <see cref="OccurrenceIncidentStage">stage</see> object.
	/// </summary>
    public class IncidentStageViewController 
        : AppControllerBase, OblaVo.Observer.IObserver {

        #region Constructor
        
        /// <summary>
        /// Constructs a <see cref="IncidentStageViewController"/> object.
        /// </summary>
        public IncidentStageViewController
            (IncidentRiskAssessmentViewController controller, 
            IncidentClassificationViewController classificationController) {
            // The view is given this controller so it can call back into it.
            mView = new IncidentStageView();
            mView.Controller = this;
            mRiskAssessmentController = controller;
            mClassificationController = classificationController;
            // Records whether the legacy incident details window exists; UpdateCommand needs this
            // to enable NewFinding.
            mIncidentUIInstalled = ModuleInitialiser.Instance.GetLegacyWindow(
                CIncidentDetailsFormName, true).WindowExists;
            mStagesHelper = new StagesCommandHelper();
        }

        #endregion

        #region Overrides

        public override AppViewBase View
        {
            get { return mView; }
        }

        /// <summary>
        /// Holds the Person reference list fetched on activation, so it is null until the first
        /// activation.
        /// </summary>
        internal IList PeopleList
        {
            get { return mPersonLookupList; }
        }
        #region InitializeAppController

        /// <summary>
        /// Initializes the app controller.
        /// </summary>
        public override void
            InitializeAppControllerCore()
        {
            // Create our child data controller
            AppControllers.Add(mChildDataController =
                new IncidentStageChildDataController(mRiskAssessmentController, mClassificationController));
            // ActivateCore removes these same handlers before adding them again, so each one stays
            // attached once even though it is first subscribed here.
            mChildDataController.ViewVisibilityChanged += mChildDataController_ViewVisibilityChanged;
            mChildDataController.StageSaveRequired += mChildDataController_StageSaveRequired;
            mChildDataController.ActionsUpdated += mChildDataController_ActionsUpdated;
            mChildDataController.PrintNonConformance += mChildDataController_PrintNonConformance;

            // Each child controller, including the one just added, is initialised only after its
            // events are connected.
            foreach (AppControllerBase appController in AppControllers)
                appController.InitializeAppController();
        }

        /// <summary>
        /// Passes the child's change to its actions on to the view.
        /// </summary>
        void mChildDataController_ActionsUpdated(object sender, EventArgs e)
        {
            mView.OnActionsChanged();
        }
        #endregion
        #region Activate

        /// <summary>
        /// Activates/Deactivates the app controller.
        /// </summary>
        public override void
            ActivateCore(bool makeActive)
        {
            // The view is switched first, before data and handlers are attached or detached.
            mView.Activate(makeActive);
            if (makeActive)
            {
                // Child handlers are re-attached here because deactivation detaches them.
                mChildDataController.ViewVisibilityChanged -= mChildDataController_ViewVisibilityChanged;
                mChildDataController.StageSaveRequired -= mChildDataController_StageSaveRequired;
                mChildDataController.ActionsUpdated -= mChildDataController_ActionsUpdated;
                mChildDataController.PrintNonConformance -= mChildDataController_PrintNonConformance;
                mChildDataController.ViewVisibilityChanged += mChildDataController_ViewVisibilityChanged;
                mChildDataController.StageSaveRequired += mChildDataController_StageSaveRequired;
                mChildDataController.ActionsUpdated += mChildDataController_ActionsUpdated;
                mChildDataController.PrintNonConformance += mChildDataController_PrintNonConformance;
                // Add the child data grid
                mView.AddChildDataView(mChildDataController.View);
                // The lookup lists come before the menu adapters, and BeginFetchLookupLists also
                // gives the stage type list to the child controller.
                BeginFetchLookupLists();
                InitialiseNCAdapters();
                // Subscribing here and unsubscribing on deactivation keeps one subscription per
                // activation, so pending edits in the view are committed before every command.
                mView.CommandManager.BeforeCommandExecute += BeforeCommandExecute;
            }
            else
            {
                // The menu adapters drop their data and the stage type list stops reporting
                // changes, so a later reset does not try to name a stage that is gone.
                if (mWizardsAdapter != null)
                    mWizardsAdapter.DataSource = null;
                if (mTemplatesAdapter != null)
                    mTemplatesAdapter.DataSource = null;
                if (mStageTypes != null)
                    mStageTypes.ListChanged -= mStageTypes_ListChanged;

                // Clearing Stage unregisters this controller from the old stage and clears the
                // view; AssignStage ignores null, so the child controller keeps its last stage.
                mView.Stage = Stage = null;
                // Handlers are removed here and attached again when the controller is reactivated.
                mChildDataController.ViewVisibilityChanged -= mChildDataController_ViewVisibilityChanged;
                mChildDataController.StageSaveRequired -= mChildDataController_StageSaveRequired;
                mChildDataController.ActionsUpdated -= mChildDataController_ActionsUpdated;
                mChildDataController.PrintNonConformance -= mChildDataController_PrintNonConformance;

                mView.CommandManager.BeforeCommandExecute -= BeforeCommandExecute;
            }

            // In both branches the child controllers follow this controller's own setup, and the
            // base call comes last.
            foreach (AppControllerBase appController in AppControllers)
                appController.Activate(makeActive);

            base.ActivateCore(makeActive);
        }

        #endregion // Activate
        /// <summary>
        /// Runs before each command from the view's command manager so the values being edited
        /// reach the stage before the command acts on it.
        /// </summary>
        private void BeforeCommandExecute(object sender, CommandEventArgs e)
        {
            mView.CommitValues();
        }
        /// <summary>
        /// Takes Person from the reference list cache and the stage types from the lookup list
        /// cache; the cast expects the cached list to be an OccurrenceIncidentStageTypeLookupList.
        /// </summary>
        void BeginFetchLookupLists()
        {
            mPersonLookupList = ReferenceListCache.Instance.GetList("Person");
            mStageTypes = (OccurrenceIncidentStageTypeLookupList)LookupListCache.Instance.GetList(
                "OccurrenceIncidentStageType");
            mChildDataController.AssignStageTypesList(mStageTypes);
            mStageTypes.ListChanged += mStageTypes_ListChanged;
        }

        /// <summary>
        /// A Reset means the stage type list was reloaded, so a stage name that could not be
        /// resolved earlier is tried again for the current stage.
        /// </summary>
        void mStageTypes_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.Reset && mStageNameAssignmentDelayed)
            {
                SetStageName(mStage);
            }
        }

        /// <summary>
        /// Both menus stay visible when empty and show placeholder text, which GetTemplateListIndex
        /// and GetWizardListIndex check for; only the wizard items also show a description.
        /// </summary>
        void InitialiseNCAdapters()
        {
            mWizardsAdapter = new BarListItemAdapter(mView.WizardSubMenu, mView.WizardListItem);
            mWizardsAdapter.HideMenuIfEmpty = false;
            mWizardsAdapter.EmptyPlaceHolderText = Strings.SNoPublishedWizardsText;
            mWizardsAdapter.DisplayMember = "Name";
            mWizardsAdapter.ValueMember = "ID";
            mWizardsAdapter.DescriptionMember = "ReportFormDescription";

            mWizardsAdapter.DataSource = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.IncidentCAPAWizards;

            mTemplatesAdapter = new BarListItemAdapter(mView.TemplateSubMenu, mView.TemplatesListItem);
            mTemplatesAdapter.HideMenuIfEmpty = false;
            mTemplatesAdapter.EmptyPlaceHolderText = Strings.SNoPublishedTemplatesText;

            mTemplatesAdapter.DisplayMember = "Name";
            mTemplatesAdapter.ValueMember = "ID";
            
            mTemplatesAdapter.DataSource = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.IncidentCAPATemplates;
        }
        /// <summary>
        /// The value returned here is whatever this controller's own StageSaveRequired subscriber
        /// returns.
        /// </summary>
        bool mChildDataController_StageSaveRequired(object sender, StageSaveEventArgs e)
        {
            return OnStageSaveRequired(e);
        }

        public event StageSaveRequiredHandler StageSaveRequired;
        /// <summary>
        /// Gives false when nobody is subscribed; with several subscribers, the delegate call
        /// returns the last handler's result.
        /// </summary>
        bool OnStageSaveRequired(StageSaveEventArgs e)
        {
            return 
                StageSaveRequired != null ? StageSaveRequired(this, e) : false;
        }

        void mChildDataController_PrintNonConformance(object sender, PrintNonConformanceEventArgs e)
        {
            OnPrintNonConformance(e);
        }

        public event PrintNonConformanceHandler PrintNonConformance;

        /// <summary>
        /// Raised only when there is a listener.
        /// </summary>
        void OnPrintNonConformance(PrintNonConformanceEventArgs e)
        {
            if (PrintNonConformance != null)
                PrintNonConformance(this, e);
        }

        /// <summary>
        /// The view shows or hides its stage data panel to match the child controller.
        /// </summary>
        void mChildDataController_ViewVisibilityChanged(object sender, bool isVisible)
        {
            mView.StageDataVisible = isVisible;
        }

        #region Bindings

        public OccurrenceIncidentStage Stage
        {
            get
            {
                return mStage;
            }

            // Detaches this observer from the previous stage before the new one is stored.
            set
            {
                if (mStage != null)
                    mStage.Unregister(this);

                mStage = value;

                AssignStage(mStage);
            }
        }

        /// <summary>
        /// The name is resolved before the child controller and view receive the stage, so when the
        /// type is found the view gets the display value already set.
        /// </summary>
        private void AssignStage(OccurrenceIncidentStage stage)
        {
            if (stage != null)
            {
                SetStageName(stage);

                mChildDataController.Stage = stage;
                
                mView.Stage = stage;
            }
        }

        /// <summary>
        /// Only a stage with an empty type name and a type ID other than -1 is looked up. For
        /// example, with StageTypeID 5: if the list holds ID 5 its FullName becomes the display
        /// value and the delay flag clears; if not, the flag is set and a later Reset retries. The
        /// view is told the name changed in every case.
        /// </summary>
        private void SetStageName(OccurrenceIncidentStage stage)
        {
            if (stage != null && string.IsNullOrEmpty(stage.StageTypeName) && stage.StageTypeID != -1)
            {
                ROOccurrenceIncidentStageType stageType = mStageTypes.ItemByID(stage.StageTypeID);
                if (stageType != null)
                {
                    mStageNameAssignmentDelayed = false;
                    stage.SetDisplayValue(stageType.FullName);
                }
                else
                    mStageNameAssignmentDelayed = true;
            }

            mView.StageNameChanged();
        }

        #endregion

        /// <summary>
        /// Defaults to -1; this class only stores the value.
        /// </summary>
        public int StageIndex
        {
            set { mStageIndex = value; }
            get { return mStageIndex; }
        }

        /// <summary>
        /// Clears only the view; the Stage property and the child controller keep their stage.
        /// </summary>
        public void ClearBindings()
        {
            mView.Stage = null;
        }

        #endregion // Overrides

        /// <summary>
        /// ValidationConstraints.None validates every child control whatever its state, and focus
        /// then moves to the view.
        /// </summary>
        public override void CommitValues()
        {
            mView.Validate();
            mView.ValidateChildren(ValidationConstraints.None);
            mView.Focus();
        }
        /// <summary>
        /// Does nothing while inactive. Stage commands pass the helper only the selected objects
        /// that the command's logic accepts, and add commands go to the child controller with a
        /// display option and the kind of finding.
        /// </summary>
        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            if (!IsActive)
                return;

            switch (command.ID)
            {
                case CommandLogicID.CloseStage:
                    // For the closing command use the command enabled logic. We do not want
                    // the selection instance check we do in other commands.
                    mStagesHelper.CloseStages(BusinessObjectSelection.CollectValidSelection(
                        selection, CommandLogicStore.Instance.GetCommandLogic(command.ID)));
                    break;

                case CommandLogicID.ReopenStage:
                    // For the reopening command use the command enabled logic. We do not want
                    // the selection instance check we do in other commands.
                    mStagesHelper.ReopenStages(mView, 
                        BusinessObjectSelection.CollectValidSelection(
                        selection, CommandLogicStore.Instance.GetCommandLogic(command.ID)), false);
                    break;

                case CommandLogicID.DeleteStage:
                    mStagesHelper.DeleteStages(mView, BusinessObjectSelection.CollectValidSelection(
                        selection, CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , false);
                    break;

                // The stage name is refreshed only when the helper reports that the edit went
                // through.
                case CommandLogicID.EditStage:
                    if (mStagesHelper.EditStages(mView, BusinessObjectSelection.CollectValidSelection(
                        selection, CommandLogicStore.Instance.GetCommandLogic(command.ID))
                        , false))
                    {
                        mView.StageNameChanged();
                    }
                    break;

                case CommandLogicID.AddAction:
                    // AddAction is the only add that also tells the view directly that actions
                    // changed.
                    mChildDataController.AddItem(StageDisplayOptions.NC, null);
                    mView.OnActionsChanged();
                    break;

                case CommandLogicID.LatentDefectFound:
                    mChildDataController.AddItem(StageDisplayOptions.FB, AddFindingType.Observation);
                    break;

                case CommandLogicID.NCFound:
                    mChildDataController.AddItem(StageDisplayOptions.FB, AddFindingType.NCStandard);
                    break;

                // command.Tag is the BarListItem the entry was picked from; its index, or -1 for
                // the placeholder, is passed on in a TemplateWizardType.
                case CommandLogicID.NewFindingFromTemplate:
                    mChildDataController.AddItem(StageDisplayOptions.FB, new TemplateWizardType() 
                    {
                        AddFindingType = AddFindingType.NCViaTemplate,
                        ListIndex = GetTemplateListIndex(((BarListItem)command.Tag))});
                    break;

                case CommandLogicID.NewFindingFromWizard:
                    mChildDataController.AddItem(StageDisplayOptions.FB, new TemplateWizardType()
                    {
                        AddFindingType = AddFindingType.NCViaWizard,
                        ListIndex = GetWizardListIndex(((BarListItem)command.Tag))});
                    break;

                case CommandLogicID.AddReferenceToExistingFinding:
                    mChildDataController.AddItem(StageDisplayOptions.FB, AddFindingType.NCAssociateExisting);
                    break;

                case CommandLogicID.NotifiableRiskManagementProcessFound:
                    mChildDataController.AddItem(StageDisplayOptions.Financial, null);
                    break;

                case CommandLogicID.AddNotificationInformation:
                    mChildDataController.AddItem(StageDisplayOptions.RCA, null);
                    break;
            }

            // Activity is checked again after the command has run, before command states are
            // refreshed.
            if (IsActive)
                UpdateAllCommands();
        }
        /// <summary>
        /// With no stage every command is disabled. Stage commands need exactly one valid selected
        /// object under the command's logic. Finding and notification adds need an open stage and
        /// the right permission, and AddReferenceToExistingFinding also needs one selected object.
        /// NewFinding also needs the legacy incident window. Commands not listed keep their current
        /// state.
        /// </summary>
        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            if (Stage == null)
            {
                command.Enabled = false;
                return;
            }

            switch (command.ID)
            {
                case CommandLogicID.EditStage:
                case CommandLogicID.DeleteStage:
                case CommandLogicID.CloseStage:
                case CommandLogicID.ReopenStage:
                case CommandLogicID.AddAction:
                case CommandLogicID.LatentDefectFound:
                case CommandLogicID.NotifiableRiskManagementProcessFound:
                    command.Enabled = BusinessObjectSelection.CollectValidSelection(
                        selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count == 1;
                    break;

                case CommandLogicID.NCFound:
                case CommandLogicID.NewFindingFromTemplate:
                case CommandLogicID.NewFindingFromWizard:
                    command.Enabled = !mStage.Closed && AuthorisationManager.Instance.IsAllowed(
                        OblaVo.Bacchus.Security.Common.SecurableCommandID.AddNCOccurrenceToStage, Stage);
                    break;

                case CommandLogicID.AddReferenceToExistingFinding:
                    command.Enabled = !mStage.Closed && (selection.Count == 1 &&
                        AuthorisationManager.Instance.IsAllowed(
                        OblaVo.Bacchus.Security.Common.SecurableCommandID.AddNCOccurrenceToStage, Stage));
                    break;

                case CommandLogicID.AddNotificationInformation:
                    command.Enabled = !mStage.Closed && AuthorisationManager.Instance.IsAllowed(
                        OblaVo.Bacchus.Security.Common.SecurableCommandID.AddObservationToStage, Stage);
                    break;

                case CommandLogicID.NewFinding:
                    command.Enabled = !mStage.Closed && (mIncidentUIInstalled && AuthorisationManager.Instance.IsAllowed(
                        OblaVo.Bacchus.Security.Common.SecurableCommandID.AddNCOccurrenceToStage, Stage));
                    break;
            }
        }

        /// <summary>
        /// Gives -1 when the menu shows only the placeholder; for example, a single entry equal to
        /// the no-published-templates text yields -1, and otherwise the clicked item's index is
        /// returned.
        /// </summary>
        private int GetTemplateListIndex(BarListItem listItem)
        {
            if (listItem.Strings.Count == 1 && listItem.Strings[0] == mTemplatesAdapter.EmptyPlaceHolderText)
            {
                return -1;
            }

            return listItem.ItemIndex;
        }

        /// <summary>
        /// Uses the same placeholder check as GetTemplateListIndex, against the wizard menu's text.
        /// </summary>
        private int GetWizardListIndex(BarListItem listItem)
        {
            if (listItem.Strings.Count == 1 && listItem.Strings[0] == mWizardsAdapter.EmptyPlaceHolderText)
            {
                return -1;
            }

            return listItem.ItemIndex;
        }

        /// <summary>
        /// Shows the stage's broken rules on the view through its error provider.
        /// </summary>
        public override void ProcessBrokenRules()
        {
            BrokenRulesProcessor.ProcessBrokenRules(mView,
                                                    mView.ErrorProvider,
                                                    Stage);
        }
        /// <summary>
        /// Child commands are refreshed before the view's own command manager.
        /// </summary>
        public void UpdateAllCommands()
        {
            mChildDataController.UpdateAllCommands();
            mView.CommandManager.UpdateAllCommands();
        }
        #region IObserver Members

        /// <summary>
        /// Any notification refreshes every command state; the sender and the arguments are
        /// ignored.
        /// </summary>
        public void Notification(OblaVo.Observer.IObservable sender, OblaVo.Observer.ObserverEventArgs e)
        {
            UpdateAllCommands();
        }
        #endregion
        #region Data
        /// <summary>
        /// The constructor looks up this legacy window name to decide whether NewFinding can be
        /// enabled.
        /// </summary>
        private const string 
            CIncidentDetailsFormName = "Incidents.IncidentDetailsForm";

        private IncidentRiskAssessmentViewController mRiskAssessmentController;
        private IncidentClassificationViewController mClassificationController;
        private IncidentStageChildDataController mChildDataController;

        /// <summary>
        /// Stays -1 until StageIndex is set.
        /// </summary>
        private int mStageIndex = -1;

        bool mIncidentUIInstalled;

        StagesCommandHelper mStagesHelper;
        
        IncidentStageView mView;

        IList mPersonLookupList;
        BarListItemAdapter mWizardsAdapter;
        BarListItemAdapter mTemplatesAdapter;
        OccurrenceIncidentStageTypeLookupList mStageTypes;
        #endregion
        OccurrenceIncidentStage mStage;
        /// <summary>
        /// True when the current stage's type ID was missing from the stage type list; the next
        /// Reset of that list retries the name.
        /// </summary>
        bool mStageNameAssignmentDelayed;
    }
}
