using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.UI;

using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Windows.Occurrences.Views;
namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    /// <summary>
    /// Enables and runs the action register commands against the list view's current selection.
    /// Open and complete work on a clone of the fetched incident and persist it through the save
    /// helper.
    /// </summary>
    public class ActionRegisterCommandHelper
    {

        private readonly IBusinessObjectSaveHelper mSaveHelper;
        private readonly IActionListView mActionRegisterListView;
        private readonly IAuthorisationManager mAuthorisationManager;
        private readonly IOccurrenceIncidentFetcher mIncidentFetcher;
        private readonly IIdentityUtils mIdentityUtils;

        public ActionRegisterCommandHelper(IActionListView actionRegisterView,
            IAuthorisationManager authorisationManager, IBusinessObjectSaveHelper saveHelper,
            IOccurrenceIncidentFetcher fetcher, IIdentityUtils identityUtils)
        {
            mSaveHelper = saveHelper;
            mActionRegisterListView = actionRegisterView;
            mAuthorisationManager = authorisationManager;
            mIncidentFetcher = fetcher;
            mIdentityUtils = identityUtils;
        }

        public void UpdateCommand(Command command)
        {
            // Untagged commands are left untouched. Any non-null tag must be an
            // IncidentStageRegisterCommandID, or the cast below throws.
            if (command.Tag == null)
            {
                return;
            }

            IncidentStageRegisterCommandID tag = (IncidentStageRegisterCommandID)command.Tag;
            switch (tag)
            {
                case IncidentStageRegisterCommandID.ActionRegisterOpenAction:
                    command.Enabled = CanOpenActions(mActionRegisterListView.Selection);
                    break;

                case IncidentStageRegisterCommandID.ActionRegisterCompleteAction:
                    command.Enabled = CanCompleteActions(mActionRegisterListView.Selection);
                    break;

                case IncidentStageRegisterCommandID.ActionRegisterOpenIncident:
                    command.Enabled = CanOpenIncidents(mActionRegisterListView.Selection);
                    break;
                // Commands with other tags keep their current Enabled state.
                default:
                    break;
            }
        }

        public void ExecuteCommand(Command command)
        {
            // A disabled command does nothing even if invoked, so the UpdateCommand rules also
            // guard execution.
            if (!command.Enabled)
            {
                return;
            }

            if (command.Tag == null)
            {
                return;
            }

            IncidentStageRegisterCommandID localTag = (IncidentStageRegisterCommandID)command.Tag;
            switch (localTag)
            {
                case IncidentStageRegisterCommandID.ActionRegisterOpenAction:
                    if (mActionRegisterListView.Selection.Count > 0)
                    {
                        // Only the first selected item is used. The enable rule requires exactly
                        // one selected ROIncidentActionInfo.
                        OpenAction(mActionRegisterListView.Selection[0] as ROIncidentActionInfo);
                    }

                    break;

                case IncidentStageRegisterCommandID.ActionRegisterCompleteAction:
                    if (mActionRegisterListView.Selection.Count > 0)
                    {
                        CompleteAction(mActionRegisterListView.Selection[0] as ROIncidentActionInfo);
                    }
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Any non-empty selection qualifies, with no type or permission check. The action commands
        /// instead need exactly one action.
        /// </summary>
        private bool CanOpenIncidents(BusinessObjectSelection selection)
        {
            if (selection.Count < 1)
            {
                return false;
            }

            return true;
        }

        private static bool CanOpenActions(BusinessObjectSelection selection)
        {
            if (selection.Count != 1)
            {
                return false;
            }

            ROIncidentActionInfo action = selection[0] as ROIncidentActionInfo;

            if (action == null)
            {
                return false;
            }

            return true;
        }

        private bool CanCompleteActions(BusinessObjectSelection selection)
        {
            if (selection.Count != 1)
            {
                return false;
            }

            ROIncidentActionInfo action = selection[0] as ROIncidentActionInfo;

            if (action == null)
            {
                return false;
            }

            // Both the action's own state and the user's right to complete it must allow
            // completion.
            return action.CanCompleteAction &&
                mAuthorisationManager.IsAllowed(SecurableCommandID.GeneralActionListCompleteActionCommand, action);
        }

        /// <summary>
        /// Edit the given action action. The user should only be allowed to call this method if
        /// they have permission to edit the action within the incident.  The call will open
        /// the containing incident, allows the user to edit the action (the UI handles this)
        /// and then save the incident, thereby saving the given action.
        /// </summary>
        /// <param name="action">The action to be edited</param>
        internal void OpenAction(ROIncidentActionInfo action)
        {
            // The info row carries only IDs. The whole incident is loaded because the action is
            // saved as part of it.
            OccurrenceIncident lIncident = mIncidentFetcher.FetchOccurrenceIncident(action.IncidentID);

            // Make a unique copy of the incident for the editor - this will be used for saving
            // and if the editor chooses Cancel then it will be discarded - much less error
            // prone than hoping the editor does the right thing with regard to Begin/Cancel Edit
            lIncident = (OccurrenceIncident)(lIncident.Clone());

            // Get the action from the incident with the same ID as the refernce conatined in the
            // given info object.
            OccurrenceIncidentAction lIncidentAction = GetActionFromIncident(action, lIncident);

            // If the stage or action is not in the fetched incident, the command ends silently and
            // nothing is saved.
            if (lIncidentAction == null)
            {
                return;
            }

            // Allow the user to edit it.  The user will have an opportunity to back out of the edit -
            // the result of the edit is tracked in a local variable
            lIncidentAction.BeginEdit();
            // BeginEdit must come before the dialog so that CancelEdit can restore the action.
            // Unlike CompleteAction, the incident is saved afterwards whichever way the dialog
            // closes.
            if (mActionRegisterListView.EditAction(lIncidentAction))
            {
                // The user edit and saved their edit - apply it.  The incident will be saved and the
                // incident edit will be applied.
                lIncidentAction.ApplyEdit();
            }
            else
            {
                // The user cancelled the edit, cancel the action edit, the incident will now be discarded.
                lIncidentAction.CancelEdit();
            }

            // Save the new incident (or the one with cancelled action edit).
            mSaveHelper.SaveBusinessObject(lIncident);
        }

        /// <summary>
        /// Relocate the action within the incident.  This method finds the stage named by the info
        /// object within the incident and returns the OccurrenceIncidentAction with the same identity.
        /// </summary>
        /// <param name="action">The info object from which to draw the stage id</param>
        /// <param name="incident">The incident in which to search for the action</param>
        /// <returns>The action, or null if it cannot be found</returns>
        private OccurrenceIncidentAction GetActionFromIncident(
            ROIncidentActionInfo action, OccurrenceIncident incident)
        {
            if (incident == null)
            {
                return null;
            }

            // Actions are held per stage, so the stage must be found before the action.
            OccurrenceIncidentStage lStage = incident.Stages.ItemByID(action.StageID);
            if (lStage == null)
            {
                // The stage cant be found so should never be in the find action screen.
                return null;
            }

            // Matches by the action's ID within that stage only.
            OccurrenceIncidentAction lIncidentAction = lStage.Actions.ItemByID(action.ID);

            if (lIncidentAction == null)
            {
                return null;
            }

            return lIncidentAction;
        }

        /// <summary>
        /// Complete the given action. The user should only be allowed to call this method if
        /// they have permission to complete the action within the incident.  The call will open
        /// the containing incident, allows the user to complete the action (the UI handles this)
        /// and then save the incident, thereby saving the given action.
        /// </summary>
        /// <param name="action">The action to be completed</param>
        private void CompleteAction(ROIncidentActionInfo action)
        {
            // Loads the whole incident, as in OpenAction, because the action is saved as part of
            // it.
            OccurrenceIncident lIncident = mIncidentFetcher.FetchOccurrenceIncident(action.IncidentID);

            // Make a unique copy of the incident for the editor to use - this will be used for saving
            // and if the editor chooses Cancel then it will be discarded - much less error
            // prone than hoping the editor does the right thing with regard to Begin/Cancel Edit
            lIncident = (OccurrenceIncident)(lIncident.Clone());

            // Get the action from the incident with the same ID as the refernce conatined in the
            // given info object.
            OccurrenceIncidentAction lIncidentAction = GetActionFromIncident(action, lIncident);
            // If the stage or action is not in the fetched incident, the command ends silently
            // with nothing saved.
            if (lIncidentAction == null)
            {
                return;
            }

            // Editing begins before the dialog. Completion may delete the action, and ApplyEdit
            // still runs before the save. On cancel, nothing is saved.
            lIncidentAction.BeginEdit();

            // Allow the user to complete the action, which may include deleting it depending upon
            // which completion method the user chooses.
            if (mActionRegisterListView.CompleteAction(lIncidentAction))
            {
                // The user completed the action, (this may be because they may
                // performed an edit or deletion within the UI call), commit any edits, save the
                // incident and then apply the incident edit
                lIncidentAction.ApplyEdit();

                // The incident will be saved and the incident edit will be applied.
                mSaveHelper.SaveBusinessObject(lIncident);
            }
            else
            {
                // The user cancelled completing the action, cancel the action edit,
                // the incident will now be discarded.
                lIncidentAction.CancelEdit();
            }
        }
    }
}
