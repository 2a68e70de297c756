/*
 * Controls the risk assessments view for one incident. It owns a view that is built on first use,
 * helpers for risk-assessment and finding commands, and the current incident. Setting Incident
 * moves the ListChanged subscription from the old risk-assessment list to the new one and raises
 * MetricChanged. The same event also fires on every list change and after every executed command,
 * so listeners can reread OutstandingRiskAssessmentsCount. UpdateCommand decides which commands
 * are enabled. ExecuteCommand runs them while the view's bindings are suspended. EditFinding finds
 * the finding a risk assessment is linked to and passes it to the findings helper.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class IncidentRiskAssessmentViewController : AppControllerBase
    {
        #region fields
		IncidentRiskAssessmentsView mView;
		RiskAssessmentsCommandHelper mRiskAssessmentHelper;
		FindingsCommandHelper mFindingsHelper;
		OccurrenceIncident mIncident;
        #endregion

        #region construction

        public IncidentRiskAssessmentViewController()
        {
            mRiskAssessmentHelper = new RiskAssessmentsCommandHelper();
            mFindingsHelper = new FindingsCommandHelper();
        }

        /// <summary>
        /// Lets the caller supply a shared findings helper. The risk-assessment helper is still
        /// created here.
        /// </summary>
        public IncidentRiskAssessmentViewController(FindingsCommandHelper helper)
        {
            mRiskAssessmentHelper = new RiskAssessmentsCommandHelper();
            mFindingsHelper = helper;
        }

        #endregion

        #region properties
        public override AppViewBase View
		{
			get
			{
				if (mView == null)
				{
					mView = new IncidentRiskAssessmentsView();

                    mView.Controller = this;
				}
				return mView;
			}
		}
        #endregion

        #region methods

		/// <summary>
		/// View is read before Incident is cleared, so the view exists when the setter writes to
		/// it. Deactivating clears Incident, which unsubscribes from the old list and raises
		/// MetricChanged; OutstandingRiskAssessmentsCount then returns 0.
		/// </summary>
		public override void Activate(bool makeActive)
		{
			View.Activate(makeActive);

			if (!makeActive)
				Incident = null;

			base.ActivateCore(makeActive);
		}

		internal OccurrenceIncident Incident
        {
            get { return mIncident; }
            set
            {
            	// Unsubscribes from the previous incident's list first, so a replaced incident no
            	// longer raises MetricChanged.
            	if (mIncident != null)
                    mIncident.RiskAssessments.ListChanged -= RiskAssessments_ListChanged;

            	mIncident = value;

                // mView must already exist here; the setter does not create it.
                mView.Incident = value;

            	if (mIncident != null)
                    mView.Incident.RiskAssessments.ListChanged += RiskAssessments_ListChanged;

                OnMetricChanged();
            }
        }

        void RiskAssessments_ListChanged(object sender, ListChangedEventArgs e)
        {
            OnMetricChanged();
        }

		public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
		{
			// Bindings stay suspended while the helpers change data, and the finally block resumes
			// them even if a helper throws.
			mView.SuspendBindings();
			try
			{
                // Filters the selection through the command's logic, so the helpers receive only
                // objects that command accepts.
                BusinessObjectSelection validSelection =
                    BusinessObjectSelection.CollectValidSelection(selection, CommandLogicStore.Instance.GetCommandLogic(command.ID));

				switch (command.ID)
				{
					case CommandLogicID.AddRiskAssessment:
						mRiskAssessmentHelper.AddRiskAssessment(mView, validSelection);
						break;
					case CommandLogicID.EditRiskAssessment:
						mRiskAssessmentHelper.EditRiskAssessment(mView, validSelection);
						break;
					case CommandLogicID.DeleteRiskAssessment:
						mRiskAssessmentHelper.DeleteRiskAssessments(mView, validSelection);
						break;
					case CommandLogicID.EditFinding:
                        // Uses the raw selection rather than validSelection and casts its first
                        // item to a risk assessment. UpdateCommand enables this command only when
                        // exactly one valid item is selected.
                        EditFinding((OccurrenceIncidentRiskAssessment)selection[0]);
						break;
				}
				// Raised after every command ID, including IDs the switch does not handle.
				OnMetricChanged();
			} finally
			{
				mView.ResumeBindings();
			}
		}

		public override void UpdateCommand(Command command, BusinessObjectSelection selection)
		{
			// With no incident, no Enabled value is changed, so each command keeps its previous
			// state.
			if (mIncident ==null)
				return;

			switch(command.ID)
			{
				case CommandLogicID.AddRiskAssessment:
				case CommandLogicID.DeleteRiskAssessment:
					// Add and delete are disabled on a closed incident. Otherwise they need at
					// least one valid selected object.
					if (Incident.Closed)
					{
						command.Enabled = false;
						break;
					}
                    command.Enabled =
                        BusinessObjectSelection.CollectValidSelection(selection,
                            CommandLogicStore.Instance.GetCommandLogic(command.ID),
                            true).Count > 0;
					break;
                case CommandLogicID.EditRiskAssessment:
                    // Editing needs exactly one valid object. For example, two selected risk
                    // assessments give a count of 2, which disables the command.
                    command.Enabled =
                        BusinessObjectSelection.CollectValidSelection(selection,
                            CommandLogicStore.Instance.GetCommandLogic(command.ID),
                            true).Count == 1;
					break;
                case CommandLogicID.EditFinding:
                    command.Enabled =
                        BusinessObjectSelection.CollectValidSelection(selection,
                            CommandLogicStore.Instance.GetCommandLogic(command.ID),
                            true).Count == 1;
					break;
			}
		}

		/// <summary>
		/// The risk assessment from the finding command
		/// </summary>
		/// <param name="finding"></param>
		/// <param name="save"></param>
		public void AddRiskAssessment(OccurrenceIncidentFinding finding, bool save)
		{
            // When no incident is loaded, it is taken from the parent incident of the finding's
            // stage. Only the view's incident is set, so mIncident and the ListChanged
            // subscription stay unchanged.
            if (mView.Incident == null)
                mView.Incident = finding.GetParentStage().GetParentIncident();
			mRiskAssessmentHelper.AddRiskAssessment(mView, mView.IncidentSelection, finding, save);
		}

		internal event EventHandler MetricChanged;

		private void OnMetricChanged()
		{
			if (MetricChanged != null)
				MetricChanged(this, EventArgs.Empty);
		}

		internal int OutstandingRiskAssessmentsCount
		{
			get
			{
                // Returns 0 when there is no incident or no risk-assessment list.
                if (mIncident != null && mIncident.RiskAssessments != null)
                    return mIncident.RiskAssessments.OutstandingCount;
                return 0;
			}
		}

        private void EditFinding(OccurrenceIncidentRiskAssessment riskAssessment)
        {
            int stageIndex;
            int findingIndex;

            // A FindingID of -1 means the assessment is linked to a non-conformance, so its NCID
            // is searched among non-conformance findings instead.
            if (riskAssessment.FindingID != -1)
                GetFindingIndex(riskAssessment.FindingID, out stageIndex, out findingIndex, FindingType.Observation);
            else
                GetFindingIndex(riskAssessment.NCID, out stageIndex, out findingIndex, FindingType.NonConformance);

            // Fetch the actual finding
            OccurrenceIncidentFinding linkedFinding = mIncident.Stages[stageIndex].Findings[findingIndex];

            // Check to see what type of finding we are dealing with.
            if (linkedFinding.FindingType == FindingType.Observation)
            {
                mFindingsHelper.EditObservationFinding(mView, (OccurrenceIncidentObservationFinding)linkedFinding);
                return;
            }
            
            // Any finding that is not an observation is treated as a non-conformance and edited
            // through its NonConformanceID.
            var nonConformance = linkedFinding as OccurrenceIncidentNonConformance;
            mFindingsHelper.EditNCFinding(nonConformance.NonConformanceID);
        }


        private void GetFindingIndex(int findingID,
				out int stageIndex,
				out int findingIndex,
                FindingType findingType)
        {
			// Both results start at -1 and stay -1 when the incident has no stages.
			int theStageIndex = -1;
			int theFindingIndex = -1;

			for (int i = 0; i < mIncident.Stages.Count; i++)
			{
				// FindingIndexByID reports the stage index through its out parameter. The loop
				// stops at the first call that returns an index above -1.
				theFindingIndex = mIncident.Stages.FindingIndexByID(findingID, findingType, out theStageIndex);
				if (theFindingIndex > -1)
					break;
			}

			stageIndex = theStageIndex;
            findingIndex = theFindingIndex;
        }

		public void UpdateAllCommands()
		{
			mView.CommandManager.UpdateAllCommands();
		}

        #endregion
	}
}
