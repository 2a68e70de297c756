// Stand-in for the application's business objects: notes of occurrences and incidents.
using System;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A dated note with a subject, written by a person.</summary>
    [Serializable]
    public abstract class NoteBase<T> : BacchusBusinessBase<T> where T : NoteBase<T>
    {
        private string mNoteText = String.Empty;
        private string mNoteSubject = String.Empty;
        private int mCreatedByPersonID = SeedData.CurrentUserID;
        private DateTime mCreatedDate = DateTime.Now;

        protected NoteBase()
        {
            MarkAsChild();
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("NoteText", "A note needs some text.");
        }

        public string NoteText
        {
            get { return mNoteText; }
            set { SetField(ref mNoteText, value); }
        }

        public string NoteSubject
        {
            get { return mNoteSubject; }
            set { SetField(ref mNoteSubject, value); }
        }

        public int CreatedByPersonID
        {
            get { return mCreatedByPersonID; }
        }

        public string CreatedByPersonName
        {
            get { return SeedData.FullName(mCreatedByPersonID); }
        }

        public DateTime CreatedDate
        {
            get { return mCreatedDate; }
        }

        public DateTime NoteDate
        {
            get { return mCreatedDate; }
        }

        /// <summary>When the note was written (the notes pages' Date/Time column).</summary>
        public DateTime DateTimeCreated
        {
            get { return mCreatedDate; }
        }

        public override string FriendlyName
        {
            get { return mNoteSubject.Length > 0 ? mNoteSubject : mNoteText; }
        }

        internal void Init(string text, string subject)
        {
            mNoteText = text ?? String.Empty;
            mNoteSubject = subject ?? String.Empty;
            ValidationRules.CheckRules();
        }
    }

    /// <summary>A note of an occurrence.</summary>
    [Serializable]
    public class OccurrenceNote : NoteBase<OccurrenceNote>
    {
    }

    /// <summary>A note of an incident.</summary>
    [Serializable]
    public class OccurrenceIncidentNote : NoteBase<OccurrenceIncidentNote>
    {
    }

    /// <summary>The notes of an occurrence.</summary>
    [Serializable]
    public class OccurrenceNotesCollection : BacchusBusinessListBase<OccurrenceNotesCollection, OccurrenceNote>
    {
        public OccurrenceNotesCollection()
        {
            MarkAsChild();
        }

        public OccurrenceNote AddNewNote(string text)
        {
            return AddNewNote(text, String.Empty);
        }

        public OccurrenceNote AddNewNote(string text, string subject)
        {
            OccurrenceNote note = new OccurrenceNote();
            note.Init(text, subject);
            Add(note);
            return note;
        }
    }

    /// <summary>The notes of an incident.</summary>
    [Serializable]
    public class OccurrenceIncidentNotesCollection : BacchusBusinessListBase<OccurrenceIncidentNotesCollection, OccurrenceIncidentNote>
    {
        public OccurrenceIncidentNotesCollection()
        {
            MarkAsChild();
        }

        public OccurrenceIncidentNote AddNewNote(string text)
        {
            return AddNewNote(text, String.Empty);
        }

        public OccurrenceIncidentNote AddNewNote(string text, string subject)
        {
            OccurrenceIncidentNote note = new OccurrenceIncidentNote();
            note.Init(text, subject);
            Add(note);
            return note;
        }
    }
}
