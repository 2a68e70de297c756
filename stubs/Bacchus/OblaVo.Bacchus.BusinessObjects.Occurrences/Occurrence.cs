// Stand-in for the application's business objects: an occurrence (a report on a designed form) and its lists.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Csla.Validation;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A reported occurrence: static fields, the designed form's field values, notes and attachments.</summary>
    [Serializable]
    public class Occurrence : BacchusBusinessBase<Occurrence>, ISupportAttachment
    {
        #region Data
        private string mNumber = String.Empty;
        private string mTitle = String.Empty;
        private int mReportTypeID = -1;
        private int mReportFormID = -1;
        private int mLocationID = -1;
        private int mReportedByPersonID = SeedData.CurrentUserID;
        private DateTime mReportedDateTime = DateTime.Now;
        private DateTime mRecordedDateTime = DateTime.Now;
        private int mRecordedByPersonID = SeedData.CurrentUserID;
        private DateTime? mEventDate;
        private bool mIsConfidential;
        private bool mIsRejected;
        private bool mIsMain;
        private bool mIsMOR;
        private bool mIsRegulatorReport;
        private bool mIsFeedbackRequired;
        private bool mCanPublish;
        private string mSeverity = String.Empty;
        private int mIncidentID = -1;
        private int mIncidentStatusID = -1;
        private DataFieldList mDataFieldList = new DataFieldList();
        private OccurrenceNotesCollection mNotes = new OccurrenceNotesCollection();
        private AttachmentsCollection mAttachments = new AttachmentsCollection();
        private List<int> mFolderIDs = new List<int>();
        #endregion

        protected Occurrence()
        {
            AdoptChild(mNotes);
            AdoptChild(mAttachments);
        }

        #region Factory methods

        /// <summary>A new occurrence of no particular type.</summary>
        public static Occurrence NewOccurrence()
        {
            return CreateChecked();
        }

        /// <summary>A new occurrence of the report type (its form's fields ready, defaults applied).</summary>
        public static Occurrence NewOccurrence(int reportTypeID)
        {
            Occurrence occurrence = CreateNew();
            occurrence.ApplyReportType(reportTypeID);
            occurrence.ValidationRules.CheckRules();
            return occurrence;
        }

        /// <summary>A new occurrence of the report type.</summary>
        public static Occurrence NewOccurrence(ROReportType reportType)
        {
            return reportType == null ? NewOccurrence() : NewOccurrence(reportType.ID);
        }

        /// <summary>A new child occurrence of an incident.</summary>
        internal static Occurrence NewChildOccurrence(int reportTypeID)
        {
            Occurrence occurrence = reportTypeID > 0 ? NewOccurrence(reportTypeID) : NewOccurrence();
            occurrence.MarkAsChild();
            return occurrence;
        }

        /// <summary>The stored occurrence (ID -1 when it does not exist).</summary>
        public static Occurrence GetOccurrence(int id)
        {
            return FetchByID(id);
        }

        /// <summary>The stored occurrence named by a key ("12").</summary>
        public static Occurrence GetOccurrence(string key)
        {
            int id;
            return GetOccurrence(Int32.TryParse(key, out id) ? id : -1);
        }

        /// <summary>A stand-alone (root) copy of an occurrence, as it is stored.</summary>
        internal static Occurrence RootCopy(Occurrence source)
        {
            Occurrence copy = new Occurrence();
            copy.CopyStoreFieldsFrom((Occurrence)Csla.Core.ObjectCloner.Clone(source));
            copy.MarkOld();
            return copy;
        }

        /// <summary>One stored occurrence as lists hold it, or null.</summary>
        internal static Occurrence FetchStored(int id)
        {
            return FetchOneFromStore(id);
        }

        /// <summary>All stored occurrences, including those held by incidents.</summary>
        internal static List<Occurrence> AllOccurrences()
        {
            return FetchAllFromStore();
        }

        #endregion

        #region Rules

        protected override void AddBusinessRules()
        {
            AddRequiredRule("ReportTypeID", "An occurrence needs an occurrence type.");
            ValidationRules.AddRule(LocationRequired, "LocationID");
        }

        private static bool LocationRequired(object target, RuleArgs e)
        {
            Occurrence occurrence = (Occurrence)target;
            ReportType type = ReportType.FindStored(occurrence.mReportTypeID);
            if (type != null && type.LocationIsMandatory && occurrence.mLocationID <= 0)
            {
                e.Description = "A location is required for this occurrence type.";
                return false;
            }
            return true;
        }

        /// <summary>Checks the form's fields: a field the form makes mandatory must have a value.</summary>
        public bool ValidateDataFields(UIElementCollection elements)
        {
            mCheckedElements = elements;
            foreach (BrokenRule rule in new List<BrokenRule>(BrokenRulesCollection))
            {
                if (rule is DataFieldBrokenRule)
                {
                    BrokenRulesCollection.Remove(rule);
                }
            }
            bool valid = true;
            if (elements == null)
            {
                return true;
            }
            foreach (UIElement element in elements.AllElements())
            {
                BaseDataField field = mDataFieldList.GetDataFieldByName(element.ElementName);
                if (field == null)
                {
                    continue;
                }
                foreach (Validator validator in element.ValidatorCollection)
                {
                    string message = validator.Validate(field.Value);
                    if (message != null)
                    {
                        BrokenRulesCollection.Add(new DataFieldBrokenRule(element.ElementName, message));
                        valid = false;
                    }
                }
            }
            return valid;
        }

        #endregion

        #region Properties

        public override string FriendlyName
        {
            get { return mNumber.Length > 0 ? mNumber : mTitle; }
        }

        /// <summary>The occurrence number, assigned from the type's number sequence on first save.</summary>
        public string Number
        {
            get { return mNumber; }
            set { SetField(ref mNumber, value); }
        }

        public string ReportNumber
        {
            get { return mNumber; }
        }

        public string Title
        {
            get { return mTitle; }
            set { SetField(ref mTitle, value); }
        }

        public int ReportTypeID
        {
            get { return mReportTypeID; }
            set
            {
                if (SetField(ref mReportTypeID, value))
                {
                    ReportType type = ReportType.FindStored(value);
                    if (type != null && type.ReportFormID > 0 && IsNew)
                    {
                        ReportFormID = type.ReportFormID;
                    }
                    ValidationRules.CheckRules("LocationID");
                }
            }
        }

        public string ReportTypeName
        {
            get
            {
                ReportType type = ReportType.FindStored(mReportTypeID);
                return type == null ? String.Empty : type.Name;
            }
        }

        public string Type
        {
            get { return ReportTypeName; }
        }

        public int ReportFormID
        {
            get { return mReportFormID; }
            set { SetField(ref mReportFormID, value); }
        }

        public int LocationID
        {
            get { return mLocationID; }
            set { SetField(ref mLocationID, value); }
        }

        public string Location
        {
            get { return LocationLookupList.NameOf(mLocationID); }
        }

        /// <summary>The location's name (the register's Location column).</summary>
        public string LocationName
        {
            get { return Location; }
        }

        /// <summary>The number of the incident the occurrence belongs to (the register's incident columns); empty when none.</summary>
        public string IncidentNumber
        {
            get { OccurrenceIncident incident = StoredIncident(); return incident == null ? String.Empty : incident.Number; }
        }

        /// <summary>The status of the incident the occurrence belongs to; empty when none.</summary>
        public string IncidentStatusName
        {
            get { OccurrenceIncident incident = StoredIncident(); return incident == null ? String.Empty : incident.StatusName; }
        }

        /// <summary>When the occurrence's incident was reported to the regulator; empty when none.</summary>
        public string IncidentReportSentDate
        {
            get { OccurrenceIncident incident = StoredIncident(); return incident == null ? String.Empty : incident.ReportSentDate; }
        }

        private OccurrenceIncident StoredIncident()
        {
            return mIncidentID > 0 ? OccurrenceIncident.FindStored(mIncidentID) : null;
        }

        public int ReportedByPersonID
        {
            get { return mReportedByPersonID; }
            set { SetField(ref mReportedByPersonID, value); }
        }

        public string ReportedByPersonName
        {
            get { return SeedData.FullName(mReportedByPersonID); }
        }

        public DateTime ReportedDateTime
        {
            get { return mReportedDateTime; }
            set { SetField(ref mReportedDateTime, value); }
        }

        public DateTime ReportedDate
        {
            get { return mReportedDateTime; }
            set { ReportedDateTime = value; }
        }

        public DateTime RecordedDateTime
        {
            get { return mRecordedDateTime; }
        }

        public string RecordedByPersonName
        {
            get { return SeedData.FullName(mRecordedByPersonID); }
        }

        public DateTime? EventDate
        {
            get { return mEventDate; }
            set { SetField(ref mEventDate, value); }
        }

        public bool IsConfidential
        {
            get { return mIsConfidential; }
            set { SetField(ref mIsConfidential, value); }
        }

        /// <summary>Rejected (declined) occurrences are not taken into incidents.</summary>
        public bool IsRejected
        {
            get { return mIsRejected; }
            set
            {
                if (SetField(ref mIsRejected, value))
                {
                    OnPropertyChanged("Status");
                }
            }
        }

        /// <summary>The main occurrence of its incident.</summary>
        public bool IsMain
        {
            get { return mIsMain; }
            internal set { SetField(ref mIsMain, value); }
        }

        public bool IsMOR
        {
            get { return mIsMOR; }
            set { SetField(ref mIsMOR, value); }
        }

        public bool IsRegulatorReport
        {
            get { return mIsRegulatorReport; }
            set { SetField(ref mIsRegulatorReport, value); }
        }

        public bool IsFeedbackRequired
        {
            get { return mIsFeedbackRequired; }
            set { SetField(ref mIsFeedbackRequired, value); }
        }

        public bool CanPublish
        {
            get { return mCanPublish; }
            set { SetField(ref mCanPublish, value); }
        }

        public string Severity
        {
            get { return mSeverity; }
            set { SetField(ref mSeverity, value); }
        }

        /// <summary>"New", "Accepted" (in an incident), "Rejected" or "Closed" (its incident closed); equal to its name and to its OccurrenceStatus.</summary>
        public OccurrenceStatusValue Status
        {
            get
            {
                if (mIncidentID > 0)
                {
                    return new OccurrenceStatusValue(mIncidentStatusID == 2 ? OccurrenceStatus.Closed : OccurrenceStatus.Accepted);
                }
                return new OccurrenceStatusValue(mIsRejected ? OccurrenceStatus.Rejected : OccurrenceStatus.New);
            }
        }

        /// <summary>The incident the occurrence belongs to, -1 when none.</summary>
        public override int ParentID
        {
            get { return mIncidentID; }
        }

        public int IncidentID
        {
            get { return mIncidentID; }
        }

        /// <summary>The status of the incident the occurrence belongs to, -1 when none (2 = closed).</summary>
        public int IncidentStatusID
        {
            get { return mIncidentStatusID; }
            set { mIncidentStatusID = value; }
        }

        public DataFieldList DataFieldList
        {
            get { return mDataFieldList; }
        }

        public OccurrenceNotesCollection Notes
        {
            get { return mNotes; }
        }

        /// <summary>The notes, for field paths (Occurrence.OccurrenceNote.NoteText).</summary>
        [Browsable(false)]
        public OccurrenceNotesCollection OccurrenceNote
        {
            get { return mNotes; }
        }

        public AttachmentsCollection Attachments
        {
            get { return mAttachments; }
        }

        /// <summary>The attachments, for field paths.</summary>
        [Browsable(false)]
        public AttachmentsCollection OccurrenceAttachment
        {
            get { return mAttachments; }
        }

        /// <summary>The "My folders" the occurrence was put in.</summary>
        [Browsable(false)]
        public List<int> FolderIDs
        {
            get { return mFolderIDs; }
        }

        /// <summary>Folder links, for field paths (Occurrence.OccurrenceFolderOccurrence.OccurrenceFolderID).</summary>
        [Browsable(false)]
        public List<Folders.FolderLink> OccurrenceFolderOccurrence
        {
            get { return mFolderIDs.ConvertAll(id => new Folders.FolderLink(id)); }
        }

        /// <summary>True: attachments come with the object from the store.</summary>
        public bool AttachmentsLoaded
        {
            get { return true; }
        }

        /// <summary>True once LoadNotes read the notes from the store for this copy (or it is new).</summary>
        public bool NotesLoaded
        {
            get { return mNotesLoaded || IsNew; }
        }

        // Each copy read from the store (a list row, a clone) reads its notes again on LoadNotes, as a
        // lazily loaded child list: notes saved through another copy then show.
        [NonSerialized]
        [Csla.NotUndoable]
        private bool mNotesLoaded;

        /// <summary>All parts of the occurrence are in memory.</summary>
        public bool FullyLoaded
        {
            get { return true; }
        }

        public override bool IsDirty
        {
            get { return base.IsDirty || mNotes.IsDirty || mAttachments.IsDirty; }
        }

        [NonSerialized]
        private UIElementCollection mCheckedElements;

        /// <summary>Valid when its rules pass, the form's fields last checked still pass (re-checked with their current values) and its notes and attachments are valid.</summary>
        public override bool IsValid
        {
            get
            {
                if (mCheckedElements != null)
                {
                    ValidateDataFields(mCheckedElements);
                }
                return base.IsValid && mNotes.IsValid && mAttachments.IsValid;
            }
        }

        /// <summary>The occurrence's text for keyword searches: number, title, type, location, field values and notes.</summary>
        [Browsable(false)]
        public string Keywords
        {
            get
            {
                List<string> parts = new List<string> { mNumber, mTitle, ReportTypeName, Location, ReportedByPersonName };
                foreach (BaseDataField dataField in mDataFieldList)
                {
                    if (!dataField.IsConfidential && dataField.Value != null)
                    {
                        parts.Add(dataField.Value.ToString());
                    }
                }
                foreach (OccurrenceNote note in mNotes)
                {
                    parts.Add(note.NoteText);
                }
                return String.Join(" ", parts.ToArray());
            }
        }

        /// <summary>The value of a dynamic field (by element or column name), or null.</summary>
        public object GetFieldValue(string name)
        {
            BaseDataField field = mDataFieldList.GetDataFieldByName(name);
            return field == null ? null : field.Value;
        }

        #endregion

        #region Operations

        // Attachments come from the store together with their object; notes are read again by each copy's first LoadNotes.
        public void LoadNotes()
        {
            if (NotesLoaded)
            {
                return;
            }
            mNotesLoaded = true;
            Occurrence stored = ObjectStore.Get<Occurrence>("Occurrence", ID);
            if (stored != null)
            {
                mNotes = stored.mNotes;
                AdoptChild(mNotes);
                ((Csla.Core.IUndoableObject)mNotes).CopyState(EditLevel);
            }
        }

        public void LoadAttachments()
        {
        }

        /// <summary>What deleting the occurrence would remove: its managed attachment files.</summary>
        public IDeleteStatusCheckResult StatusCheck()
        {
            return new DeleteStatusCheckResult(mAttachments);
        }

        private void ApplyReportType(int reportTypeID)
        {
            mReportTypeID = reportTypeID;
            ReportType type = ReportType.FindStored(reportTypeID);
            if (type == null)
            {
                return;
            }
            mIsConfidential = type.ConfidentialByDefault;
            mReportFormID = type.ReportFormID;
            ReportForm form = mReportFormID > 0 ? ReportForm.GetReportForm(mReportFormID) : null;
            if (form != null && form.ID > 0)
            {
                foreach (UIElement element in form.ElementCollection.AllElements())
                {
                    if (mDataFieldList.Contains(element.ElementName))
                    {
                        continue;
                    }
                    BaseDataField field = DataFieldList.CreateField(element);
                    if (!String.IsNullOrEmpty(element.DefaultValue))
                    {
                        if (field is DateTimeDataField)
                        {
                            field.Value = element.DefaultValue == "Today" ? (object)DateTime.Now : null;
                        }
                        else
                        {
                            field.Value = element.DefaultValue;
                        }
                    }
                    mDataFieldList.Add(field);
                }
            }
        }

        /// <summary>Links the occurrence to its incident (or unlinks it with -1).</summary>
        internal void SetIncident(int incidentID, int incidentStatusID, bool isMain)
        {
            mIncidentID = incidentID;
            mIncidentStatusID = incidentID > 0 ? incidentStatusID : -1;
            mIsMain = incidentID > 0 && isMain;
            if (incidentID > 0)
            {
                mIsRejected = false;
            }
            MarkDirty();
        }

        internal void AssignNumber()
        {
            if (String.IsNullOrEmpty(mNumber))
            {
                ReportType type = ReportType.FindStored(mReportTypeID);
                mNumber = NumberSequences.OccurrenceNumberSequence.NextNumberFor(type == null ? -1 : type.OccurrenceNumberSequenceID);
            }
        }

        protected override bool ChecksConcurrency
        {
            get { return true; }
        }

        protected override void OnSaving()
        {
            AssignNumber();
        }

        /// <summary>A stand-alone occurrence keeps its incident link; a child is saved by its incident.</summary>
        protected override void DataPortal_Update()
        {
            base.DataPortal_Update();
        }

        #endregion
    }

    /// <summary>The status of an occurrence: shown by name, equal to its name ("New") and to its OccurrenceStatus (or its number).</summary>
    [Serializable]
    public sealed class OccurrenceStatusValue : IComparable
    {
        public OccurrenceStatusValue(OccurrenceStatus code)
        {
            Code = code;
        }

        public OccurrenceStatus Code { get; private set; }

        public string Name
        {
            get { return Code.ToString(); }
        }

        public override bool Equals(object obj)
        {
            if (obj is OccurrenceStatusValue)
            {
                return ((OccurrenceStatusValue)obj).Code == Code;
            }
            if (obj is string)
            {
                return String.Equals((string)obj, Name, StringComparison.OrdinalIgnoreCase);
            }
            if (obj is OccurrenceStatus || obj is int || obj is long || obj is short)
            {
                return Convert.ToInt32(obj) == (int)Code;
            }
            return false;
        }

        public override int GetHashCode()
        {
            return (int)Code;
        }

        public int CompareTo(object obj)
        {
            return String.Compare(Name, obj == null ? null : obj.ToString(), StringComparison.OrdinalIgnoreCase);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>A broken rule of a designed field.</summary>
    [Serializable]
    public class DataFieldBrokenRule : BrokenRule
    {
        public DataFieldBrokenRule(string fieldName, string description)
            : base("DataField." + fieldName, description, fieldName)
        {
            FieldName = fieldName;
        }

        public string FieldName { get; private set; }
    }

    /// <summary>The outcome of checking what a delete removes.</summary>
    [Serializable]
    public class DeleteStatusCheckResult : IDeleteStatusCheckResult
    {
        private readonly ArrayList mPaths = new ArrayList();

        public DeleteStatusCheckResult(params AttachmentsCollection[] attachments)
        {
            foreach (AttachmentsCollection collection in attachments)
            {
                if (collection == null)
                {
                    continue;
                }
                foreach (Attachment attachment in collection)
                {
                    if (attachment.StorageType == FileStorageType.Managed)
                    {
                        mPaths.AddRange(attachment.AttachmentItems.GetDeletedLinkedItemsList(true, true));
                    }
                }
            }
        }

        /// <summary>Managed files that go with the deleted object.</summary>
        public ArrayList DeletableManagedAttachments
        {
            get { return mPaths; }
        }
    }

    /// <summary>The occurrences of an incident.</summary>
    [Serializable]
    public class OccurrencesCollection : ChildListBase<OccurrencesCollection, Occurrence>
    {
        private OccurrenceIncident Incident
        {
            get { return Parent as OccurrenceIncident; }
        }

        /// <summary>Adds a new occurrence of no particular type.</summary>
        public Occurrence AddNewOccurrence()
        {
            return AddNewOccurrence(-1);
        }

        /// <summary>Adds a new occurrence of the report type.</summary>
        public Occurrence AddNewOccurrence(int reportTypeID)
        {
            Occurrence occurrence = Occurrence.NewChildOccurrence(reportTypeID);
            Add(occurrence);
            return occurrence;
        }

        /// <summary>Adds a new occurrence of the report type.</summary>
        public Occurrence AddNewOccurrence(ROReportType reportType)
        {
            return AddNewOccurrence(reportType == null ? -1 : reportType.ID);
        }

        [NonSerialized]
        private bool mLoading;

        protected override void InsertItem(int index, Occurrence item)
        {
            if (mLoading)
            {
                base.InsertItem(index, item);
                return;
            }
            OccurrenceIncident incident = Incident;
            item.SetIncident(incident == null ? 0 : Math.Max(incident.ID, 0), incident == null ? 1 : incident.StatusID, Count == 0 && !HasMain());
            if (!item.IsChild)
            {
                item.MarkChild();
            }
            base.InsertItem(index, item);
        }

        private bool HasMain()
        {
            foreach (Occurrence occurrence in this)
            {
                if (occurrence.IsMain)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The occurrence with the ID, or null.</summary>
        /// <summary>Removes an occurrence that moves to another incident.</summary>
        public void RemoveItemNoDelete(Occurrence occurrence)
        {
            base.RemoveItemNoDelete(occurrence);
        }

        /// <summary>Occurrences removed (deleted) since the last save.</summary>
        internal List<Occurrence> RemovedOccurrences()
        {
            return new List<Occurrence>(DeletedList);
        }

        /// <summary>Replaces the content with occurrences read from the store.</summary>
        internal void ReplaceWith(List<Occurrence> occurrences)
        {
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            mLoading = true;
            try
            {
                Items.Clear();
                foreach (Occurrence occurrence in occurrences)
                {
                    occurrence.MarkChild();
                    Add(occurrence);
                }
            }
            finally
            {
                mLoading = false;
                RaiseListChangedEvents = raise;
            }
            ResetBindings();
        }

        internal void SetMain(int occurrenceID)
        {
            foreach (Occurrence occurrence in this)
            {
                occurrence.IsMain = occurrence.ID == occurrenceID;
            }
        }
    }
}
