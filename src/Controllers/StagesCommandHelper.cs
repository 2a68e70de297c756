/*
 * Applies stage actions (reopen, close, delete, edit) to stages the user selected, which must all
 * belong to the incident of the first selected stage. Each action looks the selected stages up by
 * ID in that incident and changes them. When save is true it works on a clone and saves that clone
 * through SaveIncident; when false it changes the in-memory incident and leaves the save to the
 * caller. ReopenStages and CloseStages fetch the incident again by ID before cloning, while
 * DeleteStages and EditStages clone the in-memory parent. Reopening needs a reason entered in a
 * note dialog, which is added to the incident's notes.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Concurrency;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Notes;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class StagesCommandHelper
    {
        /// <summary>
        /// Null when built with the parameterless constructor, in which case SaveIncident calls
        /// Save on the incident directly.
        /// </summary>
        private readonly BusinessObjectSaveHelper mSaveHelper;
		
		public StagesCommandHelper()
		{
		}

        public StagesCommandHelper(BusinessObjectSaveHelper saveHelper)
        {
            mSaveHelper = saveHelper;
        }

        /// <summary>
        /// Always saves the reopened stages.
        /// </summary>
        public void ReopenStagesSaveIncident(IWin32Window parent, BusinessObjectSelection selection)
        {
            ReopenStages(parent, selection, true);
        }

        public void ReopenStages(IWin32Window parent, BusinessObjectSelection selection, bool save)
        {
            // An empty selection returns before any fetch or dialog.
            if (selection.Count == 0)
            {
                return;
            }

            OccurrenceIncident incident = ((OccurrenceIncidentStage)selection[0]).GetParentIncident();
            OccurrenceIncident realIncident = OccurrenceIncident.GetOccurrenceIncident(incident.ID);
            // With save true the changes go to a clone of the freshly fetched incident; with save
            // false they go to the in-memory parent.
            OccurrenceIncident parentIncident = save ? realIncident.Clone() : incident;

            // Notes are loaded so the reason note is added to the existing ones.
            parentIncident.LoadNotes();

            using (EditNoteDialog dialog = new EditNoteDialog())
            {
                dialog.PromptText = Strings.SReopenStageDialogPrompt;
                dialog.HelpContextLink = "Help_File/Incidents module/MANAGING INCIDENT STAGES.htm";
                dialog.Text = string.Format(Strings.SAddEditNoteText, parentIncident.Number);
                dialog.ErrorText = Strings.SReasonRequired;

                // Cancelling returns before any stage is reopened or any note is added.
                if (dialog.ShowDialog(parent) != DialogResult.OK)
                {
                    return;
                }

                parentIncident.Notes.AddNewNote(dialog.Response, Strings.SReopenStageSubject);
            }

            //Ok -  good to go..
            foreach (OccurrenceIncidentStage selStage in selection)
            {
                // Looked up by ID because parentIncident may be a clone whose stage objects are
                // not the selected ones.
                OccurrenceIncidentStage stage = parentIncident.Stages.ItemByID(selStage.ID);
                stage.ReopenStage();
            }

            if (save)
            {
                SaveIncident(parentIncident);
            }
        }

        /// <summary>
        /// Defaults to not saving.
        /// </summary>
        public void CloseStages(BusinessObjectSelection selection)
        {
            CloseStages(selection, false);
        }

        public void CloseStages(BusinessObjectSelection selection, bool save)
        {
            if (selection.Count == 0)
            {
                return;
            }

            OccurrenceIncident incident = ((OccurrenceIncidentStage)selection[0]).GetParentIncident();
            OccurrenceIncident realIncident = OccurrenceIncident.GetOccurrenceIncident(incident.ID);
            
            OccurrenceIncident parentIncident = save ? realIncident.Clone() : incident;

            foreach (OccurrenceIncidentStage selStage in selection)
            {
                OccurrenceIncidentStage stage = parentIncident.Stages.ItemByID(selStage.ID);
                stage.CloseStage();
            }

            if (save)
            {
                SaveIncident(parentIncident);
            }
        }

        /// <summary>
        /// Deletes without saving.
        /// </summary>
        public void DeleteStagesS(IWin32Window parent, BusinessObjectSelection selection)
        {
            DeleteStages(parent, selection, false);
        }

        public void DeleteStages(IWin32Window parent, BusinessObjectSelection selection, bool save)
        {
            // The user confirms before anything is removed; cancelling leaves the incident
            // unchanged.
            using (DeleteStagePrompt deleteStagePrompt = new DeleteStagePrompt())
            {
                if (deleteStagePrompt.ShowDialog(parent) != DialogResult.OK)
                {
                    return;
                }
            }

            // There is no empty check here, so the selection must hold at least one stage.
            OccurrenceIncident incident = ((OccurrenceIncidentStage)selection[0]).GetParentIncident();
            OccurrenceIncident realIncident = save ? incident.Clone() : incident;

            foreach (OccurrenceIncidentStage selStage in selection)
            {
                realIncident.Stages.Remove(selStage);
                // Risk assessments tied to any finding of the deleted stage are removed; walking
                // backwards means a removal never shifts an entry not yet visited, e.g. with three
                // entries it checks index 2, then 1, then 0.
                foreach (OccurrenceIncidentFinding delFinding in selStage.Findings)
                {
                    for (int i = realIncident.RiskAssessments.Count - 1; i >= 0; i--)
                    {
                        OccurrenceIncidentRiskAssessment risk = realIncident.RiskAssessments[i];
                        if (risk.FindingID == delFinding.ID)
                        {
                            realIncident.RiskAssessments.Remove(risk);
                        }
                    }
                }
                // Classifications tied to the deleted stage's findings are removed the same way.
                foreach (OccurrenceIncidentFinding delFinding in selStage.Findings)
                {
                    for (int i = realIncident.Classifications.Count - 1; i >= 0; i--)
                    {
                        OccurrenceIncidentClassification classification = realIncident.Classifications[i];
                        if (classification.FindingID == delFinding.ID)
                        {
                            realIncident.Classifications.Remove(classification);
                        }
                    }
                }
            }

            if (save)
            {
                SaveIncident(realIncident);
            }
        }

        /// <summary>
        /// Returns only the result of the last EditStage call: with two stages, confirming the
        /// first and cancelling the second gives false. When save is true the incident is saved
        /// whatever that result is.
        /// </summary>
        public bool EditStages(IWin32Window parent, BusinessObjectSelection selection, bool save)
        {
            OccurrenceIncident incident = ((OccurrenceIncidentStage)selection[0]).GetParentIncident();
            OccurrenceIncident realIncident = save ? incident.Clone() : incident;

            bool res = false;
            foreach (OccurrenceIncidentStage selStage in selection)
            {
                OccurrenceIncidentStage stage = realIncident.Stages.ItemByID(selStage.ID);

                res = AddEditIncidentStageDialog.EditStage(parent, stage);
            }

            if (save)
            {
                SaveIncident(realIncident);
            }

            return res;
        }

        /// <summary>
        /// Saving through the helper routes failures and concurrency conflicts to its handlers;
        /// without a helper, Save is called directly.
        /// </summary>
        private void SaveIncident(OccurrenceIncident incident)
        {
            if (mSaveHelper != null)
            {
                mSaveHelper.SaveBusinessObject(incident);
                return;
            }
            incident.Save();
        }
    }
}
