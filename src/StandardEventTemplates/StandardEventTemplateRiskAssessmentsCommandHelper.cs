/*
 * Carries out and enables the add, edit and delete risk assessment commands for one standard event
 * template. UpdateCommand sets each command's Enabled flag from the current selection, and
 * ExecuteCommand ignores a disabled command, so the edit and delete branches depend on those
 * checks having run. Editing goes through the view's dialog inside BeginEdit, followed by
 * ApplyEdit or CancelEdit, and deleting suspends the view's bindings around the removals.
 */
using System.Collections;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.CommandsCore;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    public class StandardEventTemplateRiskAssessmentsCommandHelper
    {
        /// <summary>
        /// Shows the edit dialog and delete prompt, and owns the grid bindings that removal
        /// suspends.
        /// </summary>
        private readonly IStandardEventTemplateRiskAssessmentsView mRiskAssessmentsView;
        /// <summary>
        /// Handed unchanged to every edit dialog.
        /// </summary>
        private readonly IList mPeopleList;

        public StandardEventTemplateRiskAssessmentsCommandHelper(IStandardEventTemplateRiskAssessmentsView riskAssessmentsView, IList peopleList)
        {
            mRiskAssessmentsView = riskAssessmentsView;
            mPeopleList = peopleList;
        }

        public void ExecuteCommand(Command command, StandardEventTemplate template, BusinessObjectSelection selection)
        {
            // A command left disabled by UpdateCommand does nothing here, so the casts below never
            // run on an empty or wrong-typed selection.
            if (!command.Enabled)
            {
                return;
            }

            switch (command.ID)
            {
                case (CommandLogicID)StandardEventTemplateCommands.AddRiskAssessment:
                    AddRiskAssessment(template);
                    break;

                case (CommandLogicID)StandardEventTemplateCommands.EditRiskAssessment:
                    // Only the first selected item is edited; UpdateCommand enables this for
                    // exactly one risk assessment.
                    EditRiskAssessment((StandardEventTemplateRiskAssessment)selection[0]);
                    break;

                case (CommandLogicID)StandardEventTemplateCommands.DeleteRiskAssessment:
                    RemoveRiskAssessments(template, selection);
                    break;
            }
        }

        public void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case (CommandLogicID)StandardEventTemplateCommands.AddRiskAssessment:
                    command.Enabled = true;
                    break;

                case (CommandLogicID)StandardEventTemplateCommands.EditRiskAssessment:
                    command.Enabled = (selection.Count == 1) && (selection[0] is StandardEventTemplateRiskAssessment);
                    break;

                case (CommandLogicID)StandardEventTemplateCommands.DeleteRiskAssessment:
                    // Only the first item's type is tested, so any non-empty selection starting
                    // with a risk assessment enables delete.
                    command.Enabled = (selection.Count > 0) && (selection[0] is StandardEventTemplateRiskAssessment);
                    break;
            }
        }

        private void AddRiskAssessment(StandardEventTemplate template)
        {
            // The new item joins the template's collection first, then goes through the same edit
            // path as an existing one.
            StandardEventTemplateRiskAssessment riskAssessment = template.RiskAssessments.AddNewStandardEventTemplateRiskAssessment();
            EditRiskAssessment(riskAssessment);
        }

        private void EditRiskAssessment(StandardEventTemplateRiskAssessment riskAssessment)
        {
            // Ensure we can cancel the edit.
            riskAssessment.BeginEdit();

            if (mRiskAssessmentsView.EditRiskAssessment(riskAssessment, mPeopleList))
            {
                riskAssessment.ApplyEdit();
            }
            else
            {
                riskAssessment.CancelEdit();
            }
        }

        private void RemoveRiskAssessments(StandardEventTemplate template, BusinessObjectSelection selection)
        {
            if (mRiskAssessmentsView.PromptForDeleteConfirmation())
            {
                // Without this the grid would react to every RemoveAt; ResumeBindings refreshes it
                // once afterwards.
                mRiskAssessmentsView.SuspendBindings();

                foreach (StandardEventTemplateRiskAssessment ra in selection)
                {
                    // Do this every iteration because the location of this risk assessment may
                    // change because of the list change in the previous iteration.
                    int index = template.RiskAssessments.IndexOfID(ra.ID);

                    // An ID no longer found gives -1 and is skipped.
                    if (index > -1)
                    {
                        template.RiskAssessments.RemoveAt(index);
                    }
                }

                mRiskAssessmentsView.ResumeBindings();
            }
        }
    }
}
