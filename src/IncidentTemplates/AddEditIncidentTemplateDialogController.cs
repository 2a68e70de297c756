/*
 * Coordinates the add/edit incident template dialog with three child controllers for
 * classification, risk assessments and stages. Setting Template starts an edit on the template and
 * passes it to the children and the dialog. When the dialog closes with OK, the duration is copied
 * from the dialog, the edit is applied and the helper saves the template; a failed save cancels
 * the close and rebinds the object so broken rules show. Any other result rolls the edit back. The
 * children are created in InitializeAppControllerCore, and ActivateCore and the Template setter
 * use them, so that setup must come first.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Assignment;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Bacchus.Common.Windows.Concurrency;

using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.BusinessObjects.Core.Assignment;
using OblaVo.Bacchus.BusinessObjects.Core;

using OblaVo.CSLAUtils.ReferenceListCache;
using OblaVo.Bacchus.Core.Components;

using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    /// <summary>
    /// Control the add/edit occurrence incident template dialogs
    /// </summary>
    public class AddEditIncidentTemplateDialogController : AppControllerBase
    {
        #region Fields
        private AddEditOccurrenceIncidentTemplateDialog mTemplateDialog;
        /// <summary>
        /// Between being set and the dialog closing, this template is inside a BeginEdit that the
        /// close handler applies or cancels.
        /// </summary>
        private OccurrenceIncidentTemplate mTemplate;
        private IncidentTemplateClassificationViewController mClassificationController;
        private IncidentTemplateRiskAssessmentViewController mRiskAssessmentController;
        private IncidentTemplateStageViewController mStageController;
        /// <summary>
        /// Its save failure and concurrency events are handled below, and the close handler uses
        /// its boolean result.
        /// </summary>
        private BusinessObjectSaveHelper mHelper;
        #endregion
        #region Constructors

        /// <summary>
        /// Constructs the AddEditIncidentTemplateDialogController object
        /// </summary>
        /// <param name="dialog">A reference to the add/edit dialog</param>
        public AddEditIncidentTemplateDialogController(AddEditOccurrenceIncidentTemplateDialog dialog)
        {
            mTemplateDialog = dialog;

            // This subscription lasts until the controller is deactivated.
            mTemplateDialog.DialogClosing += mTemplateDialog_DialogClosing;

            mHelper = new BusinessObjectSaveHelper();
            mHelper.SaveFailure += mHelper_SaveFailure;
            mHelper.ConcurrencyErrorDetected += mHelper_ConcurrencyErrorDetected;
        }
        #endregion
        #region Base Overrides

        /// <summary>
        /// DO NOT CALL THIS METHOD use InitializeAppController()
        /// Called by the base class from the constructor
        /// </summary>
        public override void InitializeAppControllerCore()
        {
            // Each child is initialized and registered in AppControllers; the Template setter and
            // ActivateCore would fail on null fields if this had not run.
            mClassificationController = new IncidentTemplateClassificationViewController();
            mClassificationController.InitializeAppControllerCore();
            this.AppControllers.Add(mClassificationController);

            mRiskAssessmentController = new IncidentTemplateRiskAssessmentViewController();
            mRiskAssessmentController.InitializeAppControllerCore();
            this.AppControllers.Add(mRiskAssessmentController);

            mStageController = new IncidentTemplateStageViewController();
            mStageController.InitializeAppControllerCore();
            this.AppControllers.Add(mStageController);

        }
        /// <summary>
        /// DO NOT CALL THIS METHOD use ActivateController
        /// Called by the base class from the ActivateController method.
        /// </summary>
        /// <param name="makeActive">True if activating the view; false if deactivating the view.</param>
        public override void ActivateCore(bool makeActive)
        {
            // Children are activated before their views are put into the dialog.
            mClassificationController.ActivateCore(makeActive);
            mRiskAssessmentController.ActivateCore(makeActive);
            mStageController.ActivateCore(makeActive);

            if (makeActive)
            {
                BindLists();
                mTemplateDialog.AddClassificationView(mClassificationController.View);
                mTemplateDialog.AddStagesView(mStageController.View);
                mTemplateDialog.AddRiskAssessmentsView(mRiskAssessmentController.View);
            }
            else
            {
                // Deactivation detaches the close handler and clears Template, which unbinds the
                // dialog and nulls the children's templates.
                mTemplateDialog.DialogClosing -= mTemplateDialog_DialogClosing;
                this.Template = null;
            }
            base.ActivateCore(makeActive);
        }
        #endregion
        #region Internal Methods

        /// <summary>
        /// Write-only. A previous template is first unassigned from the children and the dialog; a
        /// non-null value then gets BeginEdit before binding, and null leaves everything unbound.
        /// </summary>
        internal OccurrenceIncidentTemplate Template
        {
            set
            {
                if (mTemplate != null)
                {
                    AssignTemplate(null);
                }

                mTemplate = value;
                if (mTemplate != null)
                {
                    mTemplate.BeginEdit();
                }
                AssignTemplate(mTemplate);
            }
        }
        /// <summary>
        /// The children get the template before the dialog binds or unbinds.
        /// </summary>
        private void AssignTemplate(OccurrenceIncidentTemplate template)
        {
            mRiskAssessmentController.IncidentTemplate = template;
            mStageController.IncidentTemplate = template;
            mClassificationController.IncidentTemplate = template;

            if (template == null)
            {
                mTemplateDialog.UnbindObject();
            }
            else
            {
                mTemplateDialog.BindObject(template);
            }
        }
        #endregion
        #region List Binding
        private void BindLists()
        {
            // Status values come from LookupListCache and the owner list from ReferenceListCache.
            mTemplateDialog.SetStatusList((IList)LookupListCache.Instance.GetList("OccurrenceIncidentStatus"));

            // Owner list
            mTemplateDialog.SetOwnerList(ReferenceListCache.Instance.GetList("Person"));
        }
        #endregion
        #region Command handler methods

        /// <summary>
        /// Only the assign and remove occurrence type commands are acted on; other IDs do nothing.
        /// </summary>
        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            switch ((OccurrencesCommands)command.ID)
            {
                case OccurrencesCommands.AssignOccurrenceType:
                        {
                            AssignTypesCommand();
                            break;
                        }
                case OccurrencesCommands.RemoveOccurrenceType:
                        {
                            RemoveTypesCommand(selection);
                            break;
                        }
            }
        }
        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            switch ((OccurrencesCommands)command.ID)
            {
                case OccurrencesCommands.AssignOccurrenceType:
                        {
                            command.Enabled = true;
                            break;
                        }
                case OccurrencesCommands.RemoveOccurrenceType:
                        {
                            // Removal is enabled only when at least one item is selected.
                            command.Enabled = selection.Count > 0;
                            break;
                        }
            }
        }
        private void AssignTypesCommand()
        {
            // The assign dialog works on the template under edit, using the ReportType lookup list
            // and the two property names as given.
            AssignReferenceItemDialog.AssignData(mTemplateDialog, mTemplate, (ReportTypeLookupList)LookupListCache.Instance.GetList("ReportType"), "IncidentTemplateID", "ReportType");
        }
        private void RemoveTypesCommand(BusinessObjectSelection selection)
        {
            // Suspend binding in dialog
            mTemplateDialog.SuspendBindings();
            // Bindings stay suspended through the prompt and the removals, and the finally block
            // resumes them even when the user declines and the method returns early.
            try
            {
                using (ConfirmDeletePrompt prompt = new ConfirmDeletePrompt(Strings.SRemoveOccurrenceTypesDialogTitle, Strings.SRemoveOccurrenceTypesLabel))
                {
                    if (prompt.ShowDialog(mTemplateDialog) != DialogResult.OK)
                    {
                        return;
                    }
                }

                // Each selected item must be an OccurrenceIncidentTemplateAssignedType, or the
                // cast throws.
                foreach (OccurrenceIncidentTemplateAssignedType type in selection)
                {
                    mTemplate.AssignedTypes.Remove(type);
                }
            }
            finally
            {
                mTemplateDialog.ResumeBindings();
            }
        }
        #endregion
        #region Event Handlers
        private void mTemplateDialog_DialogClosing(object sender, OblaVo.Bacchus.Common.Windows.Core.DialogClosingEventArgs e)
        {
            if (e.Result == DialogResult.OK)
            {
                // The duration has no binding, so it is copied before ApplyEdit commits the edit.
                // A false save result sets Cancel and keeps the dialog open.
                mTemplate.TargetDateDuration = mTemplateDialog.GetTargetDateDuration();
                mTemplate.ApplyEdit();

                e.Cancel = (mHelper.SaveBusinessObject(mTemplate) == false);
            }
            else
            {
                // Reverts the template to its state at BeginEdit.
                mTemplate.CancelEdit();
            }
        }
        private void mHelper_SaveFailure(object sender, BusinessObjectSaveEventArgs e)
        {
            // Going through the setter rebinds the returned object and calls BeginEdit again, so a
            // later OK can apply and save once more.
            Template = (OccurrenceIncidentTemplate)e.BusinessObject;
            mTemplateDialog.ShowBrokenRules(mTemplate);
        }
        private void mHelper_ConcurrencyErrorDetected(object sender, ConcurrencyErrorEventArgs e)
        {
            // Ask the user what needs to be done
            e.KeepUserChanges = ConcurrencyOptionsDialog.KeepUserChanges(mTemplateDialog, e.ConcurrencyRule);
        } 
        #endregion
    }
}
