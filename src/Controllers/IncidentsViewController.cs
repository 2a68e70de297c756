/*
 * Builds and runs the incident editing screen. Initialisation loads plugin controllers from a
 * configured folder, creates the classification, risk-assessment and properties child controllers
 * and places their views inside this controller's view. Setting Incident passes the incident to
 * those children, to incident plugins and to the view. It then rebuilds a list of stage
 * controllers so that it follows the incident's stage workflow sorted by WorkflowSortOrder.
 * Activation re-subscribes to child events, and deactivation unsubscribes and clears the incident.
 * Stage save and print non-conformance requests from stage controllers are raised again as this
 * controller's own events. InitializeAppControllerCore must run before Incident is set or the
 * controller is activated, because both use the children and plugin list created there.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Configuration;
using System.Linq;
using System.Windows.Forms;
using Csla;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Rules;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Windows.Occurrences.Extensibility;
using OblaVo.Bacchus.Windows.Occurrences.Properties;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.QPulse.Windows.Extensibility;
using OblaVo.QPulse.Windows.Extensibility.Interfaces;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public partial class IncidentsViewController : AppControllerBase
    {
        /// <summary>
        /// Built in InitializeAppControllerCore and null until then, so AssignIncident and
        /// ActivateCore throw NullReferenceException if they run earlier.
        /// </summary>
        private List<IQPulsePluginController> mPluginControllers;

        private IncidentClassificationViewController mClassificationController;
        private IncidentRiskAssessmentViewController mRiskAssessmentController;
        private IncidentPropertiesViewController mPropertiesController;
        /// <summary>
        /// Kept in workflow order: position i here matches position i in mWorkflow and the stage
        /// view at position i in mView, while each controller's StageIndex records where its stage
        /// sits in mIncident.Stages.
        /// </summary>
        private Collection<IncidentStageViewController> mStageControllers;

        private IList mReportTypeLookupItemList;
        private IList mAviationIncidentStatusLookupItemList;
        private IList mPersonLookupItemList;
        private IList mDepartmentLookupItemList;
        private IList mPriorityLookupList;

        private IncidentsView mView;

        private OccurrenceIncident mIncident;

        /// <summary>
        /// A sorted view over mIncident.StageWorkflows that is rebuilt on every ReloadStages; both
        /// index-mapping helpers read it, so it must be current before they are called.
        /// </summary>
        private SortedBindingList<OccurrenceIncidentStageWorkflow> mWorkflow;
        private const string WorkflowSortProperty = "WorkflowSortOrder";

        public void Refresh()
        {
            mPropertiesController.Refresh();
            mView.Refresh();
        }

        /// <summary>
        /// Only the view and its back-reference are created here; child and plugin controllers wait
        /// for InitializeAppControllerCore.
        /// </summary>
        public IncidentsViewController()
            : base()
        {
            mView = new IncidentsView();
            mView.Controller = this;
            mStageControllers = new Collection<IncidentStageViewController>();
        }

        public IList ReportTypeLookupItemList
        {
            get
            {
                return mReportTypeLookupItemList;
            }
        }

        public IList PriorityLookupList {
            get {
                return mPriorityLookupList;
            }
        }

        public IList AviationIncidentStatusLookupItemList
        {
            get
            {
                return mAviationIncidentStatusLookupItemList;
            }
        }

        public IList PersonLookupItemList
        {
            get
            {
                return mPersonLookupItemList;
            }
        }

        public IList DepartmentLookupItemList
        {
            get
            {
                return mDepartmentLookupItemList;
            }
        }

        public override AppViewBase View
        {
            get { return mView; }
        }

        public OccurrenceIncident Incident {
            get {
                return mIncident;
            }

            // Assigning null, as deactivation does, clears the children and plugins but leaves the
            // existing stage controllers in place.
            set {
                mIncident = value;
                //bind the incident to each of the child controllers.
                AssignIncident(mIncident);
            }
        }

        /// <summary>
        /// The children are updated before the view, and stages are reloaded last so that new stage
        /// controllers can use the already-updated risk-assessment and classification controllers.
        /// </summary>
        private void AssignIncident(OccurrenceIncident incident) {
            mRiskAssessmentController.Incident = incident;
            mPropertiesController.Incident = incident;
            mClassificationController.Incident = incident;
            mView.Incident = incident;

            // Only plugins that are IncidentPluginController receive the incident; other plugin
            // types are left untouched.
            mPluginControllers.ForEach(controller => {
                //if the plugin controller is an incident plugin controller then we should update it.
                if (controller is IncidentPluginController) {
                    ((IncidentPluginController)controller).Incident = incident;
                }
            });
            // ReloadStages reads mIncident.StageWorkflows, so it is skipped for null.
            if (incident != null)
                ReloadStages();
        }

        public override void InitializeAppControllerCore()
        {
            // When the PluginFolder app setting is missing or empty, plugins are searched for in
            // "Plugins".
            var pluginFolder = ConfigurationManager.AppSettings["PluginFolder"];
            var pluginBuilder = new IncidentPluginBuilder(new QPulsePluginFinder(!String.IsNullOrEmpty(pluginFolder) ? pluginFolder : "Plugins"), mView);
            mPluginControllers = pluginBuilder.BuildPlugins();

            // Adding the children to AppControllers lets the initialise, activate and commit loops
            // below reach them; stage controllers are not added and are handled separately.
            AppControllers.Add(mClassificationController = new IncidentClassificationViewController());
            AppControllers.Add(mRiskAssessmentController = new IncidentRiskAssessmentViewController());
            AppControllers.Add(mPropertiesController = new IncidentPropertiesViewController());

            mView.AddClassificationView(mClassificationController.View);
            mView.AddRiskAssessmentView(mRiskAssessmentController.View);
            mView.AddPropertiesView(mPropertiesController.View);
            // Also copied in OnParentFormSet, so the properties controller gets the form whether
            // it is set before or after initialisation.
            mPropertiesController.ParentForm = ParentForm;

            foreach (var controller in AppControllers) {
                controller.InitializeAppController();
            }
            // Only plugins deriving from AppControllerBase are initialised. The first failure is
            // wrapped in PluginInitialisationException and stops the remaining plugins from
            // initialising.
            mPluginControllers.ForEach(controller => {
                try {
                    if (controller is AppControllerBase)
                        ((AppControllerBase)controller).InitializeAppController();
                } catch (Exception ex) {
                    throw new PluginInitialisationException(Strings.SPluginInitialisationError, ex);
                }
            });
            // This subscription is removed on deactivation and restored on activation.
            mRiskAssessmentController.MetricChanged += mRiskAssessmentController_MetricChanged;
        }

        public override void OnParentFormSet()
        {
            mPropertiesController.ParentForm = ParentForm;
            base.OnParentFormSet();
        }

        /// <summary>
        /// The view, the children and the plugins are activated or deactivated first, and the base
        /// call comes last.
        /// </summary>
        public override void ActivateCore(bool makeActive)
        {
            View.Activate(makeActive);
            foreach (var controller in AppControllers) {
                controller.Activate(makeActive);
            }
            mPluginControllers.ForEach(controller => {
                if (controller is AppControllerBase)
                    ((AppControllerBase)controller).Activate(makeActive);
            });

            if (makeActive) {
                // Removing before adding keeps one subscription when activation repeats. The same
                // pattern is used for each stage controller below.
                mRiskAssessmentController.MetricChanged -= mRiskAssessmentController_MetricChanged;
                mRiskAssessmentController.MetricChanged += mRiskAssessmentController_MetricChanged;
                foreach (IncidentStageViewController stageController in mStageControllers) {
                    stageController.StageSaveRequired -= StageController_StageSaveRequired;
                    stageController.StageSaveRequired += StageController_StageSaveRequired;
                    stageController.Activate(true);
                }
                BeginFetchLookupLists();
            } else {
                foreach (IncidentStageViewController stageController in mStageControllers) {
                    stageController.StageSaveRequired -= StageController_StageSaveRequired;
                    stageController.Activate(false);
                }
                // Clearing the incident on deactivation also clears it from every child and
                // incident plugin through AssignIncident.
                Incident = null;
                mRiskAssessmentController.MetricChanged -= mRiskAssessmentController_MetricChanged;
            }

            base.ActivateCore(makeActive);
        }

        /// <summary>
        /// With 3 outstanding assessments the label shows "(3)" and the tooltip uses the formatted
        /// metric text; with 0, both are set to empty strings.
        /// </summary>
        private void mRiskAssessmentController_MetricChanged(object sender, EventArgs e) {
            int outstanding = mRiskAssessmentController.OutstandingRiskAssessmentsCount;
            mView.RiskAssessmentMetricLabel.Text = outstanding > 0 ? String.Format("({0})", outstanding) : "";
            mView.ViewToolTip.SetToolTip(mView.RiskAssessmentMetricLabel, outstanding > 0 ? String.Format(Strings.SRiskAssessmentMetricTooltip, outstanding) : "");
        }

        /// <summary>
        /// Commits the values, to the underlying *AppControllerBase* items, and all those that are a part of mAppControllers
        /// </summary>
        public override void CommitValues()
        {
            // Child controllers commit before the error provider is cleared; stage controllers are
            // not committed here.
            foreach (var controller in AppControllers) {
                controller.CommitValues();
            }
            mView.ErrorProvider.Clear();
            base.CommitValues();
        }

        /// <summary>
        /// Example: with 5 stage controllers and 3 workflow items, the last two are removed and
        /// positions 0 to 2 are updated. With 2 controllers and 4 items, i=0 and i=1 insert new
        /// controllers at the front, which raises the count to 4, and i=2 and i=3 update the two
        /// shifted originals with the stages for those positions.
        /// </summary>
        internal void ReloadStages()
        {
            mWorkflow = new SortedBindingList<OccurrenceIncidentStageWorkflow>(mIncident.StageWorkflows);
            mWorkflow.ApplySort(WorkflowSortProperty, ListSortDirection.Ascending);
            //remove stage controllers that are no-longer present in the business objects
            while (mStageControllers.Count > mWorkflow.Count) {
                RemoveStageByWorkflowIndex(mStageControllers.Count - 1);
            }

            //update the remaining controllers and add missing controllers
            for (int i = 0; i < mWorkflow.Count; i++) {
                if (mStageControllers.Count < mWorkflow.Count) {
                    AddStageByWorkflowIndex(i);
                } else {
                    UpdateStage(i);
                }
            }
        }

        /// <summary>
        /// Adds a Stage at the given index, this corresponds to the index in the incident's *Stages* collection.
        /// </summary>
        /// <param name="index">The index in the incidents *Stages* collection</param>
        internal void AddStage(int index)
        {
            // The stage position is mapped to its workflow position so that the controller and its
            // view are inserted where the sorted workflow places that stage.
            int workflowIndex = GetWorkflowIndexFromStageIndex(index);
            var newStageController = AddStageController(workflowIndex, mIncident.Stages[index]);
            newStageController.StageIndex = index;
        }

        private void AddStageByWorkflowIndex(int workflowIndex)
        {
            int stageIndex = GetStageIndexFromWorkflowIndex(workflowIndex);
            var newStageController = AddStageController(workflowIndex, mIncident.Stages[stageIndex]);
            newStageController.StageIndex = stageIndex;
        }

        /// <summary>
        /// The steps run in this order: insert, initialise, add the view at the same index,
        /// activate, then bind the stage and subscribe. The index must be within 0 to
        /// mStageControllers.Count, or Insert throws.
        /// </summary>
        private IncidentStageViewController AddStageController(int insertIndex, OccurrenceIncidentStage stage)
        {
            var newStageController = new IncidentStageViewController(mRiskAssessmentController, mClassificationController);
            mStageControllers.Insert(insertIndex, newStageController);
            newStageController.InitializeAppController();
            mView.AddStageView(insertIndex, (IncidentStageView)newStageController.View);
            newStageController.Activate(true);
            newStageController.Stage = stage;
            newStageController.StageSaveRequired += StageController_StageSaveRequired;
            newStageController.PrintNonConformance += new PrintNonConformanceHandler(stageController_PrintNonConformance);
            return newStageController;
        }

        /// <summary>
        /// Removes a stage by stage index, removes the corresponding stage controller.
        /// </summary>
        /// <param name="stageIndex">The index of the stage to be removed.</param>
        internal void RemoveStage(int stageIndex)
        {
            // stageIndex must match some controller's StageIndex; otherwise this stays -1 and the
            // indexer in RemoveStageByWorkflowIndex throws ArgumentOutOfRangeException.
            int workflowIndex = -1;
            //remove the selected stage controller and update the stage indexes of all greater stage controllers in the collection
            for (int i = 0; i < mStageControllers.Count; i++) {
                var controller = mStageControllers[i];
                if (controller.StageIndex == stageIndex) {
                    workflowIndex = i;
                } else if (controller.StageIndex > stageIndex) {
                    // Example: with StageIndex values 0, 1 and 2, removing 1 selects the middle
                    // controller and renumbers the last one to 1, matching the shifted Stages
                    // collection.
                    controller.StageIndex--;
                }
            }
            RemoveStageByWorkflowIndex(workflowIndex);
        }

        /// <summary>
        /// The controller and its view are removed at the same index, so the two lists stay
        /// aligned, and the view is disposed after it leaves the screen.
        /// </summary>
        private void RemoveStageByWorkflowIndex(int workflowIndex)
        {
            var controller = mStageControllers[workflowIndex];
            controller.Activate(false);
            controller.StageSaveRequired -= StageController_StageSaveRequired;
            controller.PrintNonConformance -= new PrintNonConformanceHandler(stageController_PrintNonConformance);
            mStageControllers.RemoveAt(workflowIndex);
            mView.RemoveStageView(workflowIndex);
            controller.View.Dispose();
        }

        /// <summary>
        /// Rebinds an existing controller to whichever stage the sorted workflow now puts at this
        /// position, and refreshes its StageIndex.
        /// </summary>
        private void UpdateStage(int workflowIndex)
        {
            var controller = mStageControllers[workflowIndex];
            if (controller != null) {
                var stageIndex = GetStageIndexFromWorkflowIndex(workflowIndex);
                controller.Stage = mIncident.Stages[stageIndex];
                controller.StageIndex = stageIndex;
            }
        }

        /// <summary>
        /// Gets an index of a stage in the incidents *Stages* collection, from a workflow index.
        /// </summary>
        /// <param name="workflowIndex">An index referring to a stage in the incident's workflow</param>
        /// <returns>The index in the *Stages* collection, of a stage referred to by workflow items.</returns>
        /// <remarks>If the stage is not available, because a workflow item is present, but a stage item does not exist, 
        /// the last item's index will be returned.</remarks>
        private int GetStageIndexFromWorkflowIndex(int workflowIndex)
        {
            // Falls back to the last stage when the workflow item is null or its stage is not
            // found; an empty Stages collection gives -1.
            OccurrenceIncidentStageWorkflow workflowItem = mWorkflow[workflowIndex];
            if (workflowItem != null) {
                var stage = mIncident.Stages.ItemByID(workflowItem.StageID);
                if (stage != null) {
                    return mIncident.Stages.IndexOf(stage);
                }
            }
            return mIncident.Stages.Count - 1;
        }

        /// <summary>
        /// Gets the index of a workflow item, from it's stage's ID
        /// </summary>
        /// <param name="stageIndex">An index of an item in the incidents *Stages* collection.</param>
        /// <returns>An index of a corresponding workflow item for the given stage</returns>
        /// <remarks>If a corresponding workflow item can't be found, the last workflow item's index will be returned</remarks>
        private int GetWorkflowIndexFromStageIndex(int stageIndex)
        {
            // The item is found in the unsorted StageWorkflows and then located in the sorted
            // mWorkflow. If no item is found, the last workflow position is returned.
            var workflowItem = mIncident.StageWorkflows.GetWorkflowItemByRelatedItemID(mIncident.Stages[stageIndex].ID);
            if (workflowItem != null) {
                return mWorkflow.IndexOf(workflowItem);
            }
            return mWorkflow.Count - 1;
        }

        private bool StageController_StageSaveRequired(object sender, StageSaveEventArgs e)
        {
            return OnStageSaveRequired(e);
        }

        public event StageSaveRequiredHandler StageSaveRequired;

        private bool OnStageSaveRequired(StageSaveEventArgs e)
        {
            // Returns false when nothing is subscribed; with several subscribers, the last
            // handler's return value is used, as for any multicast delegate.
            return (StageSaveRequired != null) && StageSaveRequired(this, e);
        }



        void stageController_PrintNonConformance(object sender, PrintNonConformanceEventArgs e)
        {
            OnPrintNonConformance(e);
        }

        public event PrintNonConformanceHandler PrintNonConformance;

        /// <summary>
        /// Re-raises a stage's request with this controller as sender.
        /// </summary>
        private void OnPrintNonConformance(PrintNonConformanceEventArgs e)
        {
            if (PrintNonConformance != null)
                PrintNonConformance(this, e);
        }
       

        /// <summary>
        /// Broken rules for the incident are shown on the incident panel, and then each stage
        /// controller shows its own.
        /// </summary>
        public override void ProcessBrokenRules()
        {
            BrokenRulesProcessor.ProcessBrokenRules(mView.IncidentPanel, mView.ErrorProvider, Incident);
            foreach (var stageController in mStageControllers) {
                stageController.ProcessBrokenRules();
            }
        }

        public void UpdateControls(IncidentControlSet controlSet)
        {
            foreach (var stageController in mStageControllers) {
                stageController.UpdateAllCommands();
            }
            mView.UpdateControls(controlSet);
            mPropertiesController.UpdateAllCommands();
        }

        /// <summary>
        /// Expands the first stage view whose stage ID equals context.RecordID. A null context or
        /// no match leaves the view unchanged.
        /// </summary>
        public void SetContext(IncidentDetailsContext context)
        {
            if (context != null) {
                foreach (var stageController in mStageControllers) {
                    if (stageController.Stage.ID == context.RecordID) {
                        mView.ExpandStageView(mStageControllers.IndexOf(stageController));
                        break;
                    }
                }
            }
        }

        internal void ExpandAllSections()
        {
            mView.ExpandAllSections();
        }

        internal void CollapseAllSections()
        {
            mView.CollapseAllSections();
        }
    }
}
