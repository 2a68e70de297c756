/*
 * Lists the stages of one incident template and runs the commands that add, edit, delete and
 * reorder them. Activation loads the stage type lookup list and the person list into the view, and
 * deactivation clears the bound template. Every command handler reads mIncidentTemplate, so a
 * template must be set through IncidentTemplate before commands run. ExecuteCommand dispatches by
 * command ID with view bindings suspended, while UpdateCommand enables commands from the selection
 * count.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Bacchus.Common.Windows.Workflow;
using OblaVo.Bacchus.BusinessObjects.Core.Workflow;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.CSLAUtils.ReferenceListCache;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public class IncidentTemplateStageViewController
        : AppControllerBase
    {
        /// <summary>
        /// Created once in the constructor and given a back reference to this controller, so the
        /// view and controller live as a pair.
        /// </summary>
        private IncidentTemplateStageView mView;
        /// <summary>
        /// Filled by SetLists on activation, so GetStageTypeName can only search it after the first
        /// activation.
        /// </summary>
        private OccurrenceIncidentStageTypeLookupList mStageTypes;
        private OccurrenceIncidentTemplate mIncidentTemplate;

        public IncidentTemplateStageViewController()
        {
            mView = new IncidentTemplateStageView();
            mView.Controller = this;
        }

        public override AppViewBase View
        {
            get { return mView; }
        }

        public override void ActivateCore(bool makeActive)
        {
            // The view is activated or deactivated first, then lists are loaded or the template
            // cleared, and the base call comes last.
            View.Activate(makeActive);

            if (makeActive)
            {
                SetLists();
            }
            else
            {
                // Going through the property rather than the field also unbinds the view's list,
                // so a deactivated view keeps no template bound.
                IncidentTemplate = null;
            }

            base.ActivateCore(makeActive);
        }

        private void SetLists()
        {
            // The cast throws InvalidCastException if the cache returns a different list type for
            // this key.
            mStageTypes = (OccurrenceIncidentStageTypeLookupList)LookupListCache.Instance.GetList("OccurrenceIncidentStageType");
            mView.SetOwnerList(ReferenceListCache.Instance.GetList("Person"));
        }

        /// <summary>
        /// Searches the cached lookup list first and only fetches the single type by ID when it is
        /// missing. For example, ID 7 absent from the cache and not found by the fetch returns an
        /// empty string.
        /// </summary>
        public string GetStageTypeName(int stageTypeID)
        {
            foreach (ROOccurrenceIncidentStageType type in mStageTypes)
            {
                if (type.ID == stageTypeID)
                    return type.FullName;
            }

            var fullType = OccurrenceIncidentStageType.GetOccurrenceIncidentStageType(stageTypeID);
            if (fullType == null)
                return string.Empty;

            return fullType.FullName;
        }

        internal OccurrenceIncidentTemplate IncidentTemplate
        {
            get { return mIncidentTemplate; }
            // Setting a template binds its Stages to the view, and null unbinds it.
            set
            {
                mIncidentTemplate = value;

                if (mIncidentTemplate != null)
                    mView.BindList(mIncidentTemplate.Stages);
                else
                    mView.UnbindList();
            }
        }

        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            // Bindings resume in the finally block, so an exception in a handler does not leave
            // the view suspended.
            mView.SuspendBindings();

            try
            {
                switch (command.ID)
                {
                    case CommandLogicID.AddOccurrenceIncidentTemplateStageCommand:
                        AddStage();
                        break;
                    case CommandLogicID.EditOccurrenceIncidentTemplateStageCommand:
                        // The cast of the first item relies on UpdateCommand enabling this command
                        // only for a single selection.
                        EditStage((OccurrenceIncidentTemplateStage)selection[0]);
                        break;
                    case CommandLogicID.DeleteOccurrenceIncidentTemplateStagesCommand:
                        DeleteStages(selection);
                        break;
                    case CommandLogicID.EditOccurrenceIncidentTemplateStageWorkflowCommand:
                        EditStageWorkflow();
                        break;

                }
            }
            finally
            {
                mView.ResumeBindings();
            }
        }

        /// <summary>
        /// Add and workflow editing are always enabled, edit needs exactly one selected item,
        /// delete needs at least one, and other commands are left as they are.
        /// </summary>
        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case CommandLogicID.AddOccurrenceIncidentTemplateStageCommand:
                case CommandLogicID.EditOccurrenceIncidentTemplateStageWorkflowCommand:
                    command.Enabled = true;
                    break;

                case CommandLogicID.EditOccurrenceIncidentTemplateStageCommand:
                    command.Enabled = selection.Count == 1;
                    break;

                case CommandLogicID.DeleteOccurrenceIncidentTemplateStagesCommand:
                    command.Enabled = selection.Count > 0;
                    break;
            }
        }
        
        private void AddStage()
        {
            // The stage joins the list before the dialog opens and is removed again when EditStage
            // reports a cancel.
            OccurrenceIncidentTemplateStage stage = mIncidentTemplate.Stages.AddNewOccurrenceIncidentTemplateStage();
            if (!EditStage(stage))
                mIncidentTemplate.Stages.Remove(stage);
        }

        private bool EditStage(OccurrenceIncidentTemplateStage stage)
        {
            // A new stage from AddStage goes through the same edit path; if the dialog is
            // cancelled, CancelEdit undoes the edit made under BeginEdit and AddStage removes it.
            stage.BeginEdit();
            if (AddEditIncidentTemplateStageDialog.EditTemplateStage(mView, stage))
            {
                stage.ApplyEdit();
                return true;
            }
            else
            {
                stage.CancelEdit();
                return false;
            }
        }

        private void DeleteStages(BusinessObjectSelection selection)
        {
            // A template with any ownership entries gets the longer prompt, formatted with a line
            // break.
            string prompt = mIncidentTemplate.Ownership.Count > 0 ?
                string.Format(Strings.SDeleteStageWithOwnersLabel, Environment.NewLine) : Strings.SDeleteStageLabel;

            using (var prnt = new ConfirmDeletePrompt(Strings.SDeleteStageDialogTitle, prompt))
            {
                // Any result other than OK returns before anything is removed.
                if (prnt.ShowDialog(mView) != DialogResult.OK)
                    return;
            }

            // Removal runs after the prompt is disposed, one stage at a time from the selection.
            foreach (OccurrenceIncidentTemplateStage stage in selection)
            {
                mIncidentTemplate.Stages.Remove(stage);
            }
        }

        private void EditStageWorkflow()
        {
            using (var dialog = new AddEditWorkflowDialog(false, false))
            {
                // BeginEdit covers the whole template, so CancelEdit rolls back every workflow
                // change made in the dialog.
                mIncidentTemplate.BeginEdit();
                dialog.HelpContextKeyword = "Help_File/Incidents module/MANAGING INCIDENT TEMPLATES.htm";
                // This handler supplies each workflow row's text from its stage. It is detached
                // after Unbind so the dialog holds no reference to this controller.
                dialog.WorkflowItemCustomDisplayText += new WorkflowItemCustomDisplayValueHandler(mWorkflowDialog_WorkflowItemCustomDisplayText);
                dialog.Bind(mIncidentTemplate.StageWorkflows);
                dialog.Icon = OccurrenceModuleResources.IncidentsIcon;

                if (dialog.ShowDialog(mView) == DialogResult.OK)
                    mIncidentTemplate.ApplyEdit();
                else
                    mIncidentTemplate.CancelEdit();

                dialog.Unbind();
                dialog.WorkflowItemCustomDisplayText -= new WorkflowItemCustomDisplayValueHandler(mWorkflowDialog_WorkflowItemCustomDisplayText);
            }
        }

        /// <summary>
        /// Finds the stage by the workflow item's StageID and uses its StageTypeName, falling back
        /// to a lookup by stage type ID when that name is empty. An unknown stage gives empty text.
        /// </summary>
        private void mWorkflowDialog_WorkflowItemCustomDisplayText(object sender, CustomWorkflowDisplayValueArgs e)
        {
            int stageID = ((OccurrenceIncidentTemplateStageWorkflow)e.WorkflowItem).StageID;
            var stage = IncidentTemplate.Stages.ItemByID(stageID);

            if (stage != null)
            {
                if (string.IsNullOrEmpty(stage.StageTypeName))
                    e.CustomDisplayText = GetStageTypeName(stage.StageTypeID);
                else
                    e.CustomDisplayText = stage.StageTypeName;

                return;
            }

            e.CustomDisplayText = string.Empty;
        }

        /// <summary>
        /// Compares the stages at two list indexes by the sort order of their workflow items. It
        /// returns 0 when either item is missing or both orders are equal. For example, orders 3
        /// and 1 give 1.
        /// </summary>
        internal int CompareStageWorkflow(int stageIndex1, int stageIndex2)
        {
            var workflow1 = mIncidentTemplate.StageWorkflows.GetWorkflowItemByRelatedItemID(mIncidentTemplate.Stages[stageIndex1].ID);
            var workflow2 = mIncidentTemplate.StageWorkflows.GetWorkflowItemByRelatedItemID(mIncidentTemplate.Stages[stageIndex2].ID);

            if (workflow1 == null || workflow2 == null)
                return 0;

            if (workflow1.WorkflowSortOrder == workflow2.WorkflowSortOrder)
                return 0;

            if (workflow1.WorkflowSortOrder > workflow2.WorkflowSortOrder)
                return 1;

            return -1;
        }
    }
}
