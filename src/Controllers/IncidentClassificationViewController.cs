/*
 * Controls an incident's classification panel. On activation it fills a bar list menu with
 * classification list types, and it handles the add, delete and edit-finding commands. Adding
 * turns the chosen menu item into a list type ID and passes the view's keyword text to a
 * classification command helper. Editing finds the referenced finding across the incident's stages
 * and opens it through a findings command helper. The Incident property mirrors the incident to
 * the view and refreshes every command on each change.
 */
using OblaVo.Bacchus.Core.Components;
using system = System;
using controller = OblaVo.Bacchus.Common.Windows.Core;
using occurrences = OblaVo.Bacchus.BusinessObjects.Occurrences;
using view = OblaVo.Bacchus.Windows.Occurrences.Views;
using helpers = OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using ui = OblaVo.Bacchus.Common.UI;
using command_logic = OblaVo.Bacchus.CommandsCore;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class IncidentClassificationViewController : controller.AppControllerBase
    {

        #region Fields

        private view.IncidentClassificationView mView;
        private helpers.IncidentClassificationCommandHelper mHelper;
        private ui.DevX.BarListItemAdapter mListTypesAdapter;

        private helpers.FindingsCommandHelper mFindingsHelper;
        #endregion

        #region Constructors

        /// <summary>
        /// This constructor makes its own findings helper, while the other one uses the helper the
        /// caller passes in.
        /// </summary>
        public IncidentClassificationViewController() : base()
        {
          mHelper = new helpers.IncidentClassificationCommandHelper();
          mFindingsHelper = new helpers.FindingsCommandHelper();
        }

        public IncidentClassificationViewController(helpers.FindingsCommandHelper findingsCommandHelper)
            : base()
        {
            mHelper = new helpers.IncidentClassificationCommandHelper();
            mFindingsHelper = findingsCommandHelper;
        }

        #endregion 

        #region AppControllerBase Members

        public override controller.AppViewBase View
        {
            get
            {
                if (mView == null)
                {
                    mView = new view.IncidentClassificationView();
                    mView.Controller = this;
                }
                return mView;
            }
        }

        /// <summary>
        /// Activating rebuilds the list adapter each time. Deactivating clears the incident and
        /// detaches the adapter's data source.
        /// </summary>
        public override void ActivateCore(bool makeActive)
        {
            View.Activate(makeActive);
            if (!makeActive)
            {
                this.Incident = null;
                mListTypesAdapter.DataSource = null;
            }
            else
            {
                InitialiseListAdapter();
            }
            base.ActivateCore(makeActive);
        }

        private void InitialiseListAdapter()
        {
            // A fresh adapter is bound to the view's classification lists bar item. It shows each
            // list type's Name, uses its ID as the value, hides numbering and keeps the menu even
            // when empty.
            mListTypesAdapter = new OblaVo.Bacchus.Common.UI.DevX.BarListItemAdapter(
                                null, mView.ClassificationListsItem);

            mListTypesAdapter.HideMenuIfEmpty = false;
            mListTypesAdapter.DisplayMember = "Name";
            mListTypesAdapter.ValueMember = "ID";
            mListTypesAdapter.ShowNumbers = false;
            // The explicit cast throws if the cache holds a list of another type under this key.
            mListTypesAdapter.DataSource = (BusinessObjects.Occurrences.Classification.ClassificationListTypeLookupList)
                LookupListCache.Instance.GetList(Constants.ClassificationListTypesLookupListKey);
        }

        internal occurrences.OccurrenceIncident Incident
        {
            get
            {
                return mIncident;
            }
            // Every change refreshes the commands, because whether add and delete are enabled
            // depends on the incident being set and open.
            set
            {
                mIncident = value;
                mView.Incident = value;
                UpdateAllCommands();
            }
        }

        public override void ExecuteCommand(command_logic.Command command, OblaVo.Bacchus.Common.UI.BusinessObjectSelection selection)
        {
            mView.SuspendBindings();
            try
            {
                switch (command.ID)
                {
                    case command_logic.CommandLogicID.COL_AddClassification:
                        AddClassifications(command.Tag);
                        break;

                    case command_logic.CommandLogicID.COL_DeleteClassification:
                        mHelper.DeleteClassifications(mView, ui.BusinessObjectSelection.CollectValidSelection(
                            selection, command_logic.CommandLogicStore.Instance.GetCommandLogic(command.ID)));
                        break;

                    case command_logic.CommandLogicID.COL_EditFinding:
                        // Uses the first selected item; UpdateCommand enables this command only
                        // when exactly one valid item is selected.
                        EditFinding((occurrences.OccurrenceIncidentClassification) selection[0]);
                        break;

                }
            }
            finally
            {
                mView.ResumeBindings();
            }
        }

        /// <summary>
        /// Add needs an open incident and the add-classification permission, and delete needs an
        /// open incident and at least one valid item. Edit-finding needs exactly one valid item.
        /// For example, a closed incident disables add and delete whatever is selected.
        /// </summary>
        public override void UpdateCommand(command_logic.Command command, OblaVo.Bacchus.Common.UI.BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case command_logic.CommandLogicID.COL_AddClassification:
                    command.Enabled = (Incident != null) && !Incident.Closed 
                        && Bacchus.Common.Security.AuthorisationManager.Instance.IsAllowed(
                            Bacchus.Security.Common.SecurableCommandID.CI_AddIncidentClassification, Incident);
                    break;

                case command_logic.CommandLogicID.COL_DeleteClassification:
                    command.Enabled = (Incident != null) && !Incident.Closed &&
                        (ui.BusinessObjectSelection.CollectValidSelection(
                        selection, command_logic.CommandLogicStore.Instance.GetCommandLogic(command.ID)).Count > 0);
                    break;

                case command_logic.CommandLogicID.COL_EditFinding:
                    command.Enabled = (ui.BusinessObjectSelection.
                        CollectValidSelection(selection, command_logic.CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count == 1);
                    break;
            }
         
        }

        private void AddClassifications(object commandTag)
        {
            // -1 means no list type and is used when the command has no tag. Otherwise the tag is
            // the clicked BarListItem, and the adapter maps its ItemIndex to an ID: the third
            // entry gives index 2 and the third list type's ID.
            int listTypeID = -1;
            if (commandTag != null)
            {
                listTypeID = (int)mListTypesAdapter.ValueOfIndex(((DevExpress.XtraBars.BarListItem)commandTag).ItemIndex);
            }
            AddClassifications(mView.KeywordText, listTypeID, null);
        }

        /// <summary>
        /// Adds classifications, optionally tied to a finding. If the view has no incident, it is
        /// taken from the finding's stage and parent, so the finding must then be non-null. Only
        /// the view's incident is set here, not the Incident property.
        /// </summary>
        public void AddClassifications(string keywordText, int listTypeID, occurrences.OccurrenceIncidentFinding finding)
        {
            if (mView.Incident == null)
            {
                mView.Incident = finding.GetParentStage().GetParentIncident();
            }
            
            mHelper.AddClassifications(mView, mView.IncidentSelection, keywordText, listTypeID, finding);
        }

   
        /// <summary>
        /// When FindingID is -1, the classification refers to a non-conformance through NCID.
        /// Otherwise it refers to an observation through FindingID, and the search type follows the
        /// same choice.
        /// </summary>
        private void EditFinding(occurrences.OccurrenceIncidentClassification classification)
        {
            int stageIndex;
            int findingIndex;

            if (classification.FindingID != -1)
            {
                GetFindingIndex(classification.FindingID, out stageIndex, out findingIndex, occurrences.FindingType.fdtObservation);
            }
            else
            {
                GetFindingIndex(classification.NCID, out stageIndex, out findingIndex, occurrences.FindingType.fdtNonConformance);
            }

            // Precondition: the referenced finding must exist in one of the incident's stages,
            // because the indexes are used unchecked.
            occurrences.OccurrenceIncidentFinding finding = mIncident.Stages[stageIndex].Findings[findingIndex];

            // An observation opens in the observation editor on this view. Any other finding is
            // treated as a non-conformance and edited by its NonConformanceID.
            if (finding.FindingType == occurrences.FindingType.fdtObservation)
            {
                mFindingsHelper.EditObservationFinding(mView, (occurrences.OccurrenceIncidentObservationFinding)finding);
            }
            else
            {
                occurrences.OccurrenceIncidentNonConformance nonConformance =
                        finding as occurrences.OccurrenceIncidentNonConformance;

                mFindingsHelper.EditNCFinding(nonConformance.NonConformanceID);
            }
        }

        /// <summary>
        /// FindingIndexByID searches the stage collection and returns the stage index through its
        /// out parameter. The finding index stays -1 when nothing matches, and both indexes are -1
        /// when there are no stages.
        /// </summary>
        private void GetFindingIndex(int findingID, out int stageIndex, out int findingIndex, occurrences.FindingType findingType)
        {
            int tmpstageIndex = -1;
            int tmpFindingIndex = -1;

            for (int tmpIndex = 0; tmpIndex < mIncident.Stages.Count; tmpIndex ++)
            {
                tmpFindingIndex = mIncident.Stages.FindingIndexByID(findingID, findingType, out tmpstageIndex);
                if (tmpFindingIndex > -1)
                {
                    break;
                }
            }

            stageIndex = tmpstageIndex;
            findingIndex = tmpFindingIndex;
        }

        /// <summary>
        /// Refreshes every command on the view's command manager. The Incident setter calls this on
        /// each change.
        /// </summary>
        public void UpdateAllCommands()
        {
            mView.CommandManager.UpdateAllCommands();
        }

        #endregion 

        /// <summary>
        /// Backing field for Incident, which the finding lookups also read directly.
        /// </summary>
        occurrences.OccurrenceIncident mIncident;
    }
}
