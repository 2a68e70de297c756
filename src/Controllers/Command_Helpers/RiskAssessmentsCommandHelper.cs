/*
 * Handles the add, edit and delete commands for incident risk assessments in a Windows Forms UI.
 * The add and edit paths work either on the incident the selection points to or, when saving, on a
 * clone of it. Each risk assessment is shown in its own modal dialog, and the incident is then
 * persisted through SaveIncident. The mRiskAssessment field holds the item currently in the
 * dialog, so the DialogClosing handler can check it before the dialog may close with OK. Deletion
 * asks for confirmation with wording that depends on whether any selected item has a finding,
 * removes the items from the parent incident, and saves if asked to.
 */
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Deletion;
using Csla;
using OblaVo.Bacchus.BusinessObjects.Core;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.CSLAUtils.ReferenceListCache;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    public class RiskAssessmentsCommandHelper
    {
        /// <summary>
        /// Set only while a dialog is open inside the using block of the single-item edit method;
        /// DialogClosing reads it, so the handler relies on that scope.
        /// </summary>
        private AddEditRiskAssessmentDialog mView;
        /// <summary>
        /// Optional; when null, SaveIncident falls back to calling Save on the incident itself.
        /// </summary>
        private BusinessObjectSaveHelper mSaveHelper;
        /// <summary>
        /// Must point at the item in the dialog before the dialog opens, because DialogClosing
        /// validates this field rather than anything taken from the event arguments.
        /// </summary>
        private OccurrenceIncidentRiskAssessment mRiskAssessment;

        /// <summary>
        /// Leaves the save helper null, so every save goes through the incident's own Save.
        /// </summary>
        public RiskAssessmentsCommandHelper()
        {
        }

        public RiskAssessmentsCommandHelper(BusinessObjectSaveHelper saveHelper)
        {
            mSaveHelper = saveHelper;
        }

        /// <summary>
        /// Adds without saving, so each new risk assessment stays on the selected incident in
        /// memory.
        /// </summary>
        public void AddRiskAssessment(IWin32Window parentWindow, BusinessObjectSelection selection)
        {
            AddRiskAssessment(parentWindow, selection, false);
        }

        /// <summary>
        /// With save true, the new item is added to a clone of each incident and the clone is
        /// saved, leaving the selected incident object unchanged. Otherwise the selected incident
        /// is changed in place and nothing is saved. The finding is passed to the collection's add
        /// method for the new item.
        /// </summary>
        public void AddRiskAssessment(IWin32Window parentWindow, BusinessObjectSelection selection, OccurrenceIncidentFinding finding, bool save)
        {
            foreach (OccurrenceIncident incident in selection)
            {
                OccurrenceIncident local_incident;

                if (save)
                    local_incident = incident.Clone();
                else local_incident = incident;

                // Assigning the field before the dialog opens lets DialogClosing validate this new
                // item.
                mRiskAssessment = local_incident.RiskAssessments.AddNewOccurrenceIncidentRiskAssessment(finding);
                EditRiskAssessment(parentWindow, mRiskAssessment);

                if (save)
                    SaveIncident(local_incident);
            }
        }

        /// <summary>
        /// Same flow as the finding overload, but the new item is created without a finding.
        /// </summary>
        public void AddRiskAssessment(IWin32Window parentWindow, BusinessObjectSelection selection, bool save)
        {
            foreach (OccurrenceIncident incident in selection)
            {
                OccurrenceIncident local_incident;

                if (save)
                    local_incident = incident.Clone();
                else local_incident = incident;

                mRiskAssessment = local_incident.RiskAssessments.AddNewOccurrenceIncidentRiskAssessment();
                EditRiskAssessment(parentWindow, mRiskAssessment);

                if (save)
                    SaveIncident(local_incident);
            }
        }

        /// <summary>
        /// Only the first selected item is used to find the parent incident; all selected items are
        /// then edited directly, with no save.
        /// </summary>
        public void EditRiskAssessment(IWin32Window parentWindow, BusinessObjectSelection selection)
        {
            if (selection.Count > 0)
            {
                OccurrenceIncidentRiskAssessment riskAssessment = selection[0] as OccurrenceIncidentRiskAssessment;

                if (riskAssessment != null)
                {
                    OccurrenceIncident incident = riskAssessment.ParentCollection.Parent as OccurrenceIncident;
                    EditRiskAssessment(parentWindow, incident, selection, false);
                }
            }
        }

        /// <summary>
        /// Reloads the incident using the ID of the first selected item's parent, then passes the
        /// save flag on.
        /// </summary>
        public void EditFullIncidentRiskAssessment(IWin32Window parentWindow, BusinessObjectSelection selection, bool save)
        {
            if (selection.Count > 0)
            {
                OccurrenceIncidentRiskAssessment riskAssessment = selection[0] as OccurrenceIncidentRiskAssessment;

                if (riskAssessment != null)
                {
                    OccurrenceIncident inc = riskAssessment.ParentCollection.Parent as OccurrenceIncident;

                    OccurrenceIncident occ_inc = OccurrenceIncident.GetOccurrenceIncident(inc.ID);
                    // A loaded incident with an ID of 0 or less, or one that is new, skips editing
                    // entirely.
                    if ((occ_inc.ID > 0) && (!occ_inc.IsNew))
                    {
                        EditRiskAssessment(parentWindow, occ_inc, selection, save);
                    }
                }
            }
        }

        /// <summary>
        /// With save, each selected item is looked up by ID in a clone of the incident, so edits
        /// land on the clone, which is saved once after all the dialogs. Items with no match in the
        /// clone are skipped. Without save, the selected objects themselves are edited and the
        /// clone goes unused.
        /// </summary>
        private void EditRiskAssessment(IWin32Window parentWindow, OccurrenceIncident incident, BusinessObjectSelection selection, bool save)
        {
            OccurrenceIncident local_inc = incident.Clone();

            foreach (OccurrenceIncidentRiskAssessment riskAssessment in selection)
            {
                if (save)
                    mRiskAssessment = local_inc.RiskAssessments.ItemByID(riskAssessment.ID);
                else mRiskAssessment = riskAssessment;

                if (mRiskAssessment != null)
                {
                    EditRiskAssessment(parentWindow, mRiskAssessment);
                    // Cleared after each dialog so the field stops pointing at an item whose edit
                    // is finished.
                    mRiskAssessment = null;
                }
            }

            if (save)
                SaveIncident(local_inc);
        }

        /// <summary>
        /// 1. BeginEdit on the OccurrenceIncidentRiskAssessment 
        /// 2. Binds the OccurrenceIncidentRiskAssessment to the AddEditRiskAssessmentDialog
        /// 3. Opens the AddEditRiskAssessmentDialog (modal)
        /// OK = ApplyEdit() to the OccurrenceIncidentRiskAssessment
        ///	Cancel = CancelEdit() to the OccurrenceIncidentRiskAssessment
        /// </summary>
		/// <param name="riskAssessment">OccurrenceIncidentRiskAssessment</param>
        private void EditRiskAssessment(IWin32Window parentWindow, OccurrenceIncidentRiskAssessment riskAssessment)
        {
            OccurrenceIncident parentOccInc = riskAssessment.ParentCollection.Parent as OccurrenceIncident;
            // BeginEdit takes the snapshot that CancelEdit restores when the dialog ends with
            // anything other than OK.
            riskAssessment.BeginEdit();

            bool applyChanges;
            using (mView = new AddEditRiskAssessmentDialog())
            {
                mView.DialogClosing += new DialogClosingEventHandler(DialogClosing);
                mView.OwnerList = ReferenceListCache.Instance.GetList("Person");
                // The parent incident's Closed state goes to the dialog along with the item.
                mView.BindRiskAssessment(riskAssessment, parentOccInc.Closed);
                applyChanges = (mView.ShowDialog(parentWindow) == DialogResult.OK);

                mView.UnbindRiskAssessment();
                mView.OwnerList = null;

                if (applyChanges)
                {
                    riskAssessment.ApplyEdit();
                }
                else
                {
                    riskAssessment.CancelEdit();
                }
                // The handler is detached before the dialog is disposed at the end of the using
                // block.
                mView.DialogClosing -= new DialogClosingEventHandler(DialogClosing);
            }
        }

        /// <summary>
        /// For an OK result, copies the matrix values into the risk assessment and re-runs all its
        /// rules. If any rule is broken, it shows them and cancels the close, so the user stays in
        /// the dialog. Other results close without checks.
        /// </summary>
        private void DialogClosing(object sender, DialogClosingEventArgs e)
        {
            if (e.Result == DialogResult.OK)
            {
                mView.SetMatrixValues();
                mRiskAssessment.CheckAllRules();

                if (!mRiskAssessment.IsValid)
                {
                    mView.ShowBrokenRules(mRiskAssessment);
                    e.Cancel = true;
                }
            }

        }

        public void DeleteRiskAssessments(IWin32Window parentWindow, BusinessObjectSelection selection)
        {
            DeleteRiskAssessments(parentWindow, selection, false);
        }

        public void DeleteRiskAssessmentsFromListForm(IWin32Window parentWindow, BusinessObjectSelection selection)
        {
            if (selection == null || selection.Count == 0)
                return;

            OccurrenceIncidentRiskAssessment riskAssessment = selection[0] as OccurrenceIncidentRiskAssessment;
            int incidentID = riskAssessment.ParentID;
            OccurrenceIncident occInc = OccurrenceIncident.GetOccurrenceIncident(incidentID);

            // Returns without deleting if the reloaded incident is null or has a negative ID.
            if (occInc == null ||
                occInc.ID < 0)
            {
                return;
            }
            // Collects the matching items from the reloaded incident, matched by ID; selected
            // items with no match there are dropped.
            BusinessObjectSelection select = new BusinessObjectSelection();

            foreach (OccurrenceIncidentRiskAssessment item in selection)
            {
                if (item != null)
                {

                    OccurrenceIncidentRiskAssessment findingCopy = occInc.RiskAssessments.ItemByID(item.ID);
                    if (findingCopy != null)
                    {
                        select.Add(findingCopy);
                    }
                }
            }

            // Always saves, because the items now belong to a freshly loaded incident.
            DeleteRiskAssessments(parentWindow, select, true);
        }

        public void DeleteRiskAssessments(IWin32Window parentWindow, BusinessObjectSelection selection, bool save)
        {
            // The parent comes from the first selected item; with save it is a clone, and that
            // clone is what gets saved after the removals.
            OccurrenceIncident parentIncident = save ? (OccurrenceIncident)(selection[0] as OccurrenceIncidentRiskAssessment).GetParentIncident().Clone()
                : (selection[0] as OccurrenceIncidentRiskAssessment).GetParentIncident();

            bool finding = false;

            // For example, two items with FindingIDs -1 and 7 set the flag on the second item and
            // choose the with-finding wording; if every item has -1, the no-findings wording is
            // used.
            foreach (OccurrenceIncidentRiskAssessment item in selection)
            {
                if (item.FindingID != -1)
                {
                    finding = true;
                    break;
                }
            }

            using (ConfirmDeletePrompt deleteRiskAssessmentPrompt = new ConfirmDeletePrompt(Strings.SDeleteRiskAssessmentDialogTitle, finding ? Strings.SDeleteRiskAssessmentWithFindingLabel : Strings.SDeleteRiskAssessmentNoFindingsLabel))
            {
                // Any result other than OK returns before anything is removed.
                if (deleteRiskAssessmentPrompt.ShowDialog(parentWindow) != DialogResult.OK)
                {
                    return;
                }
            }

            // Delete each selected Risk Assessment 
            foreach (OccurrenceIncidentRiskAssessment item in selection)
            {
                parentIncident.RiskAssessments.Remove(item);
            }

            if (save)
                SaveIncident(parentIncident);
        }

        /// <summary>
        /// Prefers the injected save helper when one was supplied through the constructor;
        /// otherwise calls Save on the incident directly.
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
    }
}
