/*
 * Owns the risk assessment view and runs its add, edit and delete commands against the risk
 * assessment collection of the current incident template. Setting IncidentTemplate binds or clears
 * the grid, and deactivation clears it. Each command runs between SuspendBindings and
 * ResumeBindings. Add and edit show a modal dialog whose DialogClosing handler validates before an
 * OK close, and the item's edit is then applied or cancelled.
 */
using System;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.CSLAUtils.ReferenceListCache;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public class IncidentTemplateRiskAssessmentViewController : AppControllerBase
    {
        private IncidentTemplateRiskAssessmentView mView;
        private OccurrenceIncidentTemplate mIncidentTemplate;

        // edit fields
        private AddEditRiskAssessmentDialog mEditDialog;
        private OccurrenceIncidentTemplateRiskAssessment mRiskAssessment;

        public IncidentTemplateRiskAssessmentViewController()
        {
            mView = new IncidentTemplateRiskAssessmentView();
            // The view uses this back-reference to forward command execute and update calls.
            mView.Controller = this;
        }

        public override AppViewBase View
        {
            get
            {
                return mView;
            }
        }

        public override void ActivateCore(bool makeActive)
        {
            View.Activate(makeActive);

            // Leaving the view drops the template, and the setter then unbinds the grid.
            if (!makeActive)
            {
                // unbind the incident template ...
                IncidentTemplate = null;
            }

            base.ActivateCore(makeActive);
        }

        internal OccurrenceIncidentTemplate IncidentTemplate
        {
            get
            {
                return mIncidentTemplate;
            }
            set
            {
                // Add and delete read mIncidentTemplate directly, so a template must be set before
                // those commands run.
                mIncidentTemplate = value;

                if (mIncidentTemplate != null)
                {
                    mView.BindList(mIncidentTemplate.RiskAssessments);
                }
                else
                {
                    mView.UnbindList();
                }
            }
        }

        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            // List-change events stay off while the collection is edited. The finally block turns
            // them back on and refreshes the grid and selection even if a command throws.
            mView.SuspendBindings();
            try
            {
                switch (command.ID)
                {
                    case CommandLogicID.AddRiskAssessment:
                        AddRiskAssessment();
                        break;
                    case CommandLogicID.EditRiskAssessment:
                        // Only the first selected item is used. UpdateCommand enables Edit only
                        // when exactly one item is selected.
                        EditRiskAssessment((OccurrenceIncidentTemplateRiskAssessment)selection[0]);
                        break;
                    case CommandLogicID.DeleteRiskAssessment:
                        DeleteRiskAssessments(selection);
                        break;
                }
            }
            finally
            {
                mView.ResumeBindings();
            }
        }

        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case CommandLogicID.AddRiskAssessment:
                    command.Enabled = true;
                    break;
                case CommandLogicID.EditRiskAssessment:
                    // For example, three selected rows disable Edit but leave Delete enabled.
                    command.Enabled = selection.Count == 1;
                    break;
                case CommandLogicID.DeleteRiskAssessment:
                    command.Enabled = selection.Count > 0;
                    break;
            }
        }

        // Add Risk Assessment
        private void AddRiskAssessment()
        {
            // The new item is added to the collection before the dialog opens. Cancelling calls
            // CancelEdit on it and then removes it.
            OccurrenceIncidentTemplateRiskAssessment riskAssessment = mIncidentTemplate.RiskAssessments.AddNewOccurrenceIncidentTemplateRiskAssessment();
            EditRiskAssessment(riskAssessment);
            // After EditRiskAssessment returns, mEditDialog still refers to the dialog just shown,
            // so its DialogResult tells whether the user confirmed.
            if (mEditDialog.DialogResult != DialogResult.OK)
                mIncidentTemplate.RiskAssessments.Remove(riskAssessment);
        }

        // EditRiskAssessment
        private void EditRiskAssessment(OccurrenceIncidentTemplateRiskAssessment riskAssessment)
        {
            // Both are kept in fields so that DialogClosing, which receives only event args, can
            // reach the item and the dialog.
            mRiskAssessment = riskAssessment;
            // The edit starts before the dialog is bound, so every change made in the dialog is
            // committed or rolled back together.
            mRiskAssessment.BeginEdit();

            using (mEditDialog = new AddEditRiskAssessmentDialog())
            {
                mEditDialog.DialogClosing += DialogClosing;

                mEditDialog.OwnerList = new LookupItemList(ReferenceListCache.Instance.GetList("Person"), Strings.SIncidentCreatorLabel);

                mEditDialog.BindRiskAssessment(mRiskAssessment);

                bool result = mEditDialog.ShowDialog(mView) == DialogResult.OK;

                // The dialog is unbound before the edit is applied or cancelled. The handler is
                // removed before the using block disposes the dialog.
                mEditDialog.UnbindRiskAssessment();
                mEditDialog.OwnerList = null;

                if (result)
                {
                    mRiskAssessment.ApplyEdit();
                }
                else
                {
                    mRiskAssessment.CancelEdit();
                }

                mEditDialog.DialogClosing -= DialogClosing;
            }
        }

        private void DialogClosing(object sender, DialogClosingEventArgs e)
        {
            if (e.Result == DialogResult.OK)
            {
                // SetMatrixValues runs before CheckAllRules, so validation sees its effect.
                mEditDialog.SetMatrixValues();

                mRiskAssessment.CheckAllRules();
                if (!mRiskAssessment.IsValid)
                {
                    mEditDialog.ShowBrokenRules(mRiskAssessment);
                    // Cancelling the close keeps the dialog open with the broken rules shown. Any
                    // other result closes the dialog without validation.
                    e.Cancel = true;
                }
            }
        }

        // DeleteRiskAssessment
        private void DeleteRiskAssessments(BusinessObjectSelection selection)
        {
            // The prompt text depends on the template's Ownership count: one or more selects the
            // formatted message, and zero selects the plain one.
            string message = mIncidentTemplate.Ownership.Count > 0 ?
                string.Format(Strings.SDeleteRiskAssessmentsWithOwners, Environment.NewLine) :
                Strings.SDeleteRiskAssessmentNoFindingsLabel;

            using (ConfirmDeletePrompt prompt = new ConfirmDeletePrompt(Strings.SDeleteRiskAssessmentDialogTitle, message))
            {
                // Any result other than OK leaves every selected item in place. The prompt is
                // disposed before any removal.
                if (prompt.ShowDialog(mView) != DialogResult.OK)
                {
                    return;
                }
            }

            // Items are removed straight from the collection. ResumeBindings in ExecuteCommand
            // then refreshes the grid and selection.
            foreach (OccurrenceIncidentTemplateRiskAssessment item in selection)
            {
                mIncidentTemplate.RiskAssessments.Remove(item);
            }
        }
    }
}
