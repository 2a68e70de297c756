/*
 * Drives the findings view of an incident stage. It turns menu commands and AddItem requests into
 * calls on a findings helper and a risk assessment helper, decides which commands are enabled, and
 * passes print and save requests on to its own subscribers through events. The current stage is
 * the shared state; the Stage property pushes it into the view, and it is cleared when the
 * controller is deactivated. The View property creates the view lazily, and ActivateCore reads
 * View before building the wizard and template menu adapters, so mView exists before other members
 * use it directly. Command execution and AddItem suspend the view's bindings for their duration
 * and resume them in a finally block.
 */
using System.Collections;
using System.Collections.Generic;
using DevExpress.XtraEditors.Repository;

using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Common;

using OblaVo.Bacchus.Common.Security;

using OblaVo.Bacchus.Windows.Occurrences.StageData;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;

using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;

using OblaVo.Bacchus.Security.Common;

using OblaVo.Bacchus.CommandsCore;

using DevExpress.XtraBars;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    /// <summary>
    /// Serves as the stage data view for findings through ISupportsStageDataView, reporting a fixed
    /// display mode, a header name and whether the stage's findings override the display options.
    /// </summary>
    public class IncidentFindingsViewController : AppControllerBase, ISupportsStageDataView
    {
        #region Fields

        /// <summary>
        /// Name of the legacy incident details window whose presence sets mIncidentUIInstalled.
        /// </summary>
        private const string CIncidentDetailsFormName = "Incidents.IncidentDetailsForm";

        private IncidentFindingsView mView;
        private FindingsCommandHelper mFindingsHelper;
        private RiskAssessmentsCommandHelper mRiskAssessmentHelper;
        private StageChildDataViewController mParentController;
        private BarListItemAdapter mWizardsAdapter;
        private BarListItemAdapter mTemplatesAdapter;
        /// <summary>
        /// True when the legacy incident window exists; it gates adding NC findings, associating
        /// existing ones and printing.
        /// </summary>
        private bool mIncidentUIInstalled;


        /// <summary>
        /// Kept alongside the wizard adapter because AddNCFindingViaWizard indexes this same list
        /// with the menu item index.
        /// </summary>
        private IList mWizardList;

        private OccurrenceIncidentStage mStage;

        #endregion


        #region Constructors

        /// <summary>
        /// The findings helper gets the risk assessment and classification controllers, and its
        /// save requests are forwarded through StageSaveRequired.
        /// </summary>
        public IncidentFindingsViewController(IncidentRiskAssessmentViewController riskAssesscontroller, IncidentClassificationViewController classificationController, StageChildDataViewController parentController)
        {
            // Create/Initialise helper command classes            
            this.mFindingsHelper = new FindingsCommandHelper(riskAssesscontroller, classificationController);
            this.mRiskAssessmentHelper = new RiskAssessmentsCommandHelper();
            this.mFindingsHelper.StageSaveRequired += new StageSaveRequiredHandler(mFindingsHelper_StageSaveRequired);
            this.mParentController = parentController;

            // Create legacy window launching command and check if present and relevant security permissions apply
            mIncidentUIInstalled = ModuleInitialiser.Instance.GetLegacyWindow(CIncidentDetailsFormName, true).WindowExists;
        }

        /// <summary>
        /// Leaves the helpers and the parent controller null and mIncidentUIInstalled false.
        /// </summary>
        public IncidentFindingsViewController()
        { }

        #endregion

        #region Member Properties

        public StageDisplayOptions AssociatedDisplayValue
	    {
		    get { return StageDisplayOptions.ExtraRuleListViewMode; }	
	    }

        /// <summary>
        /// Creates the view on first read and links it back to this controller; later reads return
        /// the same instance.
        /// </summary>
        public override AppViewBase View
        {
            get
            {
                if (this.mView == null)
                {
                    this.mView = new IncidentFindingsView();
                    this.mView.Controller = this;
                }
                return this.mView;
            }
        }

        public string DisplayName
        {
            get
            {
                return Strings.SFindingsViewHeader;
            }
        }

        /// <summary>
        /// True only when a stage is set and it already has at least one finding; with no stage or
        /// zero findings it is false.
        /// </summary>
        public bool OverrideDisplayOptions
        {
            get { return this.mStage != null && this.mStage.Findings.Count > 0; }
        }

        #endregion

        #region Overriden Methods

        /// <summary>
        /// additionalData picks the kind of finding to add to the current stage. A
        /// TemplateWizardType chooses wizard or template by its AddFindingType and passes its
        /// ListIndex. Anything else is cast to AddFindingType, where NCStandard and
        /// NCAssociateExisting have their own cases and every other value adds an observation. Null
        /// adds nothing, but bindings are still resumed and the parent's views refreshed.
        /// </summary>
        public void AddItem(object additionalData)
        {
            //just using the add item method to initialise the data
            mView.SuspendBindings();
            try
            {
                if (additionalData != null)
                {
                    if (additionalData is TemplateWizardType)
                    {
                        TemplateWizardType s = (TemplateWizardType)additionalData;
                        if (s.AddFindingType == AddFindingType.NCViaWizard)
                        {
                            this.AddNCFindingViaWizard(this.mStage, s.ListIndex);
                        }
                        else
                        {
                            this.AddNCFindingViaTemplate(this.mStage, s.ListIndex);
                        }
                    }
                    else
                    {
                        AddFindingType s = (AddFindingType)additionalData;
                        switch (s)
                        {
                            case AddFindingType.NCStandard:
                                this.AddNCFindingStandardForm(this.mStage);
                                break;
                            case AddFindingType.NCAssociateExisting:
                                this.AssociateExistingNCFinding(this.mStage);
                                break;
                            default:
                                this.AddObservationFinding(this.mStage);
                                break;

                        }
                    }
                }
            }
            finally
            {
                mView.ResumeBindings();
                // Should the Risk tabpage be shown?
                this.mParentController.SetViewVisibility();         
            }
        }



        /// <summary>
        /// The view is activated first, which also creates it. On activation the menu adapters are
        /// rebuilt from the module list cache. On deactivation they are detached from their data
        /// and the stage is cleared, in both cases before the base class runs.
        /// </summary>
        public override void ActivateCore(bool makeActive)
        {
            this.View.ActivateCore(makeActive);

            if (makeActive)
            {
                this.InitialiseNCAdapters();
            }
            else
            {
                if (this.mWizardsAdapter != null)
                {
                    this.mWizardsAdapter.DataSource = null;
                }

                if (this.mTemplatesAdapter != null)
                {
                    this.mTemplatesAdapter.DataSource = null;
                }

            }

            if (!makeActive)
            {
                this.Stage = null;
            }

            base.ActivateCore(makeActive);
        }


        /// <summary>
        /// Builds fresh wizard and template menu adapters on each activation. Items display Name
        /// and carry ID as their value, and wizards also show ReportFormDescription.
        /// HideMenuIfEmpty is false, so an empty list shows the placeholder text, which the list
        /// index helpers look for.
        /// </summary>
        private void InitialiseNCAdapters()
        {
            // Wizards
            this.mWizardsAdapter = new BarListItemAdapter(this.mView.WizardSubMenu, this.mView.WizardListItem);
            this.mWizardsAdapter.HideMenuIfEmpty = false;
            this.mWizardsAdapter.EmptyPlaceHolderText = Strings.SNoPublishedWizardsText;
            this.mWizardsAdapter.DisplayMember = "Name";
            this.mWizardsAdapter.ValueMember = "ID";
            this.mWizardsAdapter.DescriptionMember = "ReportFormDescription";
            this.mWizardList = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.IncidentCAPAWizards;
            this.mWizardsAdapter.DataSource = this.mWizardList;

            // Standard Templates
            this.mTemplatesAdapter = new BarListItemAdapter(this.mView.TemplateSubMenu, this.mView.TemplatesListItem);
            this.mTemplatesAdapter.HideMenuIfEmpty = false;
            this.mTemplatesAdapter.EmptyPlaceHolderText = Strings.SNoPublishedTemplatesText;
            this.mTemplatesAdapter.DisplayMember = "Name";
            this.mTemplatesAdapter.ValueMember = "ID";            
            // Template IDs are later read back through ValueOfIndex on this adapter, so the
            // template list is not kept in a separate field.
            this.mTemplatesAdapter.DataSource = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.IncidentCAPATemplates;

        }

        #endregion


        #region Member Properties

        /// <summary>
        /// Setting the stage also sets it on the view, so mView must already exist; ActivateCore
        /// ensures this by reading View first.
        /// </summary>
        internal OccurrenceIncidentStage Stage
        {
            get
            {
                return this.mStage;
            }
            set
            {
                this.mStage = value;
                this.mView.Stage = value;
            }
        }

        #endregion

        #region Command Execution

        /// <summary>
        /// Runs a command against the current selection. Each stage-level command casts
        /// selection[0] to a stage. Template and wizard commands read the chosen menu item from
        /// command.Tag and turn it into a list index, where -1 means the placeholder was picked and
        /// nothing is added.
        /// </summary>
        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            this.mView.SuspendBindings();
            try
            {
                // An ID with no case here does nothing beyond suspending and resuming bindings.
                switch ((CommandLogicID)command.ID)
                {
                    case CommandLogicID.NCFindingsAddObservation:
                        this.AddObservationFinding((OccurrenceIncidentStage)selection[0]);
                        break;
                    case CommandLogicID.NCFindingsAddStandardForm:
                        this.AddNCFindingStandardForm((OccurrenceIncidentStage)selection[0]);
                        break;
                    case CommandLogicID.NCFindingsAddTemplate:
                        this.AddNCFindingViaTemplate((OccurrenceIncidentStage)selection[0], this.GetTemplateListIndex((BarListItem)command.Tag));
                        break;
                    case CommandLogicID.NCFindingsAddWizard:
                        this.AddNCFindingViaWizard((OccurrenceIncidentStage)selection[0], this.GetWizardListIndex((BarListItem)command.Tag));
                        break;
                    case CommandLogicID.NCFindingsObservationNCBasedOn:
                        this.mFindingsHelper.AddNCFindingBasedOn(this.mView, (OccurrenceIncidentNonConformance)selection[0]);
                        break;
                    case CommandLogicID.NCFindingsAddExisting:
                        this.AssociateExistingNCFinding((OccurrenceIncidentStage)selection[0]);
                        break;
                    case CommandLogicID.NCFindingsEdit:
                        this.EditFinding((OccurrenceIncidentFinding)selection[0]);
                        break;
                    case CommandLogicID.NCFindingsViewAddClassification:
                        this.mFindingsHelper.AddClassifications((OccurrenceIncidentFinding)selection[0]);
                        break;
                    case CommandLogicID.NCFindingsDelete:
                        // Note that can't use strongly typed collection on NCFindingsDelete Command because can be for a mix of observations and NCs
                        this.mFindingsHelper.DeleteFindings(this.mView, BusinessObjectSelection.CollectValidSelection(selection, CommandLogicStore.Instance.GetCommandLogic(command.ID)));
                        // Refreshes the parent's view visibility after deletion, as AddItem does
                        // after adding.
                        this.mParentController.SetViewVisibility();
                        break;
                    case CommandLogicID.PrintNonConformance:
                        // Only the selection items valid for the print command logic are passed on
                        // to PrintNonConformance subscribers.
                        OnPrintNonConformance(BusinessObjectSelection.CollectValidSelection(selection, CommandLogicStore.Instance.GetCommandLogic(command.ID)));                        
                        break;
                    case CommandLogicID.NCFindingsViewAddRiskAssessment:
                        // Need BusinessObjectSelection for the Incident
                        BusinessObjectSelection incidentSelection = new BusinessObjectSelection();
                        // The incident is taken from the view's stage, not from the selection,
                        // which holds the finding.
                        incidentSelection.Add(this.mView.Stage.GetParentIncident());
                        this.mRiskAssessmentHelper.AddRiskAssessment(this.mView, incidentSelection, (OccurrenceIncidentFinding)selection[0], false);
                        break;
                }
            }
            finally
            {
                this.mView.ResumeBindings();
            }
        }

        #endregion

        #region Command Updates

        /// <summary>
        /// Common method for allowing controllers to update the command enabled status of a command.
        /// </summary>
        /// <remarks>
        /// Although this method takes a Command as a parameter, and it updates the Enabled property of
        /// only that particular instance of command, it is often called early in the Command update
        /// sequence and is empowered to make updates to the state of OTHER commands. An example of this
        /// is disabling the file Save command if the user selects a read-only object for viewing.
        /// </remarks>
        /// <param name="command">A command instance.</param>
        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            // Any command is disabled when no stage is set, the stage is closed, or the incident
            // owning the stage's collection is closed. Otherwise, commands not listed in the
            // switch keep their current Enabled value.
            if (this.Stage == null || Stage.Closed || ((OccurrenceIncident)Stage.ParentCollection.Parent).Closed)
            {
                command.Enabled = false;
            }
            else
            {
                switch ((CommandLogicID)command.ID)
                {
                    case CommandLogicID.NCFindingsAddObservation:
                        command.Enabled = BusinessObjectSelection.CollectValidSelection(selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
                        break;
                    case CommandLogicID.NCFindingsDelete:
                        // Delete needs a non-empty valid selection of a single finding type, for
                        // example all observations or all non-conformances.
                        command.Enabled = this.IsSameFindingType(BusinessObjectSelection.CollectValidSelection(selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), false));
                        break;
                    case CommandLogicID.NCFindingsEdit:
                        command.Enabled = (BusinessObjectSelection.CollectValidSelection(selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count == 1);
                        break;
                    case CommandLogicID.NCFindingsViewAddClassification:
                        command.Enabled = (BusinessObjectSelection.CollectValidSelection(selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count == 1);
                        break;
                    case CommandLogicID.NCFindingsAddStandardForm:
                        // The add-NC commands need the legacy incident window, exactly one
                        // selected item and permission to edit incidents for this stage;
                        // NCFindingsAddNC below drops the selection count check.
                        command.Enabled = this.mIncidentUIInstalled && selection.Count == 1 && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrencesEditIncident, this.Stage);
                        break;
                    case CommandLogicID.NCFindingsAddTemplate:
                        command.Enabled = this.mIncidentUIInstalled && selection.Count == 1 && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrencesEditIncident, this.Stage);
                        break;
                    case CommandLogicID.NCFindingsAddWizard:
                        command.Enabled = this.mIncidentUIInstalled && selection.Count == 1 && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrencesEditIncident, this.Stage);
                        break;
                    case CommandLogicID.NCFindingsObservationNCBasedOn:
                        // Basing a new NC on a finding needs a single selected finding whose type
                        // is NonConformance.
                        command.Enabled = selection.Count == 1 && ((OccurrenceIncidentFinding)selection[0]).FindingType == FindingType.NonConformance && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrencesEditIncident, this.Stage);
                        break;
                    case CommandLogicID.NCFindingsAddExisting:
                        command.Enabled = this.mIncidentUIInstalled && selection.Count == 1 && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrencesEditIncident, this.Stage);
                        break;
                    case CommandLogicID.NCFindingsAddNC:
                        command.Enabled = this.mIncidentUIInstalled && AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrencesEditIncident, this.Stage);
                        break;
                    case CommandLogicID.NCFindingsViewAddRiskAssessment:
                        command.Enabled = selection.Count == 1;
                        break;
                    case CommandLogicID.PrintNonConformance:
                        // Printing needs the Reports permission, the legacy incident window and
                        // exactly one valid item.
                        command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.Reports) && this.mIncidentUIInstalled && BusinessObjectSelection.CollectValidSelection(selection, CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count == 1;
                        break;
                }
            }
        }



        /// <summary>
        /// Returns true when every item has the same FindingType as the first. Example:
        /// [Observation, Observation] gives true, and [Observation, NonConformance] returns false
        /// at index 1. A single item gives true and an empty selection gives false.
        /// </summary>
        private bool IsSameFindingType(BusinessObjectSelection selection)
        {
            if (selection.Count == 0)
            {
                return false;
            }

            FindingType findingType = ((OccurrenceIncidentFinding)selection[0]).FindingType;
            for (int i = 1; i < selection.Count; i++)
            {
                if (((OccurrenceIncidentFinding)selection[i]).FindingType != findingType)
                {
                    return false;
                }
            }

            return true;
        }

        #endregion

        #region Finding Creation

        /// <summary>
        /// When no templates are published, the list holds only the placeholder string, so a click
        /// on it returns -1 instead of its item index. Example: one string equal to
        /// SNoPublishedTemplatesText gives -1, and AddNCFindingViaTemplate then returns without
        /// adding.
        /// </summary>
        private int GetTemplateListIndex(BarListItem listItem)
        {
            if (listItem.Strings.Count == 1 && listItem.Strings[0] == this.mTemplatesAdapter.EmptyPlaceHolderText)
            {
                return -1;
            }

            return listItem.ItemIndex;
        }

        /// <summary>
        /// Same placeholder check as GetTemplateListIndex, made against the wizards adapter.
        /// </summary>
        private int GetWizardListIndex(BarListItem listItem)
        {
            if (listItem.Strings.Count == 1 && listItem.Strings[0] == this.mWizardsAdapter.EmptyPlaceHolderText)
            {
                return -1;
            }

            return listItem.ItemIndex;
        }

        private void AddObservationFinding(OccurrenceIncidentStage stage)
        {
            this.mFindingsHelper.AddObservationFinding(this.mView, stage);
        }

        private void AddNCFindingStandardForm(OccurrenceIncidentStage stage)
        {
            this.mFindingsHelper.AddNCFinding(this.mView, stage);
        }

        /// <summary>
        /// A negative index means there is nothing to add; otherwise the template ID is the
        /// adapter's value member for that index.
        /// </summary>
        private void AddNCFindingViaTemplate(OccurrenceIncidentStage stage, int itemIndex)
        {
            if (itemIndex < 0)
            {
                return;
            }

            int templateId = (int)this.mTemplatesAdapter.ValueOfIndex(itemIndex);
            this.mFindingsHelper.AddNCFinding(this.mView, templateId, stage);
        }

        /// <summary>
        /// The index is used directly on mWizardList, which is the wizard adapter's data source, so
        /// menu positions and list positions agree.
        /// </summary>
        private void AddNCFindingViaWizard(OccurrenceIncidentStage stage, int itemIndex)
        {
            if (itemIndex < 0)
            {
                return;
            }

            WizardTemplate wizardTemplate = (WizardTemplate)this.mWizardList[itemIndex];
            this.mFindingsHelper.AddNCFindingViaWizard(this.mView, stage, wizardTemplate);
        }

        private void AssociateExistingNCFinding(OccurrenceIncidentStage stage)
        {
            this.mFindingsHelper.AssociateNCFinding(this.mView, stage);
        }

        #endregion

        #region Finding Editing

        /// <summary>
        /// Observations are edited through the view; any other finding is treated as a
        /// non-conformance and only its NonConformanceID is passed on.
        /// </summary>
        private void EditFinding(OccurrenceIncidentFinding finding)
        {
            if (finding is OccurrenceIncidentObservationFinding)
            {
                this.mFindingsHelper.EditObservationFinding(this.mView, (OccurrenceIncidentObservationFinding)finding);
            }
            else
            {
                this.mFindingsHelper.EditNCFinding(((OccurrenceIncidentNonConformance)finding).NonConformanceID);
            }
        }


        #endregion

        #region Printing

        public event PrintNonConformanceHandler PrintNonConformance;

        /// <summary>
        /// Raised with the valid selection; with no subscribers nothing happens.
        /// </summary>
        private void OnPrintNonConformance(BusinessObjectSelection selection)
        {
            if (this.PrintNonConformance != null)
            {
                this.PrintNonConformance(this, new PrintNonConformanceEventArgs() { Selection = selection });
            }
        }

        #endregion

        #region Save Required

        public event StageSaveRequiredHandler StageSaveRequired;

        /// <summary>
        /// Forwards the findings helper's save request to this controller's subscribers and returns
        /// their answer.
        /// </summary>
        private bool mFindingsHelper_StageSaveRequired(object sender, StageSaveEventArgs e)
        {
            return this.OnStageSaveRequired(e);
        }

        /// <summary>
        /// Returns false when there are no subscribers; with several handlers, the delegate call
        /// yields the last handler's return value.
        /// </summary>
        private bool OnStageSaveRequired(StageSaveEventArgs args)
        {
            return this.StageSaveRequired != null && this.StageSaveRequired(this, args);
        }


        #endregion


        #region required to support RAL View

        /// <summary>
        /// Refreshes the enabled state of every command through the view's command manager.
        /// </summary>
        public void UpdateAllCommands()
        {
            this.mView.CommandManager.UpdateAllCommands();
        }

        #endregion
    }
}
