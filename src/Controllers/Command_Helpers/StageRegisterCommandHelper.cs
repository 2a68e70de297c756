/*
 * Routes commands from a stage register list view to operations on an incident's stages, actions,
 * findings and team members. Each command carries an IncidentStageRegisterCommandID in its Tag.
 * UpdateCommand reads that ID and sets Enabled, and Down for the nested-view toggle, from the
 * view's current selection through the Can checks. ExecuteCommand dispatches the same ID to the
 * matching operation and does nothing while the command is disabled. Most operations load the
 * owning incident by the first selected item's IncidentID, clone it, change the clone, and save it
 * once through the save helper or the incident's own Save. The authorisation manager gates
 * individual items, and the view supplies confirmations, reasons, notes and edit dialogs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Windows.Occurrences.Views;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    /// <summary>
    /// Handles commands for incident stage register controllers.
    /// </summary>
    public class StageRegisterCommandHelper
    {
        /// <summary>
        /// Create a new command helper.
        /// </summary>
        /// <param name="saveHelper">The save helper.</param>
        /// <param name="fetcher">The incident fetcher.</param>
        public StageRegisterCommandHelper(IStageListView stageRegisterView, IAuthorisationManager authorisationManager, IBusinessObjectSaveHelper saveHelper, IOccurrenceIncidentFetcher fetcher, IIdentityUtils identityUtils)
        {
            // The save helper may be null; SaveIncident then makes the incident save itself, so a
            // null here is accepted.
            mSaveHelper = saveHelper;
            mStageRegisterListView = stageRegisterView;
            mAuthorisationManager = authorisationManager;
            mIncidentFetcher = fetcher;
            mIdentityUtils = identityUtils;
        }

        #region Command Members

        /// <summary>
        /// Execute the given command.
        /// </summary>
        /// <param name="command">The command to execute.</param>
        public void ExecuteCommand(Command command)
        {
            // ExecuteCommand relies on the Enabled state that UpdateCommand sets, so a command
            // last judged unavailable does nothing when run.
            if (!command.Enabled)
                return;
            // An untagged command is ignored before the cast below, because unboxing a null tag to
            // an enum would throw.
            if (command.Tag == null)
                return;

            // The tag must hold a boxed IncidentStageRegisterCommandID value; a tag of another
            // boxed type makes this unboxing cast throw InvalidCastException.
            IncidentStageRegisterCommandID ID = (IncidentStageRegisterCommandID)command.Tag;

            switch (ID)
            {
                // Stage commands act on Selection, action commands on ActionSelection, finding
                // commands on FindingSelection and team member commands on TeamMemberSelection, so
                // each operation gets the selection of its own item kind.
                case IncidentStageRegisterCommandID.CompleteStage:
                    this.CompleteStages(mStageRegisterListView.Selection);
                    break;
                case IncidentStageRegisterCommandID.ReopenStage:
                    this.ReopenStages(mStageRegisterListView.Selection);
                    break;
                case IncidentStageRegisterCommandID.DeleteStage:
                    this.DeleteStages(mStageRegisterListView.Selection);
                    break;
                case IncidentStageRegisterCommandID.OpenAction:
                    this.OpenActions(mStageRegisterListView.ActionSelection);
                    break;
                case IncidentStageRegisterCommandID.CompleteAction:
                    this.CompleteActions(mStageRegisterListView.ActionSelection);
                    break;
                case IncidentStageRegisterCommandID.DeleteAction:
                    this.DeleteActions(mStageRegisterListView.ActionSelection);
                    break;
                case IncidentStageRegisterCommandID.DissociateNonConformanceFinding:
                    this.DissociateNonConformanceFinding(mStageRegisterListView.FindingSelection);
                    break;
                case IncidentStageRegisterCommandID.OpenFinding:
                    this.OpenFindings(mStageRegisterListView.FindingSelection);
                    break;
                case IncidentStageRegisterCommandID.DeleteFinding:
                    this.DeleteFindings(mStageRegisterListView.FindingSelection);
                    break;
                case IncidentStageRegisterCommandID.OpenTeamMember:
                    this.OpenTeamMember(mStageRegisterListView.TeamMemberSelection);
                    break;
                case IncidentStageRegisterCommandID.DeleteTeamMember:
                    this.RemoveTeamMember(mStageRegisterListView.TeamMemberSelection);
                    break;
                case IncidentStageRegisterCommandID.ToggleNestedActionFindingsTeamMembers:
                    this.ToggleActionsFindingsTeamMembersNestedView();
                    break;
                // OpenIncident has a case so that it does not reach the default throw, but this
                // helper runs nothing for it.
                case IncidentStageRegisterCommandID.OpenIncident:
                    break;
                default:
                    // Any tag without a case here throws, including ToggledNestedViews, which
                    // UpdateCommand handles.
                    throw new ArgumentOutOfRangeException(string.Format("Unimplemented command {0}", ID));
            }
        }

        /// <summary>
        /// Update the given command.
        /// </summary>
        public void UpdateCommand(Command command)
        {
            // Enabled is not tested here, because this is the method that sets it.
            if (command.Tag == null)
                return;

            IncidentStageRegisterCommandID ID = (IncidentStageRegisterCommandID)command.Tag;

            // Tags without a case here leave Enabled and Down as they were and, unlike
            // ExecuteCommand, do not throw.
            switch (ID)
            {
                case IncidentStageRegisterCommandID.OpenIncident:
                    command.Enabled = mStageRegisterListView.Selection.Count > 0;
                    break;
                case IncidentStageRegisterCommandID.DeleteStage:
                    command.Enabled = this.CanDeleteStages(mStageRegisterListView.Selection);
                    break;
                case IncidentStageRegisterCommandID.CompleteStage:
                    command.Enabled = this.CanCompleteStages(mStageRegisterListView.Selection);
                    break;
                case IncidentStageRegisterCommandID.ReopenStage:
                    command.Enabled = this.CanReopenStages(mStageRegisterListView.Selection);
                    break;
                case IncidentStageRegisterCommandID.OpenAction:
                    command.Enabled = this.CanOpenActions(mStageRegisterListView.ActionSelection);
                    break;
                case IncidentStageRegisterCommandID.CompleteAction:
                    command.Enabled = this.CanCompleteActions(mStageRegisterListView.ActionSelection);
                    break;
                case IncidentStageRegisterCommandID.DeleteAction:
                    command.Enabled = this.CanDeleteAction(mStageRegisterListView.ActionSelection);
                    break;
                case IncidentStageRegisterCommandID.OpenFinding:
                    command.Enabled = this.CanOpenFindings(mStageRegisterListView.FindingSelection);
                    break;
                case IncidentStageRegisterCommandID.DissociateNonConformanceFinding:
                    command.Enabled = this.CanDissociateNonConformanceFinding(mStageRegisterListView.FindingSelection);
                    break;
                case IncidentStageRegisterCommandID.DeleteFinding:
                    command.Enabled = this.CanDeleteFinding(mStageRegisterListView.FindingSelection);
                    break;
                case IncidentStageRegisterCommandID.OpenTeamMember:
                    command.Enabled = this.CanOpenTeamMember(mStageRegisterListView.TeamMemberSelection);
                    break;
                case IncidentStageRegisterCommandID.DeleteTeamMember:
                    command.Enabled = this.CanRemoveTeamMember(mStageRegisterListView.TeamMemberSelection);
                    break;
                case IncidentStageRegisterCommandID.ToggleNestedActionFindingsTeamMembers:
                    command.Enabled = true;
                    // Down mirrors IsNestedViewEnabled(0, true) on the stages view, so the toggle
                    // button appears pressed while that nested view is on.
                    command.Down = mStageRegisterListView.StagesView.IsNestedViewEnabled(0, true);
                    break;
                case IncidentStageRegisterCommandID.ToggledNestedViews:
                    break;
            }
        }

        #endregion

        #region Stages commands

        #region Complete stage
        private bool CanCompleteStages(BusinessObjectSelection selection)
        {
            // Exactly one stage must be selected; a count of 0 or of 2 or more disables
            // completion.
            if (selection.Count < 1 || selection.Count > 1)
                return false;

            // With the count fixed at one, this loop checks only that stage. The foreach cast
            // throws if the selected item is not a ROIncidentStageInfo.
            foreach (ROIncidentStageInfo stageinfo in selection)
                if (this.CanCompleteStage(stageinfo))
                    return true;

            return false;
        }

        private bool CanCompleteStage(ROIncidentStageInfo stageInfo)
        {
            // A stage qualifies only when its own CanCloseStage flag is set and the user holds
            // CloseIncidentStage for that stage. Both checks must pass.
            if (stageInfo.CanCloseStage && mAuthorisationManager.IsAllowed(SecurableCommandID.CloseIncidentStage, stageInfo))
                return true;
            else
                return false;
        }

        private void CompleteStages(BusinessObjectSelection selection)
        {
            // The single-item rule is repeated at execution, so a call with any other count
            // returns without fetching or saving.
            if (selection.Count < 1 || selection.Count > 1)
                return;

            // The as cast yields null for an item of another type, and that ends the operation
            // before any incident is fetched.
            ROIncidentStageInfo tempstageInfo = selection[0] as ROIncidentStageInfo;
            if (tempstageInfo == null)
                return;

            OccurrenceIncident editableIncident = this.FetchIncident(tempstageInfo.IncidentID);
            if (editableIncident == null)
                return;

            // Stages are closed on a clone of the fetched incident, and it is the clone that is
            // saved.
            editableIncident = editableIncident.Clone();
            foreach (ROIncidentStageInfo incidentStageInfo in selection)
            {
                // Each stage is checked again at execution time, so a stage that no longer passes
                // CanCompleteStage is skipped. The incident is still saved.
                if (CanCompleteStage(incidentStageInfo))
                {
                    OccurrenceIncidentStage stage = editableIncident.Stages.ItemByID(incidentStageInfo.ID);
                    stage.CloseStage();
                }
            }
            // One save covers the whole incident after all stage changes.
            this.SaveIncident(editableIncident);
        }
        #endregion

        #region Reopen stage
        private bool CanReopenStages(BusinessObjectSelection selection)
        {
            // Like completion, reopening is enabled only for a single selected stage that passes
            // CanReopenStage.
            if (selection.Count < 1 || selection.Count > 1)
                return false;

            foreach (ROIncidentStageInfo stageinfo in selection)
                if (this.CanReopenStage(stageinfo))
                    return true;

            return false;
        }

        private bool CanReopenStage(ROIncidentStageInfo stage)
        {
            // Reopening needs the stage's CanReOpenStage flag and the ReopenIncidentStage
            // permission for that stage.
            if (stage.CanReOpenStage && mAuthorisationManager.IsAllowed(SecurableCommandID.ReopenIncidentStage, stage))
                return true;
            else
                return false;
        }

        private void ReopenStages(BusinessObjectSelection selection)
        {
            if (selection.Count < 1)
                return;

            // The incident comes from the first selected stage, and every selected stage is then
            // looked up in that incident only. A direct cast is used, so an item that is not a
            // stage info throws here.
            OccurrenceIncident editableIncident = this.FetchIncident(((ROIncidentStageInfo)selection[0]).IncidentID);
            if (editableIncident == null)
                return;
            editableIncident = editableIncident.Clone();

            // The view is asked for a reason with the cloned incident. A null or empty reply
            // cancels the whole reopen before a note is added or anything is saved.
            string reason = mStageRegisterListView.GetReopenStageReason(editableIncident);
            if (string.IsNullOrEmpty(reason))
                return;
            // The reason becomes a new note on the cloned incident under the reopen subject text,
            // so it is saved in the same call as the reopened stages.
            editableIncident.Notes.AddNewNote(reason, Strings.SReopenStageSubject);

            foreach (ROIncidentStageInfo stage in selection)
            {
                if (CanReopenStage(stage))
                {
                    OccurrenceIncidentStage stage2 = editableIncident.Stages.ItemByID(stage.ID);
                    // A stage ID that is not found in the clone is skipped instead of being
                    // dereferenced.
                    if (stage2 != null)
                    {
                        stage2.ReopenStage();
                    }
                }
            }

            this.SaveIncident(editableIncident);
        }
        #endregion

        #region Delete stage
        private bool CanDeleteStages(BusinessObjectSelection selection)
        {
            // Deletion is enabled only when exactly one stage is selected and it passes
            // CanDeleteStage.
            if (selection.Count < 1 || selection.Count > 1)
                return false;

            foreach (ROIncidentStageInfo stageinfo in selection)
                if (this.CanDeleteStage(stageinfo))
                    return true;

            return false;
        }

        private bool CanDeleteStage(ROIncidentStageInfo stage)
        {
            // A closed stage can never be deleted, whatever the user's permissions; an open stage
            // also needs DeleteIncidentStage.
            return !stage.Closed && mAuthorisationManager.IsAllowed(SecurableCommandID.DeleteIncidentStage, stage);
        }

        private void DeleteStages(BusinessObjectSelection selection)
        {
            if (selection.Count < 1)
                return;

            ROIncidentStageInfo tempStage = selection[0] as ROIncidentStageInfo;
            if (tempStage == null)
                return;

            // The user confirms before the incident is fetched, so declining returns without
            // loading or saving anything.
            if (!mStageRegisterListView.ConfirmDeleteStages())
                return;

            OccurrenceIncident incident = this.FetchIncident(tempStage.IncidentID);
            if (incident == null)
                return;
            incident = incident.Clone();

            // Stages that fail CanDeleteStage or are missing from the clone stay in place. The
            // incident is saved either way.
            foreach (ROIncidentStageInfo stageInfo in selection)
            {
                if (CanDeleteStage(stageInfo))
                {
                    OccurrenceIncidentStage stage = incident.Stages.ItemByID(stageInfo.ID);
                    if (stage != null)
                    {
                        incident.Stages.Remove(stage);
                    }
                }
            }

            this.SaveIncident(incident);
        }
        #endregion
        #endregion

        #region Action commands

        #region Open Action
        private bool CanOpenActions(BusinessObjectSelection selection)
        {
            // Opening is enabled only for a single selected action that passes CanOpenAction.
            if (selection.Count < 1 || selection.Count > 1)
                return false;

            foreach (ROIncidentStageActionInfo actioninfo in selection)
                if (this.CanOpenAction(actioninfo))
                    return true;

            return false;
        }

        private bool CanOpenAction(ROIncidentStageActionInfo businessObject)
        {
            // Opening an action depends only on the OpenAction permission; no state flag on the
            // action is consulted.
            if (mAuthorisationManager.IsAllowed(SecurableCommandID.OpenAction, businessObject))
                return true;
            else
                return false;
        }

        private void OpenActions(BusinessObjectSelection selection)
        {
            if (selection.Count < 1)
                return;

            // The first selected action supplies both the incident ID and the stage ID, and every
            // selected action is then looked up in that one stage.
            ROIncidentStageActionInfo tempaction = (ROIncidentStageActionInfo)selection[0];
            if (tempaction == null)
                return;

            OccurrenceIncident editableIncident = this.FetchIncident(tempaction.IncidentID);
            if (editableIncident == null)
                return;

            OccurrenceIncidentStage stage = editableIncident.Stages.ItemByID(tempaction.StageID);
            if (stage == null)
                return;

            // Each permitted action found in the stage is passed to the view's EditAction with
            // false as its second argument. The incident is saved after the loop, whatever the
            // dialogs returned.
            foreach (ROIncidentStageActionInfo action in selection)
            {
                if (CanOpenAction(action))
                {
                    OccurrenceIncidentAction editableAction = stage.Actions.ItemByID(action.ID);
                    if (editableAction != null)
                        mStageRegisterListView.EditAction(editableAction, false);
                }
            }

            this.SaveIncident(editableIncident);
        }		
        #endregion

        #region Complete Action
        private bool CanCompleteActions(BusinessObjectSelection selection)
        {
            // Completion is enabled only for a single selected action whose CanClose flag is set
            // and for which CompleteAction is allowed.
            if (selection.Count < 1 || selection.Count > 1)
                return false;

            foreach (ROIncidentStageActionInfo actioninfo in selection)
                if (this.CanCompleteAction(actioninfo))
                    return true;

            return false;
        }

        private bool CanCompleteAction(ROIncidentStageActionInfo businessObject)
        {
            if (businessObject.CanClose && mAuthorisationManager.IsAllowed(SecurableCommandID.CompleteAction, businessObject))
                return true;
            else
                return false;
        }

        private void CompleteActions(BusinessObjectSelection selection)
        {
            if (selection.Count < 1)
                return;

            // The first action's IncidentID and StageID select the incident and the single stage
            // in which all selected actions are looked up.
            ROIncidentStageActionInfo info = (ROIncidentStageActionInfo)selection[0];
            if (info == null)
                return;

            OccurrenceIncident editableIncident = this.FetchIncident(info.IncidentID);
            if (editableIncident == null)
                return;

            OccurrenceIncidentStage stage = editableIncident.Stages.ItemByID(info.StageID);
            if (stage == null)
                return;

            // Each non-null selected action found in that stage is closed through CompleteAction,
            // and then the incident is saved once.
            foreach (ROIncidentStageActionInfo infoAction in selection)
            {
                if (infoAction != null)
                {
                    OccurrenceIncidentAction editableAction = stage.Actions.ItemByID(infoAction.ID);
                    if (editableAction != null)
                        this.CompleteAction(editableAction);
                }
            }
            this.SaveIncident(editableIncident);
        }

        /// <summary>
        /// Marks an action as closed by the current user at the current local time, then opens it
        /// in the view's EditAction with true as its second argument.
        /// </summary>
        private void CompleteAction(OccurrenceIncidentAction action)
        {
            action.ClosedByPersonID = mIdentityUtils.GetCurrentUserID();
            // ClosedDate holds a string, so the time is written with DateTime.ToString in the
            // current culture's default format.
            action.ClosedDate = DateTime.Now.ToString();
            mStageRegisterListView.EditAction(action, true);
        }
        #endregion

        #region Delete Action

        /// <summary>
        /// This overload checks the whole selection; the overload that follows checks one action.
        /// </summary>
        private bool CanDeleteAction(BusinessObjectSelection selection)
        {
            // Unlike the single-item checks above, deletion is enabled for any non-empty selection
            // in which at least one action passes the per-item check.
            if (selection.Count < 1)
                return false;

            foreach (ROIncidentStageActionInfo actioninfo in selection)
                if (this.CanDeleteAction(actioninfo))
                    return true;

            return false;
        }

        private bool CanDeleteAction(ROIncidentStageActionInfo businessObject)
        {
            // An action must report CanDelete, and the user must hold DeleteAction for it.
            return businessObject.CanDelete && mAuthorisationManager.IsAllowed(SecurableCommandID.DeleteAction, businessObject);
        }

        private void DeleteActions(BusinessObjectSelection selection)
        {
            if (selection.Count < 1)
                return;

            // The user confirms before the first item's type is checked and before the incident is
            // fetched.
            if (!mStageRegisterListView.ConfirmDeleteActions())
                return;

            ROIncidentStageActionInfo info = selection[0] as ROIncidentStageActionInfo;
            if (info == null)
                return;

            OccurrenceIncident incident = this.FetchIncident(info.IncidentID);
            OccurrenceIncidentStage stage = incident.Stages.ItemByID(info.StageID);
            if (stage == null)
                return;

            // Each selected action is checked with CanDeleteAction before it is removed.
            foreach (ROIncidentStageActionInfo infoAction in selection)
            {
                if (infoAction != null && CanDeleteAction(infoAction))
                {
                    OccurrenceIncidentAction action = stage.Actions.ItemByID(infoAction.ID);
                    if (action != null)
                    {
                        stage.Actions.Remove(action);
                    }
                }
            }

            this.SaveIncident(incident);
        }
        #endregion

        #endregion

        #region Findings commands

        #region Open Findigs
        private bool CanOpenFindings(BusinessObjectSelection selection)
        {
            // Exactly one finding must be selected, because the permission to check depends on
            // that finding's type.
            if (selection.Count != 1)
                return false;

            ROOccurrenceIncidentFindingInfo info = (ROOccurrenceIncidentFindingInfo)selection[0];

            // A non-conformance finding needs OpenNonConformance, and every other finding type
            // needs OpenFinding.
            SecurableCommandID commandID = info.FindingType == FindingType.FindingNonConformance ? SecurableCommandID.OpenNonConformance : SecurableCommandID.OpenFinding;
            return mAuthorisationManager.IsAllowed(commandID, info);
        }

        private void OpenFindings(BusinessObjectSelection selection)
        {
            ROOccurrenceIncidentFindingInfo info = selection[0] as ROOccurrenceIncidentFindingInfo;
            if (info == null)
                return;

            OccurrenceIncident editableIncident = OccurrenceIncident.GetOccurrenceIncident(info.IncidentID);
            if (editableIncident == null)
                return;
            editableIncident = editableIncident.Clone();

            // Every selected finding is looked up in its own stage, using that finding's StageID.
            foreach (ROOccurrenceIncidentFindingInfo infoFinding in selection)
            {
                var stage = editableIncident.Stages.ItemByID(infoFinding.StageID);
                if (stage != null)
                {
                    foreach (OccurrenceIncidentFinding finding in stage.Findings)
                    {
                        // Findings are matched on both ID and FindingType, so two findings that
                        // share an ID but differ in type are kept apart. Each match is opened with
                        // EditFinding.
                        if (finding.ID == infoFinding.ID && finding.FindingType == infoFinding.FindingType)
                        {
                            mStageRegisterListView.EditFinding(finding);
                        }
                    }
                }
            }

            // The incident is saved once after all edit dialogs, whether or not any finding
            // matched.
            this.SaveIncident(editableIncident);
        }

        #endregion

        #region Delete Findings

        private bool CanDeleteFinding(BusinessObjectSelection selection)
        {
            // Deletion is enabled when at least one selected finding passes the permission for its
            // type.
            if (selection.Count < 1)
                return false;

            foreach (ROOccurrenceIncidentFindingInfo findingInfo in selection)
            {
                // Non-conformance findings need DeleteNonConformance, and all other types need
                // DeleteFinding, the same split used for opening.
                SecurableCommandID commandID = findingInfo.FindingType == FindingType.FindingNonConformance ? SecurableCommandID.DeleteNonConformance : SecurableCommandID.DeleteFinding;

                if (mAuthorisationManager.IsAllowed(commandID, findingInfo))
                    return true;
            }

            return false;
        }

        private void DeleteFindings(BusinessObjectSelection selection)
        {
            if (selection.Count < 1)
                return;

            // The user confirms before the incident is fetched.
            if (!mStageRegisterListView.ConfirmDeleteFindings())
                return;

            ROOccurrenceIncidentFindingInfo info = selection[0] as ROOccurrenceIncidentFindingInfo;
            if (info == null)
                return;

            OccurrenceIncident incident = this.FetchIncident(info.IncidentID);
            if (incident == null)
                return;
            incident = incident.Clone();

            // All selected findings are looked up in the first finding's stage.
            OccurrenceIncidentStage stage = incident.Stages.ItemByID(info.StageID);
            if (stage == null)
                return;

            // Each selected finding is checked with the permission of its type before it is removed.
            foreach (ROOccurrenceIncidentFindingInfo findingInfo in selection)
            {
                SecurableCommandID commandID = findingInfo.FindingType == FindingType.FindingNonConformance ? SecurableCommandID.DeleteNonConformance : SecurableCommandID.DeleteFinding;
                // FindingByID takes the type as well as the ID, matching the ID-and-type pairing
                // used when findings are opened.
                OccurrenceIncidentFinding finding = stage.Findings.FindingByID(findingInfo.ID, findingInfo.FindingType);
                if (finding != null && mAuthorisationManager.IsAllowed(commandID, findingInfo))
                {
                    stage.Findings.Remove(finding);
                }
            }

            this.SaveIncident(incident);
        }

        #endregion

        #region Dissociate NonConformance

        private bool CanDissociateNonConformanceFinding(BusinessObjectSelection selection)
        {
            if (selection.Count < 1 || selection.Count > 1)
                return false;

            return false;
        }

        private void DissociateNonConformanceFinding(BusinessObjectSelection selection)
        {
        }
        #endregion

        #endregion

        #region Team Member commands
        #region Open Team member
        private bool CanOpenTeamMember(BusinessObjectSelection selection)
        {
            // An empty team member selection disables the command.
            if (selection.Count < 1)
                return false;

            // The loop returns on its first item, so the result depends only on the first selected
            // member. Permission is checked against its Parent.Parent cast to ROIncidentStageInfo,
            // and that cast throws for any other type.
            foreach (ROIncidentStageTeamMemberInfo teamMemberInfo in selection)
                return mAuthorisationManager.IsAllowed(SecurableCommandID.OpenTeamMember, (ROIncidentStageInfo)teamMemberInfo.Parent.Parent);

            return false;
        }

        private void OpenTeamMember(BusinessObjectSelection selection)
        {
            if (selection.Count < 1)
                return;

            ROIncidentStageTeamMemberInfo tempTeamMemberInfo = (ROIncidentStageTeamMemberInfo)selection[0];
            if (tempTeamMemberInfo == null)
                return;

            OccurrenceIncident editableIncident = this.FetchIncident(tempTeamMemberInfo.IncidentID);
            // Team members of a closed incident are left alone: no note dialog opens and nothing
            // is saved.
            if ((editableIncident == null) || (editableIncident.Closed))
                return;
            editableIncident = editableIncident.Clone();

            OccurrenceIncidentStage editableStage = editableIncident.Stages.ItemByID(tempTeamMemberInfo.StageID);
            // A missing or closed stage also ends the operation without any dialog or save.
            if (editableStage == null || editableStage.Closed)
                return;

            foreach (ROIncidentStageTeamMemberInfo teamMemberInfo in selection)
            {
                if (teamMemberInfo != null)
                {
                    // Members are looked up only in the first member's stage.
                    TeamMember editableTeamMember = editableStage.TeamMembers.ItemByID(teamMemberInfo.ID);
                    if (editableTeamMember != null)
                    {
                        // The view is asked for a note for each member found. A null reply keeps
                        // the existing note, and any other string, including an empty one,
                        // replaces it.
                        string note = mStageRegisterListView.GetTeamMemberNote(editableTeamMember);
                        if (note != null)
                        {
                            editableTeamMember.Note = note;
                        }
                    }
                }
            }

            // The incident is saved even when every reply was null.
            this.SaveIncident(editableIncident);
        }
        #endregion
        #region Remove Team member
        private bool CanRemoveTeamMember(BusinessObjectSelection selection)
        {
            if (selection.Count < 1)
                return false;

            // As in CanOpenTeamMember, only the first member decides: it must report
            // CanRemoveTeamMember, and the user needs DeleteTeamMember on its stage info.
            foreach (ROIncidentStageTeamMemberInfo teamMemberInfo in selection)
                return teamMemberInfo.CanRemoveTeamMember && mAuthorisationManager.IsAllowed(SecurableCommandID.DeleteTeamMember, (ROIncidentStageInfo)teamMemberInfo.Parent.Parent);

            return false;
        }

        private void RemoveTeamMember(BusinessObjectSelection selection)
        {
            if (selection.Count < 1)
                return;

            // The user confirms before anything is fetched.
            if (!mStageRegisterListView.ConfirmDeleteTeamMembers())
                return;

            ROIncidentStageTeamMemberInfo tempTeamMemberInfo = (ROIncidentStageTeamMemberInfo)selection[0];
            if (tempTeamMemberInfo == null)
                return;

            OccurrenceIncident incident = this.FetchIncident(tempTeamMemberInfo.IncidentID);
            // Members are never removed from a closed incident, and in that case nothing is saved.
            if ((incident == null) || (incident.Closed))
                return;
            incident = incident.Clone();

            OccurrenceIncidentStage stage = incident.Stages.ItemByID(tempTeamMemberInfo.StageID);
            if (stage == null || stage.Closed)
                return;

            // Members are looked up only in the first member's stage, and each one is checked for
            // removability and DeleteTeamMember permission before it is removed.
            foreach (ROIncidentStageTeamMemberInfo teamMemberInfo in selection)
            {
                if (teamMemberInfo != null && teamMemberInfo.CanRemoveTeamMember && mAuthorisationManager.IsAllowed(SecurableCommandID.DeleteTeamMember, (ROIncidentStageInfo)teamMemberInfo.Parent.Parent))
                {
                    TeamMember teamMember = stage.TeamMembers.ItemByID(teamMemberInfo.ID);
                    if (teamMember != null)
                    {
                        stage.TeamMembers.Remove(teamMember);
                    }
                }
            }

            this.SaveIncident(incident);
        }
        #endregion
        #endregion

        #region Other Misc Commands

        /// <summary>
        /// Delegates to the view; UpdateCommand reads the resulting state back through
        /// IsNestedViewEnabled to set the toggle's Down state.
        /// </summary>
        private void ToggleActionsFindingsTeamMembersNestedView()
        {
            mStageRegisterListView.ToggleActionsFindingsTeamMembersNestedView();
        }

        /// <summary>
        /// Loads the incident through the injected fetcher. The stage, action and team member
        /// operations and finding deletion use this method.
        /// </summary>
        private OccurrenceIncident FetchIncident(int id)
        {
            return mIncidentFetcher.FetchOccurrenceIncident(id);
        }

        private void SaveIncident(OccurrenceIncident incident)
        {
            // When a save helper was injected, saving is delegated to it. Otherwise the incident
            // saves itself through Save.
            if (mSaveHelper != null)
                mSaveHelper.SaveBusinessObject(incident);
            else
                incident.Save();
        }
        #endregion

        #region Private fields
        /// <summary>
        /// All five dependencies are set once in the constructor. Only the save helper is checked
        /// for null before use.
        /// </summary>
        private readonly IBusinessObjectSaveHelper mSaveHelper;
        private readonly IStageListView mStageRegisterListView;
        private readonly IAuthorisationManager mAuthorisationManager;
        private readonly IOccurrenceIncidentFetcher mIncidentFetcher;
        private readonly IIdentityUtils mIdentityUtils;
        #endregion
    }
}
