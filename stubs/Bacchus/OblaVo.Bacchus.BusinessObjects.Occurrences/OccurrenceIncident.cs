// Stand-in for the application's business objects: an incident (an investigation grouping occurrences) and its parts.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.Ownership;
using OccurrenceBO = OblaVo.Bacchus.BusinessObjects.Occurrences.Occurrence;
using ReportTypeBO = OblaVo.Bacchus.BusinessObjects.Occurrences.ReportType;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>Kinds of findings (GeneralFinding matches any kind).</summary>
    public enum FindingType
    {
        GeneralFinding = 0,
        Observation = 1,
        NonConformance = 2,
        FindingNonConformance = NonConformance,
        fdtObservation = Observation,
        fdtNonConformance = NonConformance
    }

    /// <summary>An incident: occurrences, stages with actions/findings/team, classifications, risk assessments, notes, costs.</summary>
    [Serializable]
    public class OccurrenceIncident : BacchusBusinessBase<OccurrenceIncident>, ISupportAttachment
    {
        /// <summary>Status of an open incident.</summary>
        public const int StatusOpen = 1;
        /// <summary>Status of a closed incident.</summary>
        public const int StatusClosed = 2;

        #region Data
        private string mNumber = String.Empty;
        private string mTitle = String.Empty;
        private string mDescription = String.Empty;
        private int mStatusID = StatusOpen;
        private string mClosedDate = String.Empty;
        private int mClosedByPersonID = -1;
        private int mCreatedByPersonID = SeedData.CurrentUserID;
        private DateTime mDateCreated = DateTime.Now;
        private int mOwnerPersonID = SeedData.CurrentUserID;
        private int mDepartmentID = -1;
        private int mPriorityID = -1;
        private int mReportTypeID = -1;
        private string mEventDate = String.Empty;
        private string mTargetDate = String.Empty;
        private string mReportSentDate = String.Empty;
        private string mRegulatorNumber = String.Empty;
        private bool mIsMOR;
        private bool mIsRestricted;
        private string mKeywords = String.Empty;
        private int mCurrencyID = -1;
        private decimal mTotalCost;
        private string mExportedDate = String.Empty;
        private string mCustomerDescription = String.Empty;
        private string mSupplierDescription = String.Empty;
        private int mRevisionID = -1;
        private string mRevisionDescription = String.Empty;
        private int mTemplateID = -1;
        private bool mDeleteOccurrences = true;
        private OccurrencesCollection mOccurrences = new OccurrencesCollection();
        private OccurrenceIncidentStagesCollection mStages = new OccurrenceIncidentStagesCollection();
        private OccurrenceIncidentStageWorkflowsCollection mStageWorkflows = new OccurrenceIncidentStageWorkflowsCollection();
        private OccurrenceIncidentNotesCollection mNotes = new OccurrenceIncidentNotesCollection();
        private AttachmentsCollection mAttachments = new AttachmentsCollection();
        private OccurrenceIncidentClassificationsCollection mClassifications = new OccurrenceIncidentClassificationsCollection();
        private OccurrenceIncidentRiskAssessmentsCollection mRiskAssessments = new OccurrenceIncidentRiskAssessmentsCollection();
        private OccurrenceIncidentCostsCollection mCosts = new OccurrenceIncidentCostsCollection();
        private OccurrenceTransferQueue mTransferQueue = new OccurrenceTransferQueue();
        private List<int> mFolderIDs = new List<int>();
        [NonSerialized]
        private List<Occurrence> mRemovedOccurrences;
        #endregion

        protected OccurrenceIncident()
        {
            AdoptChild(mOccurrences);
            AdoptChild(mStages);
            AdoptChild(mStageWorkflows);
            AdoptChild(mNotes);
            AdoptChild(mAttachments);
            AdoptChild(mClassifications);
            AdoptChild(mRiskAssessments);
            AdoptChild(mCosts);
        }

        #region Factory methods

        /// <summary>A new empty incident.</summary>
        public static OccurrenceIncident NewOccurrenceIncident()
        {
            return CreateChecked();
        }

        /// <summary>A new incident built from an occurrence (its main occurrence), with the type's template applied.</summary>
        public static OccurrenceIncident NewOccurrenceIncident(Occurrence occurrence)
        {
            OccurrenceIncident incident = NewOccurrenceIncident();
            if (occurrence == null)
            {
                return incident;
            }
            incident.mTitle = occurrence.Title;
            incident.mReportTypeID = occurrence.ReportTypeID;
            incident.mOccurrences.Add(occurrence);
            incident.NominateMainOccurrence(occurrence);
            OccurrenceIncidentTemplate template = OccurrenceIncidentTemplate.TemplateForReportType(occurrence.ReportTypeID);
            if (template != null)
            {
                incident.ApplyTemplate(template, occurrence.LocationID);
            }
            incident.ValidationRules.CheckRules();
            return incident;
        }

        /// <summary>A new incident for an occurrence closed with a standard event (its owner, department, priority, classifications and risk assessments).</summary>
        public static OccurrenceIncident NewOccurrenceIncident(int standardEventTemplateID, Occurrence occurrence)
        {
            StandardEventTemplate standardEvent = StandardEventTemplate.GetStandardEventTemplate(standardEventTemplateID);
            if (standardEvent == null || standardEvent.ID <= 0)
            {
                throw new TemplateDeletedException("The standard event no longer exists.");
            }
            OccurrenceIncident incident = NewOccurrenceIncident();
            incident.mTitle = String.IsNullOrEmpty(occurrence.Title) ? standardEvent.Name : occurrence.Title;
            incident.mDescription = standardEvent.Description;
            incident.mReportTypeID = occurrence.ReportTypeID;
            if (standardEvent.OwnerPersonID > 0)
            {
                incident.mOwnerPersonID = standardEvent.OwnerPersonID;
            }
            incident.mDepartmentID = standardEvent.DepartmentID;
            incident.mPriorityID = standardEvent.PriorityID;
            incident.mOccurrences.Add(occurrence);
            incident.NominateMainOccurrence(occurrence);
            foreach (StandardEventTemplateClassification classification in standardEvent.Classifications)
            {
                ClassificationItem item = ClassificationItem.GetClassificationItem(classification.ClassificationItemID);
                if (item != null && item.ID > 0)
                {
                    incident.mClassifications.AddNewOccurrenceIncidentClassification(item, null);
                }
            }
            foreach (StandardEventTemplateRiskAssessment template in standardEvent.RiskAssessments)
            {
                OccurrenceIncidentRiskAssessment assessment = incident.mRiskAssessments.AddNewOccurrenceIncidentRiskAssessment();
                assessment.CopyFrom(template);
            }
            incident.ValidationRules.CheckRules();
            return incident;
        }

        /// <summary>The stored incident (ID -1 when it does not exist).</summary>
        public static OccurrenceIncident GetOccurrenceIncident(int id)
        {
            return FetchByID(id);
        }

        /// <summary>The stored incident named by a key.</summary>
        public static OccurrenceIncident GetOccurrenceIncident(string key)
        {
            int id;
            return GetOccurrenceIncident(Int32.TryParse(key, out id) ? id : -1);
        }

        /// <summary>All stored incidents.</summary>
        internal static List<OccurrenceIncident> AllIncidents()
        {
            return FetchAllFromStore();
        }

        /// <summary>One stored incident as lists hold it, or null.</summary>
        internal static OccurrenceIncident FetchStored(int id)
        {
            return FetchOneFromStore(id);
        }

        /// <summary>The stored incident without going through the data portal (null when none).</summary>
        internal static OccurrenceIncident FindStored(int id)
        {
            return id > 0 ? ObjectStore.Get<OccurrenceIncident>("OccurrenceIncident", id) : null;
        }

        #endregion

        #region Rules

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Title", "An incident needs a title.");
            AddRule("TargetDate", () => DateOrder(mDateCreated.ToString(), mTargetDate), "The target date is before the date the incident was created.");
        }

        /// <summary>True unless both dates are given and the second is before the first day of the first.</summary>
        internal static bool DateOrder(string first, string second)
        {
            DateTime a, b;
            if (DateTime.TryParse(first, out a) && DateTime.TryParse(second, out b))
            {
                return b.Date >= a.Date;
            }
            return true;
        }

        #endregion

        #region Properties

        public override string FriendlyName
        {
            get { return mNumber.Length > 0 ? mNumber + " " + mTitle : mTitle; }
        }

        public string Number
        {
            get { return mNumber; }
        }

        public string Title
        {
            get { return mTitle; }
            set { SetField(ref mTitle, value); }
        }

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }

        /// <summary>1 open, 2 closed.</summary>
        public int StatusID
        {
            get { return mStatusID; }
            set
            {
                if (SetField(ref mStatusID, value))
                {
                    foreach (Occurrence occurrence in mOccurrences)
                    {
                        occurrence.IncidentStatusID = value;
                    }
                }
            }
        }

        public string StatusName
        {
            get { return mStatusID == StatusClosed ? "Closed" : "Open"; }
        }

        public string Status
        {
            get { return StatusName; }
        }

        public bool Closed
        {
            get { return mStatusID == StatusClosed; }
        }

        public string ClosedDate
        {
            get { return mClosedDate; }
            set { SetField(ref mClosedDate, value); }
        }

        public int ClosedByPersonID
        {
            get { return mClosedByPersonID; }
            set { SetField(ref mClosedByPersonID, value); }
        }

        public string ClosedByPersonName
        {
            get { return SeedData.FullName(mClosedByPersonID); }
        }

        public int CreatedByPersonID
        {
            get { return mCreatedByPersonID; }
        }

        public DateTime DateCreated
        {
            get { return mDateCreated; }
        }

        public int OwnerPersonID
        {
            get { return mOwnerPersonID; }
            set { SetField(ref mOwnerPersonID, value); }
        }

        public string OwnerPersonName
        {
            get { return SeedData.FullName(mOwnerPersonID); }
        }

        public int DepartmentID
        {
            get { return mDepartmentID; }
            set { SetField(ref mDepartmentID, value); }
        }

        public string DepartmentDescription
        {
            get
            {
                SeedDepartment department = SeedData.GetDepartment(mDepartmentID);
                return department == null ? String.Empty : department.Name;
            }
        }

        public int PriorityID
        {
            get { return mPriorityID; }
            set { SetField(ref mPriorityID, value); }
        }

        public string PriorityName
        {
            get { return OccurrenceIncidentPriorityLookupList.NameOf(mPriorityID); }
        }

        public string Priority
        {
            get { return PriorityName; }
        }

        public int ReportTypeID
        {
            get { return mReportTypeID; }
            set { SetField(ref mReportTypeID, value); }
        }

        public string ReportTypeName
        {
            get
            {
                ReportTypeBO type = ReportTypeBO.FindStored(mReportTypeID);
                return type == null ? String.Empty : type.Name;
            }
        }

        public string ReportType
        {
            get { return ReportTypeName; }
        }

        public string EventDate
        {
            get { return mEventDate; }
            set { SetField(ref mEventDate, value); }
        }

        public string TargetDate
        {
            get { return mTargetDate; }
            set { SetField(ref mTargetDate, value); }
        }

        public string ReportSentDate
        {
            get { return mReportSentDate; }
            set { SetField(ref mReportSentDate, value); }
        }

        public string RegulatorNumber
        {
            get { return mRegulatorNumber; }
            set { SetField(ref mRegulatorNumber, value); }
        }

        public bool IsMOR
        {
            get { return mIsMOR; }
            set { SetField(ref mIsMOR, value); }
        }

        public bool IsRestricted
        {
            get { return mIsRestricted; }
            set { SetField(ref mIsRestricted, value); }
        }

        /// <summary>Keywords entered for the incident, with its number, title and description, for keyword searches.</summary>
        public string Keywords
        {
            get { return String.Join(" ", new[] { mKeywords, mNumber, mTitle, mDescription }); }
            set { SetField(ref mKeywords, value); }
        }

        public int CurrencyID
        {
            get { return mCurrencyID; }
            set { SetField(ref mCurrencyID, value); }
        }

        private string mCurrencyName = String.Empty;

        /// <summary>The currency's name (as chosen; read from the currency unless set).</summary>
        public string CurrencyName
        {
            get { return mCurrencyName.Length > 0 ? mCurrencyName : CurrencyLookupList.NameOf(mCurrencyID); }
            set { SetField(ref mCurrencyName, value); }
        }

        /// <summary>The incident's total cost (set from the cost lines by the costs page).</summary>
        public decimal TotalCost
        {
            get { return mTotalCost; }
            set { SetField(ref mTotalCost, value); }
        }

        /// <summary>When the incident was last exported (text), empty if never.</summary>
        public string ExportedDate
        {
            get { return mExportedDate; }
            set { SetField(ref mExportedDate, value); }
        }

        /// <summary>The event date as a DateTime, for the register's date column (MinValue when none).</summary>
        public DateTime EventDateTime { get { return AsDateTime(mEventDate); } }

        /// <summary>The target date as a DateTime (MinValue when none).</summary>
        public DateTime TargetDateTime { get { return AsDateTime(mTargetDate); } }

        /// <summary>The report sent date as a DateTime (MinValue when none).</summary>
        public DateTime ReportSentDateTime { get { return AsDateTime(mReportSentDate); } }

        /// <summary>The closed date as a DateTime (MinValue while open).</summary>
        public DateTime ClosedDateTime { get { return AsDateTime(mClosedDate); } }

        /// <summary>When the incident was created (the register's Date Created column).</summary>
        public DateTime DateCreatedTime { get { return mDateCreated; } }

        /// <summary>The last export date as a DateTime (MinValue if never).</summary>
        public DateTime ExportedDateTime { get { return AsDateTime(mExportedDate); } }

        public string CustomerDescription
        {
            get { return mCustomerDescription; }
            set { SetField(ref mCustomerDescription, value); }
        }

        public string SupplierDescription
        {
            get { return mSupplierDescription; }
            set { SetField(ref mSupplierDescription, value); }
        }

        public int RevisionID
        {
            get { return mRevisionID; }
            set { SetField(ref mRevisionID, value); }
        }

        public string RevisionDescription
        {
            get { return mRevisionDescription; }
            set { SetField(ref mRevisionDescription, value); }
        }

        public string DurationUnitName
        {
            get { return IncidentReactionTime.GetIncidentReactionTime().ReactionTimeUnitName; }
        }

        /// <summary>The template last applied, -1 when none.</summary>
        public int TemplateID
        {
            get { return mTemplateID; }
        }

        public OccurrencesCollection Occurrences
        {
            get { return mOccurrences; }
        }

        public OccurrenceIncidentStagesCollection Stages
        {
            get { return mStages; }
        }

        public OccurrenceIncidentStageWorkflowsCollection StageWorkflows
        {
            get { return mStageWorkflows; }
        }

        public OccurrenceIncidentNotesCollection Notes
        {
            get { return mNotes; }
        }

        public AttachmentsCollection Attachments
        {
            get { return mAttachments; }
        }

        public OccurrenceIncidentClassificationsCollection Classifications
        {
            get { return mClassifications; }
        }

        public OccurrenceIncidentRiskAssessmentsCollection RiskAssessments
        {
            get { return mRiskAssessments; }
        }

        public OccurrenceIncidentCostsCollection Costs
        {
            get { return mCosts; }
        }

        /// <summary>Occurrences to move to other incidents when this one is saved.</summary>
        public OccurrenceTransferQueue OccurrenceTransferQueue
        {
            get { return mTransferQueue; }
        }

        [Browsable(false)]
        public List<int> FolderIDs
        {
            get { return mFolderIDs; }
        }

        // Field-path names of the parts (OccurrenceIncident.OccurrenceIncidentStage.Description ...).
        [Browsable(false)]
        public OccurrenceIncidentStagesCollection OccurrenceIncidentStage
        {
            get { return mStages; }
        }

        [Browsable(false)]
        public OccurrenceIncidentNotesCollection OccurrenceIncidentNote
        {
            get { return mNotes; }
        }

        [Browsable(false)]
        public AttachmentsCollection OccurrenceIncidentAttachment
        {
            get { return mAttachments; }
        }

        [Browsable(false)]
        public OccurrenceIncidentClassificationsCollection OccurrenceIncidentClassification
        {
            get { return mClassifications; }
        }

        [Browsable(false)]
        public OccurrenceIncidentRiskAssessmentsCollection OccurrenceIncidentRiskAssessment
        {
            get { return mRiskAssessments; }
        }

        [Browsable(false)]
        public OccurrenceIncidentCostsCollection OccurrenceIncidentCost
        {
            get { return mCosts; }
        }

        [Browsable(false)]
        public OccurrencesCollection Occurrence
        {
            get { return mOccurrences; }
        }

        [Browsable(false)]
        public List<Folders.FolderLink> OccurrenceIncidentFolderIncident
        {
            get { return mFolderIDs.ConvertAll(id => new Folders.FolderLink(id)); }
        }

        public int OccurrencesCount
        {
            get { return mOccurrences.Count; }
        }

        public int StagesCount
        {
            get { return mStages.Count; }
        }

        public int ClassificationsCount
        {
            get { return mClassifications.Count; }
        }

        public int RiskAssessmentsCount
        {
            get { return mRiskAssessments.Count; }
        }

        /// <summary>Non-conformance findings raised by audits.</summary>
        public int AuditRelatedFindingsCount
        {
            get
            {
                int count = 0;
                foreach (OccurrenceIncidentStage stage in mStages)
                {
                    foreach (OccurrenceIncidentFinding finding in stage.Findings)
                    {
                        OccurrenceIncidentNonConformance nc = finding as OccurrenceIncidentNonConformance;
                        if (nc != null && nc.AuditID > 0)
                        {
                            count++;
                        }
                    }
                }
                return count;
            }
        }

        public bool FullyLoaded
        {
            get { return true; }
        }

        /// <summary>True: attachments come with the object from the store.</summary>
        public bool AttachmentsLoaded
        {
            get { return true; }
        }

        public bool HasMainOccurrence
        {
            get { return GetMainOccurrence() != null; }
        }

        /// <summary>The incident may be closed: every stage is closed.</summary>
        public bool CanCloseIncident
        {
            get
            {
                foreach (OccurrenceIncidentStage stage in mStages)
                {
                    if (!stage.Closed)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public override bool IsDirty
        {
            get
            {
                return base.IsDirty || mOccurrences.IsDirty || mStages.IsDirty || mStageWorkflows.IsDirty || mNotes.IsDirty
                    || mAttachments.IsDirty || mClassifications.IsDirty || mRiskAssessments.IsDirty || mCosts.IsDirty || mTransferQueue.Count > 0;
            }
        }

        public override bool IsValid
        {
            get
            {
                return base.IsValid && mOccurrences.IsValid && mStages.IsValid && mNotes.IsValid && mAttachments.IsValid
                    && mClassifications.IsValid && mRiskAssessments.IsValid && mCosts.IsValid;
            }
        }

        #endregion

        #region Operations

        // Children come from the store together with their object, so they are always loaded: the Load* calls have nothing left to fetch.
        public void LoadOccurrences() { }
        public void LoadStages() { }
        public void LoadNotes() { }
        public void LoadAttachments() { }
        public void LoadClassifications() { }
        public void LoadRiskAssessments() { }
        public void LoadCosts() { }

        /// <summary>The main occurrence, or null.</summary>
        public Occurrence GetMainOccurrence()
        {
            foreach (Occurrence occurrence in mOccurrences)
            {
                if (occurrence.IsMain)
                {
                    return occurrence;
                }
            }
            return null;
        }

        /// <summary>Makes the occurrence with the ID the main one.</summary>
        public void NominateMainOccurrence(int occurrenceID)
        {
            Occurrence target = mOccurrences.ItemByID(occurrenceID);
            if (target != null)
            {
                NominateMainOccurrence(target);
            }
        }

        private void NominateMainOccurrence(Occurrence target)
        {
            foreach (Occurrence occurrence in mOccurrences)
            {
                occurrence.IsMain = ReferenceEquals(occurrence, target);
            }
            if (target.ReportTypeID > 0)
            {
                ReportTypeID = target.ReportTypeID;
            }
            MarkDirty();
        }

        /// <summary>Closes the incident now, by the signed-in user.</summary>
        public void CloseIncident()
        {
            ClosedDate = DateTime.Now.ToString();
            ClosedByPersonID = SeedData.CurrentUserID;
            StatusID = StatusClosed;
        }

        /// <summary>Opens a closed incident again.</summary>
        public void ReopenIncident()
        {
            StatusID = StatusOpen;
            ClosedDate = String.Empty;
            ClosedByPersonID = -1;
        }

        /// <summary>The finding with the ID (of the kind, GeneralFinding for any) in any stage, or null.</summary>
        public OccurrenceIncidentFinding FindingByID(int findingID, FindingType type)
        {
            foreach (OccurrenceIncidentStage stage in mStages)
            {
                OccurrenceIncidentFinding finding = stage.Findings.FindingByID(findingID, type);
                if (finding != null)
                {
                    return finding;
                }
            }
            return null;
        }

        /// <summary>Adds the template's stages (with actions and team), classifications and risk assessments, with the owners set for the location.</summary>
        public void ApplyTemplate(OccurrenceIncidentTemplate template, int locationID)
        {
            if (template == null)
            {
                return;
            }
            mTemplateID = template.ID;
            OccurrenceIncidentTemplateOwnership ownership = template.Ownership.ForLocation(locationID);
            if (ownership != null && ownership.OwnerPersonID > 0)
            {
                OwnerPersonID = ownership.OwnerPersonID;
            }
            else if (template.OwnerPersonID > 0)
            {
                OwnerPersonID = template.OwnerPersonID;
            }
            if (template.TargetDateDuration.HasValue && mTargetDate.Length == 0)
            {
                TargetDate = DateTime.Today.AddDays(template.TargetDateDuration.Value).ToShortDateString();
            }
            foreach (OccurrenceIncidentTemplateStage templateStage in template.StagesInWorkflowOrder())
            {
                OccurrenceIncidentStage stage = mStages.AddNewOccurrenceIncidentStage();
                stage.StageTypeID = templateStage.StageTypeID;
                stage.Description = templateStage.Description;
                int stageOwner = ownership == null ? -1 : ownership.StageOwner(templateStage.ID);
                stage.OwnerPersonID = stageOwner > 0 ? stageOwner : templateStage.OwnerPersonID > 0 ? templateStage.OwnerPersonID : mOwnerPersonID;
                if (templateStage.TargetDateDuration.HasValue)
                {
                    stage.TargetDate = DateTime.Today.AddDays(templateStage.TargetDateDuration.Value).ToShortDateString();
                }
                foreach (OccurrenceIncidentTemplateAction templateAction in templateStage.Actions)
                {
                    OccurrenceIncidentAction action = stage.Actions.AddNewOccurrenceIncidentAction();
                    action.Description = templateAction.Description;
                    int actionOwner = ownership == null ? -1 : ownership.ActionOwner(templateAction.ID);
                    action.OwnerPersonID = actionOwner > 0 ? actionOwner : templateAction.OwnerPersonID > 0 ? templateAction.OwnerPersonID : stage.OwnerPersonID;
                    if (templateAction.TargetDateDuration.HasValue)
                    {
                        action.TargetDate = DateTime.Today.AddDays(templateAction.TargetDateDuration.Value).ToShortDateString();
                    }
                }
                foreach (OccurrenceIncidentTemplateTeamMember templateMember in templateStage.TeamMembers)
                {
                    if (stage.TeamMembers.ContainsPerson(templateMember.PersonID))
                    {
                        continue;
                    }
                    TeamMember member = stage.TeamMembers.AddNewTeamMember();
                    member.PersonID = templateMember.PersonID;
                    member.Note = templateMember.Note;
                }
            }
            foreach (OccurrenceIncidentTemplateClassification templateClassification in template.Classifications)
            {
                ClassificationItem item = ClassificationItem.GetClassificationItem(templateClassification.ClassificationItemID);
                if (item != null && item.ID > 0 && !mClassifications.ContainsItem(item.ID))
                {
                    mClassifications.AddNewOccurrenceIncidentClassification(item, null);
                }
            }
            foreach (OccurrenceIncidentTemplateRiskAssessment templateAssessment in template.RiskAssessments)
            {
                OccurrenceIncidentRiskAssessment assessment = mRiskAssessments.AddNewOccurrenceIncidentRiskAssessment();
                assessment.CopyFrom(templateAssessment);
                int raOwner = ownership == null ? -1 : ownership.RiskAssessmentOwner(templateAssessment.ID);
                if (raOwner > 0)
                {
                    assessment.OwnerPersonID = raOwner;
                }
            }
            MarkDirty();
        }

        /// <summary>Deletes the incident and keeps its occurrences (they become unattached).</summary>
        public void DeleteWithoutOccurrences()
        {
            mDeleteOccurrences = false;
            Delete();
        }

        /// <summary>Deletes the incident with its occurrences.</summary>
        public override void Delete()
        {
            base.Delete();
        }

        /// <summary>What deleting the incident removes: its managed attachment files.</summary>
        public IDeleteStatusCheckResult StatusCheck()
        {
            List<AttachmentsCollection> all = new List<AttachmentsCollection> { mAttachments };
            foreach (OccurrenceIncidentStage stage in mStages)
            {
                all.Add(stage.Attachments);
            }
            if (mDeleteOccurrences)
            {
                foreach (Occurrence occurrence in mOccurrences)
                {
                    all.Add(occurrence.Attachments);
                }
            }
            return new DeleteStatusCheckResult(all.ToArray());
        }

        #endregion

        #region Store

        protected override bool ChecksConcurrency
        {
            get { return true; }
        }

        /// <summary>Refuses the save when one of its occurrences was accepted into another incident meanwhile.</summary>
        protected override void CheckBeforeSave()
        {
            foreach (Occurrence occurrence in mOccurrences)
            {
                Occurrence stored = occurrence.ID > 0 ? ObjectStore.Get<Occurrence>("Occurrence", occurrence.ID) : null;
                if (stored != null && stored.IncidentID > 0 && stored.IncidentID != ID)
                {
                    OccurrenceIncident other = FindStored(stored.IncidentID);
                    FailConcurrency(AcceptedOccurrenceRule, AcceptedOccurrenceRule + ":Occurrence " + stored.Number + " has already been accepted into incident "
                        + (other == null ? stored.IncidentID.ToString() : other.Number) + ".");
                }
            }
        }

        /// <summary>Name of the rule broken when an occurrence was accepted elsewhere; the description starts with it and a colon.</summary>
        private const string AcceptedOccurrenceRule = "AccepetedOccurrenceConcurrency";

        protected override void OnSaving()
        {
            if (mNumber.Length == 0)
            {
                ReportTypeBO type = ReportTypeBO.FindStored(mReportTypeID);
                mNumber = NumberSequences.OccurrenceIncidentNumberSequence.NextNumberFor(type == null ? -1 : type.IncidentNumberSequenceID);
            }
            foreach (Occurrence occurrence in mOccurrences)
            {
                occurrence.AssignNumber();
            }
            mStages.NumberChildren();
            mRemovedOccurrences = mOccurrences.RemovedOccurrences();
            // The non-conformance module deletes the records of findings deleted with them.
            foreach (OccurrenceIncidentNonConformance finding in System.Linq.Enumerable.OfType<OccurrenceIncidentNonConformance>(mStages.GetDeletedFindingList()))
            {
                if (finding.DeleteNonConformanceRecord)
                {
                    Incidents.NonConformance.DeleteNonConformance(finding.NonConformanceID);
                }
            }
        }

        protected override void OnSaved()
        {
            // Occurrences live in their own table; the incident's copy is refreshed from it on fetch.
            foreach (Occurrence occurrence in mOccurrences)
            {
                occurrence.SetIncident(ID, mStatusID, occurrence.IsMain);
                PutOccurrence(occurrence);
            }
            foreach (OccurrenceTransferQueue.Entry entry in mTransferQueue.Entries)
            {
                OccurrenceIncident target = FindStored(entry.TargetIncidentID);
                if (target == null)
                {
                    continue;
                }
                entry.Occurrence.SetIncident(target.ID, target.StatusID, false);
                PutOccurrence(entry.Occurrence);
            }
            mTransferQueue.Clear();
            foreach (Occurrence removed in mRemovedOccurrences ?? new List<Occurrence>())
            {
                if (removed.ID > 0)
                {
                    ObjectStore.Remove("Occurrence", removed.ID);
                }
            }
            mRemovedOccurrences = null;
            ObjectStore.Put(StoreTable, ID, this);
        }

        private static void PutOccurrence(Occurrence occurrence)
        {
            IStoreItem item = occurrence;
            object parent = item.StoreParent;
            item.StoreParent = null;
            occurrence.AcceptSaved();
            occurrence.CountStoreWrite();
            Occurrence root = OccurrenceBO.RootCopy(occurrence);
            item.StoreParent = parent;
            ObjectStore.Put("Occurrence", root.ID, root);
        }

        protected override void OnDeleting()
        {
            foreach (OccurrenceBO stored in OccurrenceBO.AllOccurrences())
            {
                if (stored.IncidentID != ID)
                {
                    continue;
                }
                if (mDeleteOccurrences)
                {
                    ObjectStore.Remove("Occurrence", stored.ID);
                }
                else
                {
                    stored.SetIncident(-1, -1, false);
                    stored.AcceptSaved();
                    ObjectStore.Put("Occurrence", stored.ID, OccurrenceBO.RootCopy(stored));
                }
            }
        }

        protected override void AfterFetch()
        {
            base.AfterFetch();
            mOccurrences.ReplaceWith(OccurrenceBO.FetchAllFromStore(o => o.IncidentID == ID && ID > 0));
            foreach (Occurrence occurrence in mOccurrences)
            {
                occurrence.IncidentStatusID = mStatusID;
            }
        }

        #endregion
    }

    /// <summary>Occurrences to move to other incidents when the incident is saved.</summary>
    [Serializable]
    public class OccurrenceTransferQueue
    {
        /// <summary>One occurrence and the incident it moves to.</summary>
        [Serializable]
        public class Entry
        {
            public Occurrence Occurrence;
            public int TargetIncidentID;
        }

        private readonly List<Entry> mEntries = new List<Entry>();

        /// <summary>Queues the occurrence to move to the target incident.</summary>
        public void Add(Occurrence occurrence, OccurrenceIncident target)
        {
            mEntries.Add(new Entry { Occurrence = occurrence, TargetIncidentID = target.ID });
        }

        public int Count
        {
            get { return mEntries.Count; }
        }

        public List<Entry> Entries
        {
            get { return new List<Entry>(mEntries); }
        }

        public void Clear()
        {
            mEntries.Clear();
        }
    }

    /// <summary>Thrown when a template used to build an incident no longer exists.</summary>
    [Serializable]
    public class TemplateDeletedException : Exception
    {
        public TemplateDeletedException(string message)
            : base(message)
        {
        }
    }
}
