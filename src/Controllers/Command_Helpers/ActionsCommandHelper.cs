/*
 * Runs the add, edit, delete and close commands for actions that hang off the stages of an
 * occurrence incident, using AddEditActionDialog for editing and a confirmation prompt for
 * deletion. Each command with a save flag works in one of two ways: when save is false it changes
 * the selected objects in place and persists nothing, and when save is true it works on a clone of
 * the parent incident, finds the matching stage and action in it by ID, and persists that clone
 * through SaveIncident. The private EditAction overload wraps every dialog in BeginEdit, then
 * ApplyEdit or CancelEdit. The state a command shares with EditAction lives in the mView and
 * mIncidentAction fields.
 */
using OblaVo.Bacchus.BusinessObjects.CoreCommon;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    public class ActionsCommandHelper
    {
        /// <summary>
        /// Holds the dialog from the most recent private EditAction call, so AddAction can read its
        /// DialogResult once that call has returned.
        /// </summary>
        AddEditActionDialog mView;
        /// <summary>
        /// Stays null when the parameterless constructor is used, and SaveIncident then calls Save
        /// on the incident itself.
        /// </summary>
        BusinessObjectSaveHelper mSaveHelper;
        /// <summary>
        /// The action the current command is working on; only the public EditAction resets it to
        /// null afterwards.
        /// </summary>
        OccurrenceIncidentAction mIncidentAction;

        public ActionsCommandHelper()
        {
        }

        public ActionsCommandHelper(BusinessObjectSaveHelper saveHelper)
        {
            mSaveHelper = saveHelper;
        }

        /// <summary>
        /// Passes save as false, so new actions go into the selected stages themselves and nothing
        /// is persisted.
        /// </summary>
        public void AddAction(IWin32Window parentWindow, BusinessObjectSelection selection)
        {
            AddAction(parentWindow, selection, false);
        }

        public void AddAction(IWin32Window parentWindow, BusinessObjectSelection selection, bool save)
        {
            // The parent incident comes from the first selected stage only, and every other
            // selected stage is then looked up by ID in that incident's clone.
            OccurrenceIncidentStage stage = selection[0] as OccurrenceIncidentStage;
            OccurrenceIncident incident = stage.GetParentIncident();
            if (incident == null)
            {
                return;
            }

            OccurrenceIncident incidentToUpdate = incident;
            if (save)
            {
                // With save true, the dialogs work on a copy, and only the copy is persisted at
                // the end.
                incidentToUpdate = incident.Clone();
            }

            OccurrenceIncidentStage stageToModify;
            foreach (OccurrenceIncidentStage selectedStage in selection)
            {
                stageToModify = selectedStage;
                if (save)
                {
                    // Maps the selected stage to the stage with the same ID inside the clone.
                    stageToModify = incidentToUpdate.Stages.ItemByID(selectedStage.ID);
                }
                // The new action is added to the stage before the dialog opens, and a dialog is
                // shown for each selected stage in turn; a cancelled dialog takes it out again.
                mIncidentAction = stageToModify.Actions.AddNewOccurrenceIncidentAction();
                EditAction(false, parentWindow, mIncidentAction);
                if (mView.DialogResult != DialogResult.OK)
                {
                    stageToModify.Actions.Remove(mIncidentAction);
                }
            }

            if (save)
            {
                // Runs once after all stages are done, even when every dialog was cancelled.
                SaveIncident(incidentToUpdate);
            }
        }

        public void EditAction(IWin32Window parentWindow, BusinessObjectSelection selection)
        {
            EditAction(parentWindow, selection, false);
        }
        
        public void EditAction(IWin32Window parentWindow, BusinessObjectSelection selection, bool save)
        {
            if (selection.Count == 0)
            {
                return;
            }

            OccurrenceIncidentAction action = selection[0] as OccurrenceIncidentAction;
            if (action == null)
            {
                return;
            }
            // The action's stage and that stage's incident are needed so the clone can be made and
            // searched by ID.
            OccurrenceIncidentStage stage = (selection[0] as OccurrenceIncidentAction).GetParentStage();
            if (stage == null)
            {
                return;
            }
            OccurrenceIncident parentIncident = stage.GetParentIncident();
            if (parentIncident == null)
            {
                return;
            }

            OccurrenceIncident incidentToUpdate = parentIncident;
            if (save)
            {
                incidentToUpdate = parentIncident.Clone();
            }

            OccurrenceIncidentStage stageToModify = stage;
            if (save)
            {
                stageToModify = incidentToUpdate.Stages.ItemByID(stage.ID);
            }

            if (save)
            {
                // Finds the clone's action with the same ID; if none matches, mIncidentAction is
                // null, no dialog opens, but the clone is still saved below.
                mIncidentAction = stageToModify.Actions.ItemByID(action.ID);
            }
            else
            {
                mIncidentAction = action;
            }

            if (mIncidentAction != null)
            {
                EditAction(false, parentWindow, mIncidentAction);
                mIncidentAction = null;    
            }

            if (save)
            {
                SaveIncident(incidentToUpdate);
            }
        }

        /// <summary>
        /// When completeAction is true, the closer and close date are stamped after BeginEdit, so
        /// they belong to the same edit that ApplyEdit or CancelEdit ends.
        /// </summary>
        void EditAction(bool completeAction, IWin32Window parentWindow, OccurrenceIncidentAction incidentAction)
        {
            incidentAction.BeginEdit();
            if (completeAction)
            {
                incidentAction.ClosedByPersonID = IdentityUtils.GetCurrentUserID();
                // The date is stored as text from DateTime.Now.ToString(), so its format follows
                // the current culture.
                incidentAction.ClosedDate = System.DateTime.Now.ToString();
            }
            bool saveChanges;
            using (mView = new AddEditActionDialog())
            {
                mView.BindAction(incidentAction);
                // The dialog is also told whether the action's parent stage is Closed.
                saveChanges = (mView.ShowDialog(parentWindow, completeAction, incidentAction.GetParentStage().Closed) == DialogResult.OK);
                // The bindings are removed before the edit is applied or cancelled, while the
                // dialog is still open.
                mView.ClearDataBindings();
                if (saveChanges)
                {
                    incidentAction.ApplyEdit();
                }
                else
                {
                    incidentAction.CancelEdit();
                }
            }
        }

        public void DeleteActions(IWin32Window parentWindow, BusinessObjectSelection selection)
        {
            DeleteActions(parentWindow, selection, false);
        }

        /// <summary>
        /// The stage and incident come from the first selected action, and every selected action is
        /// removed from that one stage.
        /// </summary>
        public void DeleteActions(IWin32Window parentWindow, BusinessObjectSelection selection, bool save)
        {
            OccurrenceIncidentStage stage = (selection[0] as OccurrenceIncidentAction).GetParentStage();
            if (stage == null)
            {
                return;
            }
            OccurrenceIncident parentIncident = stage.GetParentIncident();
            if (parentIncident == null)
            {
                return;
            }

            OccurrenceIncident incidentToUpdate = parentIncident;
            if (save)
            {
                incidentToUpdate = parentIncident.Clone();
            }

            OccurrenceIncidentStage stageToModify = stage;
            if (save)
            {
                stageToModify = incidentToUpdate.Stages.ItemByID(stage.ID);
            }

            // One confirmation covers the whole selection; declining returns before anything is
            // removed or saved.
            using (var prompt = new ConfirmDeletePrompt(Strings.SDeleteActionDialogTitle, Strings.SDeleteActionLabel))
            {
                if (prompt.ShowDialog(parentWindow) != DialogResult.OK)
                {
                    return;
                }
            }

            foreach (OccurrenceIncidentAction action in selection)
            {
                stageToModify.Actions.Remove(action);
            }

            if (save)
            {
                SaveIncident(incidentToUpdate);
            }
        }

        /// <summary>
        /// Shows one dialog per selected action, each in closing mode, with no overload that leaves
        /// save unset.
        /// </summary>
        public void CloseActions(IWin32Window parentWindow, BusinessObjectSelection selection, bool save)
        {
            if (selection.Count == 0)
            {
                return;
            }

            OccurrenceIncidentStage stage = (selection[0] as OccurrenceIncidentAction).GetParentStage();
            if (stage == null)
            {
                return;
            }
            OccurrenceIncident parentIncident = stage.GetParentIncident();
            if (parentIncident == null)
            {
                return;
            }

            OccurrenceIncident incidentToUpdate = parentIncident;
            if (save)
            {
                incidentToUpdate = parentIncident.Clone();
            }

            OccurrenceIncidentStage stageToModify = stage;
            if (save)
            {
                stageToModify = incidentToUpdate.Stages.ItemByID(stage.ID);
            }

            foreach (OccurrenceIncidentAction action in selection)
            {
                // A null entry ends the command at once, so actions already closed earlier in the
                // loop are not saved.
                if (action == null)
                {
                    return;
                }

                // The action is looked up by ID in stageToModify, which is the live stage when
                // save is false and the cloned stage when it is true.
                mIncidentAction = stageToModify.Actions.ItemByID(action.ID);
                EditAction(true, parentWindow, mIncidentAction);
            }

            if (save)
            {
                SaveIncident(incidentToUpdate);
            }
        }

        /// <summary>
        /// Persists through the injected helper when there is one, and otherwise through the
        /// incident's own Save.
        /// </summary>
        void SaveIncident(OccurrenceIncident incident)
        {
            if (mSaveHelper != null)
                mSaveHelper.SaveBusinessObject(incident);
            else
                incident.Save();
        }
    }
}
