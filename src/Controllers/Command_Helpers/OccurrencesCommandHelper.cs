/*
 * Turns occurrence commands from the user interface into dialogs and business object changes. It
 * covers accepting occurrences into an incident, rejecting, deleting, and editing notes,
 * properties and attachments. Several methods take a save flag: when it is true they work on a
 * clone and persist it through SaveOccurrence, and when it is false they change the passed object
 * and do not save it. SaveOccurrence uses the injected save helper when one was given and
 * otherwise calls Save on the object. Accepting does not save anything; it builds an incident and
 * opens it in a details window.
 */
using System.Collections;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Notes;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Windows.Occurrences.OccurrenceProperties;
using Csla;
using Csla.Core;

using OblaVo.Bacchus.BusinessObjects.CommonTypes;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    public class OccurrencesCommandHelper
    {
        /// <summary>
        /// Optional dependency; when it is null, SaveOccurrence calls Save on the occurrence
        /// itself.
        /// </summary>
        private readonly BusinessObjectSaveHelper mSaveHelper;

        /// <summary>
        /// Leaves mSaveHelper null, so every save made by this instance goes directly through the
        /// occurrence's own Save.
        /// </summary>
        public OccurrencesCommandHelper()
        {

        }

        public OccurrencesCommandHelper(BusinessObjectSaveHelper saveHelper)
        {
            mSaveHelper = saveHelper;
        }

        #region "Occurrence"

        /// <summary>
        /// Returns true only when an incident details window was opened. If the first selected item
        /// is not an Occurrence, it returns false without showing the dialog. Parent must be a
        /// Form, because its Icon is copied onto the dialog.
        /// </summary>
        public bool AcceptOccurrence(IWin32Window parent, BusinessObjectSelection selection, bool fromDetails)
        {
            Occurrence firstOccurrence = selection[0] as Occurrence;

            if (firstOccurrence == null)
            {
                return false;
            }

            // The first occurrence is fetched again by ID, and the single-selection branch edits
            // this fetched instance rather than the selected one.
            Occurrence testOcc = Occurrence.GetOccurrence(firstOccurrence.ID);

            using (AcceptOccurrenceDialog dialog = new AcceptOccurrenceDialog(selection))
            {
                dialog.Icon = ((Form)parent).Icon;

                if (dialog.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }

                OccurrenceIncident targetIncident = null;
                OccurrenceIncident originalIncident = null;
                

                switch (dialog.ResultType)
                {
                     
                    #region "Keeping Occurrence Identities Separate - Main Occurrence Button into Tree (If Applicable)

                    // With one occurrence selected, a new incident is built from the fetched
                    // occurrence after its rejected flag is cleared. With several selected, an
                    // empty incident is filled with each occurrence fetched by ID and un-rejected.
                    // A main occurrence is nominated only when the dialog reports a positive
                    // MainOccurrenceID.
                    case AcceptOccurrenceResultType.MainOccurrence:
                        if (selection.Count == 1)
                        {
                            
                            testOcc.IsRejected = false;

                            targetIncident = OccurrenceIncident.NewOccurrenceIncident(testOcc);

                        }
                        else if (selection.Count > 1)
                        {
                            targetIncident = OccurrenceIncident.NewOccurrenceIncident();

                            foreach (Occurrence occurrence in selection)
                            {
                                Occurrence newOccurrence = Occurrence.GetOccurrence(occurrence.ID);

                                newOccurrence.IsRejected = false;
                                targetIncident.Occurrences.Add(newOccurrence);
                            }

                            if (dialog.MainOccurrenceID > 0)
                            {
                                targetIncident.NominateMainOccurrence(dialog.MainOccurrenceID);
                            }
                            
                        }

                        break;
                    #endregion

                    // Both choices take the same path. When TargetIncidentID is not positive,
                    // targetIncident stays null and the method returns false.
                    case AcceptOccurrenceResultType.CreateNewIncident:
                    case AcceptOccurrenceResultType.UseExistingIncident:

                        if (dialog.TargetIncidentID > 0)
                        {
                            // The fetched incident is cloned, and the occurrences are added only
                            // to the clone. The unmodified original is later passed to the details
                            // form controller as its cached incident.
                            originalIncident = OccurrenceIncident.GetOccurrenceIncident(dialog.TargetIncidentID);

                                targetIncident = originalIncident.Clone();

                                foreach (Occurrence occurrence in selection)
                                {
                                    Occurrence cloneOccurrence = Occurrence.GetOccurrence(occurrence.ID);

                                    cloneOccurrence.IsRejected = false;

                                    targetIncident.Occurrences.Add(cloneOccurrence);
                                }
                        }
                        

                        break;
                }

                // The window manager must return a BaseForm whose FormController is an
                // IncidentDetailsFormController. If no window comes back, the method falls through
                // and returns false.
                if (targetIncident != null)
                {
                    var window = WindowManager.Instance.GetWindow("Occurrences.OccurrenceIncidentDetailsForm", targetIncident) as BaseForm;
                    
                    if (window != null)
                    {
                        if (originalIncident != null)
                        {
                            ((IncidentDetailsFormController)window.FormController).SetCachedIncident(originalIncident);    
                        }

                        window.Show();

                        return true;                        
                    }
                }

                return false;
            }

            
        }

        public void RejectOccurrence(IWin32Window parent, BusinessObjectSelection selection)
        {
            RejectOccurrence(parent, selection, false);
        }

        /// <summary>
        /// When save is false, each selected occurrence is marked rejected in place and nothing is
        /// persisted. When save is true, each one is cloned, marked and saved, so the objects in
        /// the selection keep their current state.
        /// </summary>
        public void RejectOccurrence(IWin32Window parent, BusinessObjectSelection selection, bool save)
        {
            foreach (Occurrence occ in selection)
            {
                Occurrence target = save ? occ.Clone() : occ;

                target.IsRejected = true;

                if (save)
                {
                    SaveOccurrence(target);
                }
            }
        }

        public void DeleteOccurrences(IWin32Window parent, BusinessObjectSelection selection)
        {
            DeleteOccurrences(parent, selection, false);
        }

        /// <summary>
        /// DeleteOccurrences runs here with clone false, so Delete marks this same instance.
        /// IsDeleted therefore reads true only when the user confirmed and the occurrence had
        /// ParentID -1.
        /// </summary>
        public bool DeleteOccurrence(IWin32Window parent, Occurrence occurrence)
        {
            BusinessObjectSelection selection;

            selection = new BusinessObjectSelection(){occurrence};
            DeleteOccurrences(parent, selection);

            if (occurrence.IsDeleted)
            {
                return true;
            }

            return false;

        }


        /// <summary>
        /// One confirmation covers the whole selection, and cancelling returns before anything
        /// changes. Only occurrences with ParentID -1 are deleted and saved; the rest are skipped.
        /// For example, if three are selected and one has ParentID 5, two are deleted and a single
        /// prompt about the incident link is shown after the loop.
        /// </summary>
        public void DeleteOccurrences(IWin32Window parent, BusinessObjectSelection selection, bool clone)
        {
            using (var deleteOccurrenceMessage = new ConfirmDeleteOccurrencePrompt())
            {
                if (deleteOccurrenceMessage.ShowDialog(parent) != DialogResult.OK)
                {
                    return;
                }
            }

            bool hadIncidentAssociation = false;

            Occurrence occurrence;

            foreach(Occurrence occ in selection)
            {
                occurrence = clone ? occ.Clone() : occ;

                if (occurrence.ParentID == -1)
                {
                    ((BusinessBase)occurrence).Delete();

                    // The status check runs after Delete. Managed attachment paths are copied onto
                    // the occurrence only when the list is non-empty, so that they travel with the
                    // save that follows.
                    IDeleteStatusCheckResult statusCheck = occurrence.StatusCheck();

                    if (statusCheck.DeletableManagedAttachments != null && statusCheck.DeletableManagedAttachments.Count > 0)
                    {
                        occurrence.ManagedDeletePaths = statusCheck.DeletableManagedAttachments;
                    }

                    SaveOccurrence(occurrence);
                }
                else
                {
                    hadIncidentAssociation = true;
                }

                
            }

             if (hadIncidentAssociation)
             {

                 using(DeleteOccurrenceWithIncidentPrompt prompt = new DeleteOccurrenceWithIncidentPrompt())
                 {
                    prompt.ShowDialog(parent);

                 }
             }
        }

        /// <summary>
        /// Objects that are not dirty are skipped, so a call for an unchanged occurrence does
        /// nothing.
        /// </summary>
        private void SaveOccurrence(BacchusBusinessBase<Occurrence> occurrence)
        {
            if (occurrence.IsDirty)
            {
                if (mSaveHelper != null)
                {
                    mSaveHelper.SaveBusinessObject(occurrence);
                }
                else
                {
                    occurrence.Save();
                }
            }
        }
        #endregion "Occurrence"

        #region "Notes"
        public bool AddOccurrenceNote(IWin32Window parent, Occurrence dataSource)
        {
            return AddOccurrenceNote(parent, dataSource, false);
        }

        /// <summary>
        /// Notes are loaded before the editor opens, so the new note joins the existing collection.
        /// Cancelling or entering empty text adds nothing and returns false. When save is true, the
        /// note goes onto a clone, which is then saved.
        /// </summary>
        public bool AddOccurrenceNote(IWin32Window parent, Occurrence dataSource, bool save)
        {
            Occurrence occurrence = save ? dataSource.Clone() : dataSource;

            occurrence.LoadNotes();


            // The dialog title uses the number from the passed dataSource, which matches the
            // clone's, and the editor starts empty because this is a new note.
            var noteText = EditNote(parent, "", dataSource.Number, false);
            if (!string.IsNullOrEmpty(noteText))
            {
                occurrence.Notes.AddNewNote(noteText);

                if (save)
                {
                    SaveOccurrence(occurrence);
                }

                return true;
            }

            return false;
        }

        public void EditOccurrenceNote(IWin32Window parent, Occurrence dataSource, OccurrenceNote note)
        {
            // The editor opens read-only when the occurrence's incident status is Closed. The note
            // text changes only when non-empty text comes back, and nothing is saved here.
            var noteText = EditNote(parent, note.NoteText, dataSource.Number, dataSource.IncidentStatusID == (int)IncidentStatuses.Closed);
            if (!string.IsNullOrEmpty(noteText))
            {
                note.NoteText = noteText;
            }
        }

        /// <summary>
        /// Returns null for any result other than OK, so callers treat cancel and empty text alike.
        /// The identifier fills the placeholder in the localized title format.
        /// </summary>
        private static string EditNote(IWin32Window parentWindow, string noteText, string identifier, bool readOnly)
        {
            using (EditNoteDialog dialog = new EditNoteDialog(readOnly))
            {
                dialog.Response = noteText;
                dialog.Text = string.Format(Strings.SAddEditNoteText, identifier);
                var result = dialog.ShowDialog(parentWindow) == DialogResult.OK;
                if (result)
                {
                    return dialog.Response;
                }

                return null;
            }
        }

        public void DeleteOccurrenceNotes(IWin32Window parent, Occurrence dataSource, BusinessObjectSelection selection)
        {
            // The selected notes are copied into a separate list first, so enumerating the
            // selection finishes before Notes is modified.
            ArrayList notesForDeletion = new ArrayList();

            foreach (OccurrenceNote note in selection)
            {
                notesForDeletion.Add(note);
            }

            foreach (OccurrenceNote note in notesForDeletion)
            {
                // The notes are removed from the passed occurrence only; persisting that change is
                // left to the caller.
                dataSource.Notes.Remove(note);
            }
        }
        #endregion "Notes"

        #region "Properties"
        /// <summary>
        /// Opens the properties dialog at page 1. The attachments and general property commands
        /// both open it at page 0.
        /// </summary>
        public bool ShowNotesProperties(IWin32Window parent, Occurrence dataSource, bool save)
        {
            return ShowProperties(parent, 1, dataSource, save);
        }

        public bool ShowAttachmentsProperties(IWin32Window parent, Occurrence dataSource, bool save)
        {
            return ShowProperties(parent, 0, dataSource, save);
        }

        public bool ShowOccurrenceProperties(IWin32Window parent, Occurrence dataSource, bool save)
        {
            return ShowProperties(parent, 0, dataSource, save);
        }

        /// <summary>
        /// Attachments and notes are loaded before the dialog opens, on the clone when save is
        /// true. The result is true only for OK, and a save happens only when the result is OK and
        /// save is set.
        /// </summary>
        private bool ShowProperties(IWin32Window parent, int pageIndex, Occurrence dataSource, bool save)
        {
            Occurrence occurrence = save ? dataSource.Clone() : dataSource;
            occurrence.LoadAttachments();
            occurrence.LoadNotes();

            using (OccurrencePropertiesDialog dialog = new OccurrencePropertiesDialog(occurrence, pageIndex))
            {
                bool result = dialog.ShowDialog(parent) == DialogResult.OK;

                if (result)
                {
                    if (save)
                    {
                        SaveOccurrence(occurrence);
                    }
                }

                return result;
            }
        }
        #endregion "Properties"

        #region "Attachments"

        /// <summary>
        /// Attachment handling is delegated with the Occurrence module key. The target is saved
        /// only when that call reports success and save is true, and the same result is returned to
        /// the caller.
        /// </summary>
        public bool AddAttachment(IWin32Window parent, Occurrence occurrence, bool save)
        {
            Occurrence target = save ? occurrence.Clone() : occurrence;

            target.LoadAttachments();

            bool result = AttachmentsCommandHelper.AddAttachment(parent, target, ModuleKey.Occurrence);

            if (result)
            {
                if (save)
                {
                    SaveOccurrence(target);
                }
            }

            return result;

        }
        #endregion "Attachments"
    }
}
