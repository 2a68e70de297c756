/*
 * Drives the dialogs that add, edit and delete findings on an incident stage. Observation findings
 * are edited in an AddEditFindingDialog between BeginEdit and ApplyEdit or CancelEdit.
 * Nonconformance findings are built as new Incident objects through the type factory and shown in
 * the incident details window or a wizard. Entry points with a save flag work on a clone of the
 * parent incident and save it through SaveIncident; without it they change the live incident in
 * place. mIncidentFinding carries the finding under edit to the dialog's event handlers, and a new
 * stage must be saved through StageSaveRequired before an NC can be created against it.
 */
using System;
using System.Collections.Specialized;
using System.Windows.Forms;

using DevExpress.XtraEditors;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Selection;
using OblaVo.Bacchus.NewCommonInterfaces;
using OblaVo.Bacchus.Security.Common;
using OblaVo.CSLAUtils.TypeFactory;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    /// <summary>
    /// Helper class to handle the adding/editing of Findings
    /// </summary>
    public class FindingsCommandHelper
    {
		/// <summary>
		/// Window name given to ModuleInitialiser both to edit an existing NC and to show an NC
		/// that has just been created.
		/// </summary>
		private const string CIncidentDetailsFormName = "Incidents.IncidentDetailsForm";

		/// <summary>
		/// Still read after the using block in EditObservationFinding has disposed it, because
		/// AddObservationFinding checks its DialogResult once that method returns.
		/// </summary>
		private AddEditFindingDialog mView;
        private BusinessObjectSaveHelper mSaveHelper;

        /// <summary>
        /// Set before the dialog opens, because DialogClosing, mView_AddRiskAssessment and
        /// mView_AddClassification have no other way to reach the finding being edited.
        /// </summary>
        private OccurrenceIncidentObservationFinding mIncidentFinding;

        /// <summary>
        /// Both controllers have their view bindings suspended while the dialog is open, and they
        /// add risk assessments and classifications to the current finding.
        /// </summary>
        private IncidentRiskAssessmentViewController mRiskAssessmentController;
        private IncidentClassificationViewController mClassificationController;

        #region Constructor Methods

        /// <summary>
        /// There is no save helper on this path, so SaveIncident falls back to incident.Save().
        /// </summary>
        public FindingsCommandHelper(IncidentRiskAssessmentViewController controller,
            IncidentClassificationViewController classificationController)
        {
            mRiskAssessmentController = controller;
            mClassificationController = classificationController;
        }


        /// <summary>
        /// Saves go through the given helper; the controllers are created without a reference back
        /// to this helper.
        /// </summary>
        public FindingsCommandHelper(BusinessObjectSaveHelper saveHelper)
        {
            mSaveHelper = saveHelper;

            mRiskAssessmentController = new IncidentRiskAssessmentViewController();
            mClassificationController = new IncidentClassificationViewController();
        }

        /// <summary>
        /// Each controller is given this helper; there is no save helper, so saves call
        /// incident.Save().
        /// </summary>
        public FindingsCommandHelper()
        {
            mClassificationController = new IncidentClassificationViewController(this);
            mRiskAssessmentController = new IncidentRiskAssessmentViewController(this);
        }

        #endregion

        #region Add/Edit Observation Methods

        /// <summary>
        /// Adds to the live incident and does not save it.
        /// </summary>
        public void AddObservationFinding(IWin32Window parentWindow, OccurrenceIncidentStage stage)
        {
            AddObservationFinding(parentWindow, stage, false);
        }

        /// <summary>
        /// Returns without a dialog when the stage has no parent incident.
        /// </summary>
        public void AddObservationFinding(IWin32Window parentWindow, OccurrenceIncidentStage stage, bool save)
        {
            var parentIncident = stage.GetParentIncident();
            if (parentIncident == null)
            {
                return;
            }

            // With save, the new finding is added to a clone, which is saved after the dialog
            // only when it ended with OK.
            var incident = save ? parentIncident.Clone() : parentIncident;
            // The stage is looked up by ID in the clone, so the new finding lands in the list that
            // SaveIncident writes out.
            var parentStage = save ? incident.Stages.ItemByID(stage.ID) : stage;

            // Stored in the field before the dialog opens, so close-time validation and the
            // add-risk and add-classification handlers act on this new finding.
            mIncidentFinding = parentStage.Findings.AddNewOccurrenceIncidentObservationFinding();
            EditObservationFinding(parentWindow, incident, mIncidentFinding);

            // A cancelled dialog takes the new finding out of the stage again.
            if (mView.DialogResult != DialogResult.OK)
            {
                parentStage.Findings.Remove(mIncidentFinding);
                return;
            }

            if (save)
            {
                SaveIncident(incident);
            }
        }

        public void EditObservationFinding(IWin32Window parentWindow, OccurrenceIncidentObservationFinding finding)
        {
            EditObservationFinding(parentWindow, finding, false);
        }

        /// <summary>
        /// Loads the incident by ID and always edits with save set. It does nothing when the loaded
        /// incident is new or has no observation finding with findingID.
        /// </summary>
        public void EditObservationFinding(IWin32Window parentWindow, int incidentID, int findingID)
        {
            var incident = OccurrenceIncident.GetOccurrenceIncident(incidentID);
            if (!incident.IsNew)
            {
                var finding = (OccurrenceIncidentObservationFinding)incident.FindingByID(findingID, FindingType.Observation);

                if (finding != null)
                {
                    EditObservationFinding(parentWindow, finding, true);
                }
            }
        }

        /// <summary>
        /// Worked case with save true: clone the incident, find the stage and then the finding by
        /// ID in the clone, edit the clone's copy, then save the clone. The caller's objects are
        /// left as they were. SaveIncident runs after the dialog whatever button closed it.
        /// </summary>
        public void EditObservationFinding(IWin32Window parentWindow, OccurrenceIncidentObservationFinding finding, bool save)
        {
            var stage = finding.GetParentStage();
            if (stage == null)
            {
                return;
            }

            var incident = stage.GetParentIncident();
            if (incident == null)
            {
                return;
            }

            var editedIncident = save ? incident.Clone() : incident;
            var editedStage = save ? editedIncident.Stages.ItemByID(stage.ID) : stage;

            //Need to update the clone incident, as the Findings list in the cloned incident is distinct from the original Incident
            if (save)
            {
                mIncidentFinding = editedStage.Findings.ItemByID(finding.ID) as OccurrenceIncidentObservationFinding;
            }
            else
            {
                mIncidentFinding = finding;
            }

            // The finding can be missing from the clone's stage; then no dialog is shown.
            if (mIncidentFinding != null)
            {
                EditObservationFinding(parentWindow, editedIncident, mIncidentFinding);
                mIncidentFinding = null;
            }

            if (save)
            {
                SaveIncident(editedIncident);
            }
        }

        /// <summary>
        /// Both the incident and the finding are put into edit mode, so OK commits and Cancel
        /// undoes everything the dialog and its handlers changed on them.
        /// </summary>
        private void EditObservationFinding(IWin32Window parentWindow, OccurrenceIncident incident, OccurrenceIncidentObservationFinding incidentFinding)
        {
            incident.BeginEdit();
            incidentFinding.BeginEdit();

            if (mRiskAssessmentController != null)
            {
                // The background views stop reacting to each edit while the modal dialog runs. The
                // finally block resumes them even if the dialog throws.
                mRiskAssessmentController.View.SuspendBindings();
            }

            if (mClassificationController != null)
            {
                mClassificationController.View.SuspendBindings();
            }

            try
            {
                bool okClicked;

                using (mView = new AddEditFindingDialog())
                {
                    //subscribe to ui events
                    mView.DialogClosing += DialogClosing;

                    mView.AddRiskAssessment += mView_AddRiskAssessment;
                    mView.AddClassification += mView_AddClassification;

                    // Binding happens only after the event handlers are attached, so they are in
                    // place before the user can act.
                    mView.BindFinding(incidentFinding);
                    okClicked = mView.ShowDialog(parentWindow) == DialogResult.OK;

                    // The dialog's controls are detached from the finding before its values are
                    // committed or restored.
                    mView.ClearDataBindings();

                    if (okClicked)
                    {
                        incident.ApplyEdit();
                        incidentFinding.ApplyEdit();
                    }
                    else
                    {
                        incident.CancelEdit();
                        incidentFinding.CancelEdit();
                    }

                    //unsubscribe from the ui events
                    mView.DialogClosing -= DialogClosing;

                    mView.AddRiskAssessment -= mView_AddRiskAssessment;
                    mView.AddClassification -= mView_AddClassification;
                }
            }
            finally
            {
                if (mRiskAssessmentController != null)
                {
                    mRiskAssessmentController.View.ResumeBindings();
                }

                if (mClassificationController != null)
                {
                    mClassificationController.View.ResumeBindings();
                }
            }
        }

        /// <summary>
        /// Acts on mIncidentFinding, which the calling method set before ShowDialog.
        /// </summary>
        private void mView_AddClassification(object sender, EventArgs e)
        {
            mClassificationController.AddClassifications(null, -1, mIncidentFinding);
        }

        private void mView_AddRiskAssessment(object sender, EventArgs e)
        {
            mRiskAssessmentController.AddRiskAssessment(mIncidentFinding, false);
        }

        /// <summary>
        /// Only an OK close is validated; Cancel closes without checks. When rules fail, the broken
        /// rules are shown and e.Cancel keeps the dialog open, so ShowDialog never returns OK for
        /// an invalid finding.
        /// </summary>
        private void DialogClosing(object sender, DialogClosingEventArgs e)
        {
            if (e.Result == DialogResult.OK)
            {
                mIncidentFinding.CheckAllRules();

                if (!mIncidentFinding.IsValid)
                {
                    mView.ShowBrokenRules(mIncidentFinding);
                    e.Cancel = true;

                    return;
                }

                // Reached only when every rule passes.
                mView.SetDisplayValues();
            }
        }

        #endregion

        #region Add/Edit NC Methods

        /// <summary>
        /// Method to actually handle the adding of a new NC finding 
        /// </summary>
        /// <param name="parentWindow">The parent asking for the command to run</param>
        /// <param name="stage">The parent stage to add the finding to</param>
        public void AddNCFinding(IWin32Window parentWindow, OccurrenceIncidentStage stage)
        {
            // The parameters carry only the stage key built by PrepareDefaultNCParams.
            AddNCFinding(parentWindow, PrepareDefaultNCParams(stage), stage);
        }

        public void AddNCFinding(IWin32Window parentWindow, int templateID, OccurrenceIncidentStage stage)
        {
            var defaultParams = PrepareDefaultNCParams(stage);
            // TemplateID is passed to the Incident factory together with the stage key.
            defaultParams.Add("TemplateID", templateID);

            AddNCFinding(parentWindow, defaultParams, stage);
        }

        /// <summary>
        /// The stage is saved first if needed, then the wizard is shown. A saved object that the
        /// wizard marks for viewing opens in the details window when the user may view it;
        /// otherwise a message box reports the record was created.
        /// </summary>
        public void AddNCFindingViaWizard(IWin32Window parentWindow, OccurrenceIncidentStage stage, WizardTemplate wizard)
        {
            var defaultParams = PrepareDefaultNCParams(stage);
            if (!PromptAndSave(defaultParams, stage, parentWindow))
            {
                return;
            }

            // Built only after PromptAndSave, which may have replaced the stage entry in
            // defaultParams with the saved stage's IDs.
            var newWizard = ModuleInitialiser.Instance.GetLegacyWizard(PrepareWizardParams(defaultParams, wizard));
            if (newWizard != null)
            {
                if (((Form)newWizard).ShowDialog(parentWindow) == DialogResult.OK)
                {
                    if (newWizard.SavedObject != null && newWizard.ViewFinishedObject)
                    {
                        // The permission is checked against the saved object itself, cast to
                        // ISecurable.
                        if (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.ViewNonconformance, (ISecurable)(BacchusBusinessBase)newWizard.SavedObject))
                        {
                            var window = ModuleInitialiser.Instance.GetLegacyWindow(CIncidentDetailsFormName, newWizard.SavedObject);
                            if (window != null)
                            {
                                ((Form)window).Show();
                            }
                        }
                        else
                        {
                            // The message box is owned by the window that started the wizard.
                            XtraMessageBox.Show(parentWindow, string.Format("{0} {1}" +
                                                          "{2}" +
                                                          "{3}",
                                                          ((BacchusBusinessBase)newWizard.SavedObject).FriendlyName,
                                                          "Created",
                                                          Environment.NewLine,
                                                          "Note: You do not have the required security privileges to view this record. The " +
                                                          "Incident Non-Conformance Read permission is required"),
                                                          "Record created",
                                                          MessageBoxButtons.OK,
                                                          MessageBoxIcon.Asterisk);
                        }
                    }
                }
            }
        }

        public void AddNCFindingBasedOn(IWin32Window parentWindow, OccurrenceIncidentNonConformance finding)
        {
            var stage = finding.GetParentStage();

            var defaultParams = PrepareDefaultNCParams(stage);
            // The existing finding's ID is added under ExistingIncidentID alongside the stage key.
            defaultParams.Add("ExistingIncidentID", finding.ID);

            AddNCFinding(parentWindow, defaultParams, stage);
        }

        /// <summary>
        /// Edits an NC in the same was as editing an incident
        /// </summary>
        public void EditNCFinding(int nonConformanceID)
        {
            // Shown modelessly and not disposed here, unlike the modal window in AddNCFinding.
            var window = ModuleInitialiser.Instance.GetLegacyWindow(CIncidentDetailsFormName, nonConformanceID);
            if (window != null)
            {
                var form = (Form)window;
                form.Show();
            }
        }

        /// <summary>
        /// Method to actually handle the associating of an existing Incident as a new NC finding 
        /// </summary>
        /// <param name="parentWindow">The parent asking for the command to run</param>
        /// <param name="stage">The parent stage to add the finding to</param>
        public void AssociateNCFinding(IWin32Window parentWindow, OccurrenceIncidentStage stage)
        {
            // Only the first selected item is used, and only a ROIncident adds a finding. Nothing
            // is saved here.
            var selectResult = SelectItemForm.SelectItem(parentWindow, "Incident", false);
            if (selectResult != null)
            {
                var selectedItem = selectResult.SelectedItems[0];
                
                if (selectedItem != null)
                {
                    var readOnlyIncident = selectedItem.Object as ROIncident;
                    if (readOnlyIncident != null)
                    {
                        stage.Findings.AddNewOccurrenceIncidentNonConformance(readOnlyIncident);
                    }
                }
            }
        }

        /// <summary>
        /// Nothing is added to the stage here. The Incident object built from dataParams is shown
        /// modally in the details window, which is disposed when it closes.
        /// </summary>
        private void AddNCFinding(IWin32Window parentWindow, ListDictionary dataParams, OccurrenceIncidentStage stage)
        {
            if (!PromptAndSave(dataParams, stage, parentWindow))
            {
                return;
            }

            var businessObject = ObjectTypeFactory.Instance.CreateObject("Incident", new object[] { dataParams }) as BacchusBusinessBase;
            var window = ModuleInitialiser.Instance.GetLegacyWindow(CIncidentDetailsFormName, businessObject);

            if (window != null)
            {
                var form = (Form)window;
                using (form)
                {
                    form.ShowDialog(parentWindow);
                }
            }
        }

        /// <summary>
        /// Worked case: incident ID 12 and stage ID 3 give the key "12:3". The display text is
        /// Number, ReportTypeName and StageTypeDescription joined by " - ". The stage must have a
        /// parent incident.
        /// </summary>
        private ListDictionary PrepareDefaultNCParams(OccurrenceIncidentStage stage)
        {
            return new ListDictionary { {"OccurrenceIncidentStageID", new System.Collections.Generic.KeyValuePair<string, string>(
                                                                                                             string.Format("{0}:{1}",
                                                                                                             stage.GetParentIncident().ID, 
                                                                                                             stage.ID),
                                                                                                             string.Format("{0} - {1} - {2}",
                                                                                                             stage.GetParentIncident().Number,
                                                                                                             stage.GetParentIncident().ReportTypeName,
                                                                                                             stage.StageTypeDescription))}};
        }

        
        /// <summary>
        /// The Incident object is built from the stage parameters and handed to the wizard with the
        /// template's name and data.
        /// </summary>
        private ListDictionary PrepareWizardParams(ListDictionary defaultParams, WizardTemplate wizard)
        {
            var businessObject = ObjectTypeFactory.Instance.CreateObject("Incident", new object[] { defaultParams }) as BacchusBusinessBase;

            return new ListDictionary
            {
                { "WizardType", "Incident" },
                { "WizardName", wizard.Name },
                { "WizardDefinition", wizard.WizardData },
                { "WizardBusinessObject", businessObject },
                { "WizardViewSecurableCommand", default(SecurableCommandID) },
            };
        }

        /// <summary>
        /// Prompts the user to save if the current stage is new, and saves the stage and incident before proceeding
        /// </summary>
        private bool PromptAndSave(ListDictionary dataParams, OccurrenceIncidentStage stage, IWin32Window parentWindow)
        {
            // An existing stage passes straight through with dataParams unchanged.
            if (stage.IsNew)
            {
                if (XtraMessageBox.Show(parentWindow, Strings.SStageSaveRequiredLabel, Strings.SStageSaveRequiredDialogTitle,
                  System.Windows.Forms.MessageBoxButtons.OKCancel,
                  System.Windows.Forms.MessageBoxIcon.Question,
                  System.Windows.Forms.MessageBoxDefaultButton.Button1) != System.Windows.Forms.DialogResult.OK)
                {
                    return false;
                }

                // Saving is left to the StageSaveRequired subscriber, which must put the saved
                // stage into args.Stage.
                var args = new StageSaveEventArgs { StageTypeID = stage.StageTypeID };

                // With no subscriber, or a false result, the caller abandons the add.
                if (!this.OnStageSaveRequired(args))
                {
                    return false;
                }

                // Only dataParams carries the saved stage's IDs back to the caller; reassigning
                // the local stage does not change the caller's variable.
                stage = args.Stage;
                dataParams["OccurrenceIncidentStageID"] = new System.Collections.Generic.KeyValuePair<string, string>(
                                                                                   string.Format("{0}:{1}",
                                                                                   stage.GetParentIncident().ID,
                                                                                   stage.ID),
                                                                                   string.Format("{0} - {1} - {2}",
                                                                                   stage.GetParentIncident().Number,
                                                                                   stage.GetParentIncident().ReportTypeName,
                                                                                   stage.StageTypeDescription));
            }

            return true;
        }

		public void DeleteFindings(System.Windows.Forms.IWin32Window parentWindow, BusinessObjectSelection selection)
		{
			DeleteFindings(parentWindow, selection, false);
		}

		/// <summary>
		/// The first selected item decides the stage and whether the observation or the
		/// nonconformance branch runs for the whole selection.
		/// </summary>
		public void DeleteFindings(System.Windows.Forms.IWin32Window parentWindow, BusinessObjectSelection selection, bool save)
		{
			var stage = (selection[0] as OccurrenceIncidentFinding).GetParentStage();
			if (stage == null)
			{
				return;
			}

			var incident = stage.GetParentIncident();
			if (incident == null)
			{
				return;
			}

			int incidentID = incident.ID;
			// With save, a fresh copy is loaded by ID and cloned, and the removals go to that
			// clone. Without save, the in-memory incident is edited directly.
			var parentIncident = OccurrenceIncident.GetOccurrenceIncident(incidentID);
			var editedIncident = save ? parentIncident.Clone() : incident;
			var editedStage = save ? editedIncident.Stages.ItemByID(stage.ID) : stage;

			if (selection[0] is OccurrenceIncidentObservationFinding)
			{
				if (!DeleteObservationFindingPrompt.DeleteFinding(parentWindow))
				{
					return;
				}

				//loop backwards so that we dont skip anything
				foreach (OccurrenceIncidentFinding finding in selection)
				{
					editedStage.Findings.Remove(finding);

					// Each classification whose FindingID matches the removed finding is removed
					// with it.
					for (int findingIndex = editedIncident.Classifications.Count - 1; findingIndex >= 0; findingIndex--)
					{
						var classification = editedIncident.Classifications[findingIndex];
						if (classification.FindingID == finding.ID)
						{
							editedIncident.Classifications.Remove(classification);
						}
					}
				}

				// Risk assessments are cleared in a second pass over the selection, matched on
				// FindingID as the classifications were.
				foreach (OccurrenceIncidentFinding finding in selection)
				{
					//loop backwards so that we dont skip anything
					for (int riskIndex = editedIncident.RiskAssessments.Count - 1; riskIndex >= 0; riskIndex--)
					{
						var risk = editedIncident.RiskAssessments[riskIndex];
						if (risk.FindingID == finding.ID)
						{
							editedIncident.RiskAssessments.Remove(risk);
						}
					}
				}
			}
			else
			{
				// The first prompt picks between deleting the nonconformances and only
				// disassociating them; cancelling it stops the whole delete.
				bool deleteNCs = false;

				using (var nonConformancePrompt = new DeleteOrDisassociateNCFindingPrompt())
				{
					if (nonConformancePrompt.ShowDialog(parentWindow) != DialogResult.OK)
					{
						return;
					}

					deleteNCs = nonConformancePrompt.DeleteNonConformances;
				}

				// Worked case: if any one selected NC has AuditID above zero, the flag is set. It
				// is gathered before the confirmation so that the audit warning can follow it.
				bool auditsAssociated = false;
				foreach (OccurrenceIncidentFinding finding in selection)
				{
					var ncFinding = editedStage.Findings.FindingByID(finding.ID, FindingType.NonConformance) as OccurrenceIncidentNonConformance;
					if (ncFinding.AuditID > 0)
					{
						auditsAssociated = true;
					}
				}

				if (deleteNCs)
				{
					using (var findingPrompt = new DeleteNCFindingPrompt())
					{
						if (findingPrompt.ShowDialog(parentWindow) != DialogResult.OK)
						{
							return;
						}
					}
					
					if (auditsAssociated)
					{
						// This is a warning only: its result is ignored and the deletion goes on.
						new AuditAssociatedNcPrompt().ShowDialog(parentWindow);
					}
				}
				else
				{
					// Disassociating needs its own confirmation; declining it leaves everything
					// unchanged.
					if (!DisassocciateNCFindingPrompt.DisaccociateFinding(parentWindow))
					{
						return;
					}
				}

				foreach (OccurrenceIncidentFinding finding in selection)
				{
					var ncFinding = editedStage.Findings.FindingByID(finding.ID, FindingType.NonConformance) as OccurrenceIncidentNonConformance;
					if (ncFinding != null)
					{
						// The delete-or-disassociate choice is passed to the finding itself.
						ncFinding.DeleteFinding(deleteNCs);
					}

					for (int findingIndex = editedIncident.Classifications.Count - 1; findingIndex >= 0; findingIndex--)
					{
						var classification = editedIncident.Classifications[findingIndex];
						// Classifications of nonconformance findings are matched on NCID (the
						// nonconformance's ID), while those of observations are matched on FindingID.
						if (ncFinding != null && classification.NCID == ncFinding.NonConformanceID)
						{
							editedIncident.Classifications.Remove(classification);
						}
					}
				}
			}

			// Without save, the removals stay on the in-memory incident for the caller to save.
			if (save)
			{
				SaveIncident(editedIncident);
			}
		}

		/// <summary>
		/// Passes the given finding, not mIncidentFinding.
		/// </summary>
		public void AddClassifications(OccurrenceIncidentFinding finding)
		{
			mClassificationController.AddClassifications(null, -1, finding);
		}

		/// <summary>
		/// The save helper is used when one was supplied; otherwise the incident saves itself.
		/// </summary>
		private void SaveIncident(OccurrenceIncident incident)
		{
			if (mSaveHelper != null)
			{
				mSaveHelper.SaveBusinessObject(incident);
			}
			else
			{
				incident.Save();
			}
		}

		/// <summary>
		/// False when nothing is subscribed. With several subscribers, the multicast delegate
		/// returns only the last handler's result.
		/// </summary>
		private bool OnStageSaveRequired(StageSaveEventArgs args)
		{
			return this.StageSaveRequired!= null && this.StageSaveRequired(this, args);
		}

		/// <summary>
		/// A handler must return true and set args.Stage, or NC creation on a new stage is
		/// abandoned.
		/// </summary>
		public event StageSaveRequiredHandler StageSaveRequired;

		#endregion
	}
}
