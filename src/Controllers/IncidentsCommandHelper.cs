using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Notes;
using OblaVo.Bacchus.Common.Windows.Selection;
using OblaVo.Bacchus.Common.Windows.Workflow;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Windows.Occurrences.IncidentProperties;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    /// <summary>
    /// Implements the methods for letting the user work with an incident.
    /// </summary>
    public class IncidentsCommandHelper
    {
        /// <summary>
        /// Helper used to save business objects; when null the incident saves itself.
        /// </summary>
        private readonly BusinessObjectSaveHelper mSaveHelper;

        /// <summary>
        /// Incident whose workflow is currently being edited.
        /// </summary>
        private OccurrenceIncident mWorkflowIncident;

        /// <summary>
        /// Exported dates of incidents as they were before the current export, keyed by incident ID.
        /// </summary>
        private readonly Dictionary<int, string> mPreviouslyExportedDates = new Dictionary<int, string>();

        /// <summary>
        /// Create a new instance of <see cref="IncidentsCommandHelper" />.
        /// </summary>
	    public IncidentsCommandHelper()
	    {
	    }

        /// <summary>
        /// Create a new instance of <see cref="IncidentsCommandHelper" />.
        /// </summary>
        /// <param name="saveHelper">Saving business object helper to be used by the command helper.</param>
        public IncidentsCommandHelper(BusinessObjectSaveHelper saveHelper)
        {
            mSaveHelper = saveHelper;
        }

		#region Methods (generic commands)

        /// <summary>
        /// Re-open an incident.
        /// The job of this method is to re-open the incident, add note and save the incident.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="incident">Incident to re-open.</param>
        public void ReopenIncident(IWin32Window parent, OccurrenceIncident incident)
        {
            BusinessObjectSelection selection = new BusinessObjectSelection {incident};

            ReopenIncidents(parent, selection);
        }

        /// <summary>
        /// Re-open an incident.
        /// The job of this method is to re-open selected incidents and add notes.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="selection">Incidents to re-open.</param>
        public void ReopenIncidents(IWin32Window parent, BusinessObjectSelection selection)
        {
            ReopenIncidents(parent, selection, false);
        }

        /// <summary>
        /// Re-open selected incidents and add relevant notes.
        /// </summary>
        /// <param name="parent">Parent control.</param>
        /// <param name="selection">Selection of records that need re-opening.</param>
        /// <param name="save">
        /// <c>true</c> = Saves the work object directly on the databse;
        /// <c>false</c> = Works on the work object without saving it on database.
        /// </param>
        public void ReopenIncidents(IWin32Window parent, BusinessObjectSelection selection, bool save)
        {
            // In save mode, the note and the reopen are applied to a clone and saved. Otherwise
            // the incident in the selection changes and nothing is saved.
            foreach (OccurrenceIncident incident in selection)
            {
                OccurrenceIncident workSubject = save ? incident.Clone() : incident;

                // A reopen only happens once a reason note has been entered. If the note is empty
                // or cancelled, the incident is skipped.
                if (AddIncidentNote(parent, workSubject, Strings.SReopenIncidentSubject, Strings.SReopenIncidentDialogPrompt, Strings.SReasonRequired, false, "Help_File/Incidents module/HOW TO CLOSEREOPENINCIDENTS.htm"))
                {
                    workSubject.ReopenIncident();

                    if (save)
                    {
                        SaveIncident(workSubject);
                    }
                }
            }
        }

        /// <summary>
        /// Adds the incident note.
        /// </summary>
        /// <param name="parent">The parent.</param>
        /// <param name="dataSource">The data source.</param>
        /// <param name="subject">The subject.</param>
        /// <param name="dialogPrompt">The dialog prompt.</param>
        /// <param name="errorText">The error text.</param>
        /// <param name="save">if set to <c>true</c> [save].</param>
        /// <param name="helpContextLink">The help context link.</param>
        /// <returns></returns>
        private bool AddIncidentNote(IWin32Window parent, OccurrenceIncident dataSource, string subject, string dialogPrompt, string errorText, bool save, string helpContextLink)
        {
            // Take a clone of the incident if it's required to save the work object directly 
            // to the database.
            OccurrenceIncident workSubj = save ? dataSource.Clone() : dataSource;

            // The notes are loaded before a new one is added, so the new note joins the existing
            // collection.
            workSubj.LoadNotes();

            // The dialog title uses the original incident's number, which a clone shares.
            string newNote = EditNote(parent, string.Empty, dialogPrompt, dataSource.Number, errorText, false, helpContextLink);

            // A cancelled dialog returns null, and an empty response counts as no note too.
            if (!string.IsNullOrEmpty(newNote))
            {
                workSubj.Notes.AddNewNote(newNote, subject);

                if (save)
                {
                    SaveIncident(workSubj);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Close an incident.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="incident">Incident to close.</param>
        public void CloseIncident(IWin32Window parent, OccurrenceIncident incident)
        {
            BusinessObjectSelection selection = new BusinessObjectSelection {incident};

            CloseIncidents(parent, selection);
        }

        /// <summary>
        /// Delete an incident.
        /// The job of this method is to delete a single incident and saves it to the database.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="incident">Incident to be deleted.</param>
        /// <returns></returns>
        public bool DeleteIncident(IWin32Window parent, OccurrenceIncident incident)
        {
            BusinessObjectSelection selection = new BusinessObjectSelection { incident };

            DeleteIncidents(parent, selection);
            
            // Deletion can be refused at the prompt or blocked by findings, so success is read
            // back from the incident's own flag.
            if (incident.IsDeleted)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Close selected incidents.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="selection">Incidents to close.</param>
        public void CloseIncidents(IWin32Window parent, BusinessObjectSelection selection)
        {
            CloseIncidents(parent, selection, false);
        }

        /// <summary>
        /// Close selected incidents.
        /// </summary>
        /// <param name="parent">Parent control.</param>
        /// <param name="selection">Incidents to be closed.</param>
        /// <param name="save">
        /// <c>true</c> = Saves the work object directly on the databse;
        /// <c>false</c> = Works on the work object without saving it on database.
        /// </param>
        public void CloseIncidents(IWin32Window parent, BusinessObjectSelection selection, bool save)
        {
            foreach (OccurrenceIncident incident in selection)
            {
                OccurrenceIncident workObject = save ? incident.Clone() : incident;

                workObject.CloseIncident();

                if (save)
                {
                    SaveIncident(workObject);
                }
            }
        }

        /// <summary>
        /// Deletes selected incidents and save it in the database.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="selection">Incidents to delete.</param>
        public void DeleteIncidents(IWin32Window parent, BusinessObjectSelection selection)
        {
            DeleteIncidents(parent, selection, false);
        }

        /// <summary>
        /// Deletes selected incidents.
        /// </summary>
        /// <param name="parent">Parent control.</param>
        /// <param name="selection">Incidents to be deleted.</param>
        /// <param name="clone">
        /// <c>true</c> = Works on a clone of each incident;
        /// <c>false</c> = Works on the incident itself.
        /// </param>
        public void DeleteIncidents(IWin32Window parent, BusinessObjectSelection selection, bool clone)
        {
            using (DeleteIncidentPrompt prompt = new DeleteIncidentPrompt())
            {
                if (prompt.ShowDialog(parent) == DialogResult.OK)
                {
                    //check for audit associated findngs delete
                    int count = selection.Count;
                    // With one selected incident that has audit-related findings, the
                    // single-delete message is shown and nothing is deleted.
                    if ((count == 1 && selection[0] != null && ((OccurrenceIncident)selection[0]).AuditRelatedFindingsCount > 0))
                    {
                        AuditAssociatedNcPrompt  p = new AuditAssociatedNcPrompt{PromptText = Strings.SAuditAssociatedFindingsSingleDeletePrompt};
                        p.ShowDialog(parent);
                        return;
                    }
                    else
                    {
                        // With several incidents, one that has audit-related findings cancels the
                        // whole batch before anything is deleted. This check must stay ahead of
                        // the delete loop, or part of the selection would already be gone.
                        foreach (OccurrenceIncident inc in selection)
                        {
                            if (inc.AuditRelatedFindingsCount > 0)
                            {
                                AuditAssociatedNcPrompt p = new AuditAssociatedNcPrompt { PromptText = Strings.SAuditAssociatedFindingsPrommpt };
                                p.ShowDialog(parent);
                                return;
                            }
                        }
                    }

                    foreach (OccurrenceIncident incident in selection)
                    {
                        OccurrenceIncident workObject = clone ? incident.Clone() : incident;

                        // The prompt's option decides whether the linked occurrences are deleted
                        // along with the incident or left in place.
                        if (prompt.DeleteOccurrences)
                        {
                            workObject.Delete();
                        }
                        else
                        {
                            workObject.DeleteWithoutOccurrences();
                        }

                        // The status check runs after the incident is marked deleted, and any
                        // managed attachments it reports are handed to the incident so they can be
                        // removed when it is saved.
                        IDeleteStatusCheckResult statusCheckResult = workObject.StatusCheck();
                        if (statusCheckResult.DeletableManagedAttachments != null && statusCheckResult.DeletableManagedAttachments.Count > 0)
                        {
                            workObject.ManagedDeletePaths = statusCheckResult.DeletableManagedAttachments;
                            
                        }
                        // Every incident is saved here, including when work was done on the
                        // original instead of a clone.
                        SaveIncident(workObject);
                    }
                }
            }
        }

        /// <summary>
        /// Add Stage
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="selection">Incidents.</param>
        /// <remarks>
        /// Add Stage to the specified incident when the Add stage event is fired.
        /// </remarks>
        public void AddStage(IWin32Window parent, BusinessObjectSelection selection)
        {
            AddStage(parent, selection, false);
        }

        /// <summary>
        /// Adds selected stage to the selected incidents.
        /// </summary>
        /// <param name="parent">Parent control.</param>
        /// <param name="selection">Incidents to add the stage to.</param>
        /// <param name="save">
        /// <c>true</c> = Saves the work object directly on the databse;
        /// <c>false</c> = Works on the work object without saving it on database.
        /// </param>
        public void AddStage(IWin32Window parent, BusinessObjectSelection selection, bool save)
        {
            foreach (OccurrenceIncident incident in selection)
            {
                // Take a clone of the incident if it's required to save the work object directly 
                // to the database.
                OccurrenceIncident workObj = save ? incident.Clone() : incident;

                // The stage dialog is given the original incident rather than the clone.
                OccurrenceIncidentStage incidentStage = AddEditIncidentStageDialog.AddStage(parent, incident);

                if (incidentStage != null)
                {
                    // Passing -1 as the position inserts the new stage without a specific insert
                    // ID.
                    workObj.Stages.InsertOccurrenceIncidentStage(incidentStage, -1);


                    if (save)
                    {
                        SaveIncident(workObj);
                    }
                }
            }                
        }

        /// <summary>
        /// Edit incident incidents workflow.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="selection">incidents</param>
        /// <param name="stageTypes">Available stage types.</param>
        /// <returns><b>True</b> if the changes to the incident has been done and accepted by the user, otherwise <b>false</b>.</returns>
        public bool EditWorkflow(IWin32Window parent, BusinessObjectSelection selection, OccurrenceIncidentStageTypeLookupList stageTypes)
        {
            return EditWorkflow(parent, selection, stageTypes, false);
        }

        /// <summary>
        /// Edit selected incidents workflow.
        /// </summary>
        /// <param name="parent">Parent control.</param>
        /// <param name="selection">Incidents.</param>
        /// <param name="stageTypes">Available stage types.</param>
        /// <param name="save">
        /// <c>true</c> = Saves the work object directly on the databse;
        /// <c>false</c> = Works on the work object without saving it on database.
        /// </param>
        /// <returns><b>True</b> if the changes to the task has been done and accepted by the user, otherwise <b>false</b>.</returns>
        public bool EditWorkflow(IWin32Window parent, BusinessObjectSelection selection, OccurrenceIncidentStageTypeLookupList stageTypes, bool save)
        {
            // Holds the workflow status
            // true = User clicked OK
            // false = User clicked cancel or is opening held that is empty.
            bool dialogResult = false;

            foreach (OccurrenceIncident incident in selection)
            {
                // Take a clone of the incident if it's required to save the work object directly 
                // to the database.
                OccurrenceIncident workObj = save ? incident.Clone() : incident;

                // BeginEdit and the ApplyEdit or CancelEdit that follows bracket the dialog, so a
                // cancelled workflow edit rolls the incident back.
                workObj.BeginEdit();

                if (EditWorkflow(parent, workObj))
                {
                    workObj.ApplyEdit();

                    // The result is true if any one incident in the selection was accepted, even
                    // when others were cancelled.
                    dialogResult = true;

                    if (save)
                    {
                        SaveIncident(workObj);
                    }
                }
                else
                {
                    workObj.CancelEdit();
                }

            }

            return dialogResult;

        }  

        /// <summary>
        /// Edits the workflow.
        /// </summary>
        /// <param name="parent">The parent window.</param>
        /// <param name="incident">The incident.</param>
        /// <returns>True if data was modified.</returns>
        private bool EditWorkflow(IWin32Window parent, OccurrenceIncident incident)
        {
            // The dialog event handlers have no other way to reach the incident, so it is kept in
            // a field for the life of the dialog and cleared in the finally block.
            mWorkflowIncident = incident;

            try
            {
                // A user without edit-workflow permission still gets the dialog, but only to view
                // it. The audit-trail option follows its own permission.
                bool viewOnly = !AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditWorkflow, mWorkflowIncident);

                using (var workflowDialog = 
                    new AddEditWorkflowDialog(viewOnly, AuthorisationManager.Instance.IsAllowed(SecurableCommandID.ViewAudittrail, mWorkflowIncident)))
                {
                    workflowDialog.HelpContextKeyword = "Help_File/Incidents module/WORKFLOW EDITOR.htm";
                    workflowDialog.InsertWorkflowItem +=new InsertWorkflowItemEventHandler(mWorkflowDialog_InsertWorkflowItem);
                    workflowDialog.WorkflowItemCustomDisplayText += new WorkflowItemCustomDisplayValueHandler(mWorkflowDialog_WorkflowItemCustomDisplayText);
                    
                    workflowDialog.Bind(incident.StageWorkflows);

                    // This cast assumes the parent window is a Form. Any other IWin32Window throws
                    // InvalidCastException here.
                    workflowDialog.Icon = ((Form)parent).Icon;

                    bool result = (workflowDialog.ShowDialog(parent) == DialogResult.OK);

                    // The dialog is unbound before it is disposed, after the user has closed it
                    // either way.
                    workflowDialog.Unbind();

                    workflowDialog.InsertWorkflowItem += new InsertWorkflowItemEventHandler(mWorkflowDialog_InsertWorkflowItem);

                    return result;
                }
            }
            finally
            {
                mWorkflowIncident = null;
            }
        }

        private void mWorkflowDialog_WorkflowItemCustomDisplayText(object sender, CustomWorkflowDisplayValueArgs e)
        {
            // This handler reads mWorkflowIncident, which is set only while the workflow dialog is
            // open. If it fired after the dialog closed, the field would be null here.
            OccurrenceIncidentStage occurrenceIncidentStage = mWorkflowIncident.Stages.ItemByID(e.WorkflowItem.RelatedItemID);

            if (occurrenceIncidentStage != null)
            {
                e.CustomDisplayText = occurrenceIncidentStage.StageTypeDescription;
            }
        }

        private void mWorkflowDialog_InsertWorkflowItem(object sender, int insertID)
        {
            // The sender is cast to a window so the stage dialog opens on top of the workflow
            // dialog rather than on the original parent.
            OccurrenceIncidentStage incidentStage = AddEditIncidentStageDialog.AddStage((IWin32Window)sender, mWorkflowIncident);

            if (incidentStage != null)
            {
                // The stage goes in at the position the dialog asked for. The add-stage command
                // passes -1 for the same call.
                mWorkflowIncident.Stages.InsertOccurrenceIncidentStage(incidentStage, insertID);
            }
        }

        /// <summary>
        /// Saves the incident in the database.
        /// </summary>
        /// <param name="incident">The incident to save.</param>
        /// <remarks>Should not, but will throw if the database is offline.</remarks>
        public void SaveIncident(OccurrenceIncident incident)
        {
            // A supplied save helper takes over saving. Without one, the incident saves itself.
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
        /// Show incidents properties.
        /// </summary>
        /// <param name="parent">Parent control.</param>
        /// <param name="selection">Incidents to be shown.</param>
        public void ShowIncidentProperties(IWin32Window parent, BusinessObjectSelection selection)
        {
            // Only the first selected incident is shown, and an empty selection throws here. The
            // dialog works on a clone, so a cancel never touches the incident in the list.
            var workobj = ((OccurrenceIncident)selection[0]).Clone();

            IncidentPropertiesDialog properties = new IncidentPropertiesDialog(workobj, workobj.Closed);

            // Initialise multi-page data properties if necessary
            workobj.LoadCosts();
            workobj.LoadAttachments();
            workobj.LoadNotes();

            // The edit begins after the notes, costs and attachments are loaded, so CancelEdit
            // does not unload them.
            workobj.BeginEdit();

            if (properties.ShowDialog(parent) == DialogResult.OK)
            {
                workobj.ApplyEdit();

                SaveIncident(workobj);
            }
            else
            {
                workobj.CancelEdit();
            }
        }

        #endregion

        #region Methods (buttons in incidents properties form)

        /// <summary>
        /// Delete selected occurrences from an incident.
        /// </summary>
        /// <param name="incident">Incident to delete occurrences from.</param>
        /// <param name="selection">List of occurrences to remove.</param>
        public void DeleteOccurrences(OccurrenceIncident incident, BusinessObjectSelection selection)
        {    
            // Remove the occurrences from the incident.
            var occur = from item in selection
                           let occurrence = item as Occurrence
                           where incident.Occurrences.Contains(occurrence)
                           select occurrence;

            // The query runs while the collection is being changed. Each Remove alters the list
            // that the where clause checks.
            foreach (Occurrence occurrence in occur)
            {
                incident.Occurrences.Remove(occurrence);
            }
            
            // Save the changes to this incident.
            SaveIncident(incident);
        }

        /// <summary>
        /// Delete the selected occurences from a incidents
        /// </summary>
        /// <param name="parentForm"></param>
        /// <param name="incident"></param>
        /// <param name="occurrence"></param>
        /// <param name="save"></param>
        public void DeleteOccurrence(IWin32Window parentForm, OccurrenceIncident incident, Occurrence occurrence, bool save)
        {
            // First get an actual instance of the work object.
            OccurrenceIncident workObj = save ? incident.Clone() : incident;

            // In save mode the occurrence is cloned too, so the Contains check below relies on how
            // the collection compares items, not on object identity.
            Occurrence workOcc = save ? occurrence.Clone() : occurrence;

            using (ConfirmDeleteOccurrencePrompt deleteOccurrence = new ConfirmDeleteOccurrencePrompt())
            {
                deleteOccurrence.Text = "Delete Occurrence Confirmation";
                // This cast assumes the parent window is a Form.
                deleteOccurrence.Icon = ((Form)parentForm).Icon;


                // Only Cancel stops the delete, so any other result goes ahead.
                if (deleteOccurrence.ShowDialog(parentForm) == DialogResult.Cancel)
                {
                    return;
                }
            }

            // Make sure that the incident's occurrences are loaded
            workObj.LoadOccurrences();

            // Remove the selected occurrences form the list of occurrences belongs to the incident recommendataions
            if (workObj.Occurrences.Contains(workOcc))
            {
                workObj.Occurrences.Remove(workOcc);
            }

            // Save the work object if it's required.
            if (save)
            {
                SaveIncident(workObj);
            }
        }

        /// <summary>
        /// Remove a list of occurrences from the selected incident.
        /// </summary>
        /// <param name="incident">Incident to remove occurrences from.</param>
        /// <param name="selection">List of occurrences to be disassociated from the event.</param>
        public void DissociateOccurrences(OccurrenceIncident incident, BusinessObjectSelection selection)
        {
            // Get the occurrences to delete from this incident.
            var occur =
                from obj in selection
                let occurrence = obj as Occurrence
                where incident.Occurrences.Contains(occurrence)
                select occurrence;

            // As with the delete path, removal happens while the filtering query is being
            // enumerated.
            foreach (Occurrence occurrence in occur)
            {
                incident.Occurrences.Remove(occurrence);
            }

            // Save the changes to this incident.
            SaveIncident(incident);
        }

        /// <summary>
        /// Add an incident note.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="dataSource">The source object for which to add the note.</param>
        /// <returns><b>True</b> if a note has been added, otherwirse <b>false</b>.</returns>
        public bool AddIncidentNote(IWin32Window parent, OccurrenceIncident dataSource)
        {
            return AddIncidentNote(parent, dataSource, false);
        }

        /// <summary>
        /// Add an incident note.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="dataSource">The source object for which to add the note.</param>
        /// <param name="save">
        /// <c>true</c> = Saves the work object directly on the databse;
        /// <c>false</c> = Works on the work object without saving it on database.
        /// </param>
        /// <returns><b>True</b> if a note has been added, otherwirse <b>false</b>.</returns>
        public bool AddIncidentNote(IWin32Window parent, OccurrenceIncident dataSource, bool save)
        {
            return AddIncidentNote(parent, dataSource, string.Empty, string.Empty, null, save);
        }

        /// <summary>
        /// Add an incident note.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="dataSource">The source object for which to add the note.</param>
        /// <param name="subject">Subject of the note.</param>
        /// <param name="dialogPrompt">Text to display in the add note dialog prompt.</param>
        /// <param name="errorText">Error text to display in the add note dialog.</param>
        /// <param name="save">
        /// <c>true</c> = Saves the work object directly on the databse;
        /// <c>false</c> = Works on the work object without saving it on database.
        /// </param>
        /// <returns><b>True</b> if a note has been added, otherwirse <b>false</b>.</returns>
        public bool AddIncidentNote(IWin32Window parent, OccurrenceIncident dataSource, string subject, string dialogPrompt, string errorText, bool save)
        {
            // Take a clone of the incident if it's required to save the work object directly 
            // to the database.
            OccurrenceIncident workSubj = save ? dataSource.Clone() : dataSource;

            workSubj.LoadNotes();

            string newNote = EditNote(parent, string.Empty, dialogPrompt, dataSource.Number, errorText, false);

            if (!string.IsNullOrEmpty(newNote))
            {
                workSubj.Notes.AddNewNote(newNote, subject);

                if (save)
                {
                    SaveIncident(workSubj);
                }

                return true;
            }

            return false;
        }

        /// <summary>
        /// Edit an existing incident note.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="dataSource">The source object for which to edit the note.</param>
        /// <param name="note">Note to edit.</param>
        public void EditIncidentNote(IWin32Window parent, OccurrenceIncident dataSource, OccurrenceIncidentNote note)
        {
            // Notes on a closed incident, or notes the user may not edit, open read-only. Any
            // non-empty response still overwrites the text, so an unchanged read-only response is
            // written back as it was.
            string editedText = EditNote(parent, note.NoteText, "", dataSource.Number, null, dataSource.Closed || !AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditDocumentNote, note));

            if (!string.IsNullOrEmpty(editedText))
            {
                note.NoteText = editedText;
            }
        }

        /// <summary>
        /// On an edit note dialog button click adds or edits a note.
        /// </summary>
        /// <param name="parentWindow">Parent window for the control.</param>
        /// <param name="noteText">Text to display in the note dialog.</param>
        /// <param name="dialogText">Text to display in the note dialog prompt.</param>
        /// <param name="identifier">The identifier of the parent business object.</param>
        /// <param name="errorText">Error text to display in the note dialog.</param>
        /// <param name="readOnly">Enable/disable editing to the text in the note dialog.</param>
        /// <returns>A string of the new note.</returns>
        private static string EditNote(IWin32Window parentWindow, string noteText, string dialogText, string identifier, string errorText, bool readOnly)
        {
            return EditNote(parentWindow, noteText, dialogText, identifier, errorText, readOnly, null);
        }

        /// <summary>
        /// On an edit note dialog button click adds or edits a note.
        /// </summary>
        /// <param name="parentWindow">Parent window for the control.</param>
        /// <param name="noteText">Text to display in the note dialog.</param>
        /// <param name="dialogText">Text to display in the note dialog prompt.</param>
        /// <param name="identifier">The identifier of the parent business object.</param>
        /// <param name="errorText">Error text to display in the note dialog.</param>
        /// <param name="readOnly">Enable/disable editing to the text in the note dialog.</param>
        /// <param name="helpContextLink">Help link shown by the note dialog.</param>
        /// <returns>A string of the new note.</returns>
        private static string EditNote(IWin32Window parentWindow, string noteText, string dialogText, string identifier, string errorText, bool readOnly, string helpContextLink)
        {
            using (EditNoteDialog editNote = new EditNoteDialog(readOnly))
            {
                // An empty prompt or error text keeps the dialog's defaults.
                if (!string.IsNullOrEmpty(dialogText))
                {
                    editNote.PromptText = dialogText;
                }

                editNote.Response = noteText;

                if (!string.IsNullOrEmpty(helpContextLink))
                {
                    editNote.HelpContextLink = helpContextLink;
                }

                // Set the title of the note dialog.
                editNote.Text = string.Format(Strings.SAddEditNoteText, identifier);
                
                // Set the error text to display in the edit note dialog.
                if (!string.IsNullOrEmpty(errorText))
                {
                    editNote.ErrorText = errorText;
                }

                bool result = (editNote.ShowDialog(parentWindow) == DialogResult.OK);

                if (result)
                {
                    return editNote.Response;
                }

                return null;
            }
        }

        /// <summary>
        /// Delete the selected incidents notes.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="dataSource">The source object for which to delete the note.</param>
        /// <param name="selection">A list of notes to delete.</param>
        public void DeleteIncidentNotes(IWin32Window parent, OccurrenceIncident dataSource, BusinessObjectSelection selection)
        {
            ArrayList notes = new ArrayList();

            // The selection is copied first, so removing notes does not change a collection that
            // is still being enumerated.
            foreach (OccurrenceIncidentNote note in selection)
            {
                notes.Add(note);
            }

            foreach (OccurrenceIncidentNote note in notes)
            {
                dataSource.Notes.Remove(note);
            }
        }

        /// <summary>
        /// Show the incident notes properties.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="dataSource">The source object for which to show notes.</param>
        /// <param name="save">
        /// <c>true</c> = Saves the work object directly on the databse;
        /// <c>false</c> = Works on the work object without saving it on database.
        /// </param>
        /// <returns><b>True</b> if the changes to the incident has been done and accepted by the user, otherwise <b>false</b>.</returns>
        public bool ShowNotesProperties(IWin32Window parent, OccurrenceIncident dataSource, bool save)
        {
            // The notes page and the general properties both open at page index 0. Attachments use
            // index 1.
            return ShowProperties(parent, 0, dataSource, save);
        }

        /// <summary>
        /// Show attachments tab.
        /// </summary>
        /// <param name="parent">Parent control.</param>
        /// <param name="dataSource">The incident.</param>
        /// <param name="save">True if the data should be saved.</param>
        /// <returns>True if the changes were accepted by the user</returns>
        public bool ShowAttachmentProperties(IWin32Window parent, OccurrenceIncident dataSource, bool save)
        {
            return ShowProperties(parent, 1, dataSource, save);
        }

        /// <summary>
        /// Show the selected incident properties.
        /// </summary>
        /// <param name="parent">Parent control.</param>
        /// <param name="dataSource">The incident for which to show the properties.</param>
        /// <param name="save">
        /// <c>true</c> = Saves the work object directly on the databse;
        /// <c>false</c> = Works on the work object without saving it on database.
        /// </param>
        /// <returns><b>True</b> if the changes to the incident has been done and accepted by the user, otherwise <b>false</b>.</returns>
        public bool ShowIncidentProperties(IWin32Window parent, OccurrenceIncident dataSource, bool save)
        {
            return ShowProperties(parent, 0, dataSource, save);
        }

        /// <summary>
        /// Show the selected incident properties.
        /// </summary>
        /// <param name="parent">Parent control.</param>
        /// <param name="pageIndex">The page index for which to show the data.</param>
        /// <param name="dataSource">The incident for which to show the properties.</param>
        /// <param name="save">
        /// <c>true</c> = Saves the work object directly on the databse;
        /// <c>false</c> = Works on the work object without saving it on database.
        /// </param>
        /// <returns><b>True</b> if the changes to the incident has been done and accepted by the user, otherwise <b>false</b>.</returns>
        private bool ShowProperties(IWin32Window parent, int pageIndex, OccurrenceIncident dataSource, bool save)
        {
            // Take a clone of the incident if it's required to save the work object directly 
            // to the database.
            OccurrenceIncident workObj = save ? dataSource.Clone() : dataSource;

            //HACK : Forces the notes, attachments and costs to always be loaded. This is a concern
            //       because we are now retrieving attachments in full.
            workObj.LoadNotes();
            workObj.LoadAttachments();
            workObj.LoadCosts();

            using (IncidentPropertiesDialog properties = new IncidentPropertiesDialog(workObj, pageIndex, workObj.Closed))
            {
                // Show the dialog and allow the user to accept the changes to the data or not.
                bool result = (properties.ShowDialog(parent) == DialogResult.OK);

                if (result)
                {
                    // Without save, edits go straight to the incident passed in and stay there
                    // even when the dialog is cancelled, because no edit bracket is opened.
                    if (save)
                    {
                        SaveIncident(workObj);
                    }
                }

                return result;
            }
        }

        #endregion

        #region Methods (misc)

        /// <summary>
        /// Adds an attachment to the selected incident.
        /// </summary>
        /// <param name="parent">Parent form.</param>
        /// <param name="incident">The incident to which to add the attachment.</param>
        /// <param name="save">
        /// <c>true</c> = Saves the work object directly on the databse;
        /// <c>false</c> = Works on the work object without saving it on database.
        /// </param>
        /// <returns>True if an attachment was added to the incident, otherwise <b>false</b>.</returns>
        public bool AddAttachment(IWin32Window parent, OccurrenceIncident incident, bool save)
        {
            // Take a clone of the incident if it's required to save the work object directly 
            // to the database.
            OccurrenceIncident workObj = save ? incident.Clone() : incident;
            
            // Load the existing attachments.
            workObj.LoadAttachments();

            // Existing attachments are loaded first so the new one is added to the full list.
            bool dialogResult = AttachmentsCommandHelper.AddAttachment(parent, workObj, ModuleKey.Incidents);

        
            if (dialogResult)
            {
                if (save)
                {
                    SaveIncident(workObj);
                    
                }
            }

            return dialogResult;
        }

        public void TransferOccurrenceFromIncident(IWin32Window parent, OccurrenceIncident incident, Occurrence occurrence)
        {
            TransferOccurrenceFromIncident(parent, incident, occurrence, false);
        }

        public void TransferOccurrenceFromIncident(IWin32Window parent, OccurrenceIncident incident, Occurrence occurrence, bool save)
        {
            // Take a clone of the incident if it's required to save the work object directly 
            // to the database.
            OccurrenceIncident workIncident = save ? incident.Clone() : incident;

            //Only load those incidents that still in progress, other than this one
            Conjunction condition = new Conjunction()
                                        {
                                            { "OccurrenceIncident.StatusID", Operator.NotEquals, 2 },
                                            { "OccurrenceIncident.ID", Operator.NotEquals, workIncident.ID }
                                        };

            ArrayList availableItemTypes = new ArrayList(){"OccurrenceIncident"};
            SelectResult result = 
                SelectItemForm.SelectItem(parent, availableItemTypes, false, "OccurrenceIncident", condition);
            // A transfer needs exactly one item to be chosen, and it must be a different incident.
            if (result != null && result.SelectedItems.Count == 1 && result.SelectedItems[0].ItemId != incident.ID)
            {
                OccurrenceIncident incidentSelected = OccurrenceIncident.GetOccurrenceIncident(result.SelectedItems[0].ItemId);

                // The occurrence is queued for transfer and taken out of the list without being
                // deleted, so the move is done when the incident is saved.
                workIncident.OccurrenceTransferQueue.Add(occurrence, incidentSelected);
                workIncident.Occurrences.RemoveItemNoDelete(occurrence);
            }

            // In save mode the incident is saved even when nothing was selected.
            if (save)
            {
                SaveIncident(workIncident);
            }
        }

        public void NominateMainOccurrence(OccurrenceIncident incident, Occurrence occ, bool save)
        {
            // Take a clone of the incident if it's required to save the work object directly 
            // to the database.
            OccurrenceIncident workIncident = save ? incident.Clone() : incident;

            // A null occurrence changes nothing and nothing is saved.
            if (occ != null)
            {
                workIncident.NominateMainOccurrence(occ.ID);

                if (save)
                {
                    SaveIncident(workIncident);
                }
            }
        }
        #endregion

        /// <summary>
        /// Handles exporting of incidents.
        /// </summary>
        /// <param name="selection">Collection of incidents to export.</param>
        public void ExportIncidents(BusinessObjectSelection selection)
        {
            // The map is rebuilt on every export, so only incidents touched by this run can be
            // restored. The exported callback adds by ID, so an incident listed twice in one
            // selection would hit a duplicate key here.
            mPreviouslyExportedDates.Clear();

            // try to export the incidents and notify if some have already been exported
            if (!ExportHelper.ExportIncidents(selection, OnBusinessObjectExported))
            {
                // set wrapper exported stuff
                foreach (OccurrenceIncident occurrenceIncident in selection.Cast<OccurrenceIncident>().Where(occurrenceIncident => mPreviouslyExportedDates.ContainsKey(occurrenceIncident.ID)))
                {
                    // When the export helper reports failure, each incident that had been stamped
                    // gets its earlier exported date written back and saved again, so a failed
                    // export leaves the stored dates as they were. The stamp was saved from a
                    // refetched copy, so the date goes back onto the stored incident: the selected
                    // one still holds the old date and would not count as changed.
                    SetExportedDate(OccurrenceIncident.GetOccurrenceIncident(occurrenceIncident.ID), mPreviouslyExportedDates[occurrenceIncident.ID]);
                }
            }
        }

        /// <summary>
        /// Event raised when a business object has been exported.
        /// </summary>
        /// <param name="sender">Source of event.</param>
        /// <param name="e">Arguments associated with event.</param>
        private void OnBusinessObjectExported(object sender, ImportExport.BusinessObjectExportedEventArgs e)
        {
            // Wrappers that hold anything other than an incident are ignored, and their dates are
            // neither recorded nor changed.
            OccurrenceIncident occurrenceIncident = e.Wrapper.InnerObject as OccurrenceIncident;

            if (occurrenceIncident == null)
            {
                return;
            }

            // save the exported date which was set then reset it
            mPreviouslyExportedDates.Add(occurrenceIncident.ID, occurrenceIncident.ExportedDate);

            // The "g" format gives the current culture's short date and short time, for example
            // 25/03/2024 14:05 under en-GB. The value is kept as a string, so it follows whatever
            // culture the client runs with.
            SetExportedDate(occurrenceIncident, DateTime.Now.ToString("g"));
        }

        /// <summary>
        /// Sets the exported date for the provided incident.
        /// </summary>
        /// <param name="occurrenceIncident">Occurrence incident to set exported date on.</param>
        /// <param name="exportedDate">Exported date to set.</param>
        private void SetExportedDate(OccurrenceIncident occurrenceIncident, string exportedDate)
        {
            // The date is always written to a clone and saved from there, so the incident held in
            // the selection keeps its in-memory state while the stored copy changes.
            OccurrenceIncident workOccurenceIncident = occurrenceIncident.Clone();

            workOccurenceIncident.ExportedDate = exportedDate;
            SaveIncident(workOccurenceIncident);
        }
    }
}
