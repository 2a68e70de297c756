// Stand-in for the application's business objects: incident stages with their actions, findings, team members and workflow.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>Base of stages: the parts are loaded with the stage.</summary>
    [Serializable]
    public abstract class OccurrenceIncidentStageBase<T> : BacchusBusinessBase<T> where T : OccurrenceIncidentStageBase<T>
    {
        // Children come from the store together with their object, so they are always loaded: the Load* calls have nothing left to fetch.
        public void LoadActions() { }
        public void LoadFindings() { }
        public void LoadTeamMembers() { }
        public void LoadAttachments() { }

        /// <summary>True: attachments come with the object from the store.</summary>
        public bool AttachmentsLoaded
        {
            get { return true; }
        }
    }

    /// <summary>A stage of an incident's investigation.</summary>
    [Serializable]
    public class OccurrenceIncidentStage : OccurrenceIncidentStageBase<OccurrenceIncidentStage>, ISupportAttachment
    {
        private int mStageTypeID = -1;
        private string mDescription = String.Empty;
        private int mOwnerPersonID = SeedData.CurrentUserID;
        private string mTargetDate = String.Empty;
        private string mClosedDate = String.Empty;
        private int mClosedByPersonID = -1;
        private bool mClosed;
        private string mDisplayValue = String.Empty;
        private OccurrenceIncidentActionsCollection mActions = new OccurrenceIncidentActionsCollection();
        private OccurrenceIncidentFindingsCollection mFindings = new OccurrenceIncidentFindingsCollection();
        private TeamMembersCollection mTeamMembers = new TeamMembersCollection();
        private AttachmentsCollection mAttachments = new AttachmentsCollection();
        private List<int> mFolderIDs = new List<int>();

        public OccurrenceIncidentStage()
        {
            MarkAsChild();
            AdoptChild(mActions);
            AdoptChild(mFindings);
            AdoptChild(mTeamMembers);
            AdoptChild(mAttachments);
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("StageTypeID", "A stage needs a stage type.");
            AddRule("ClosedDate", () => !mClosed || mClosedDate.Length > 0, "A completed stage needs a completion date.");
        }

        #region Properties

        public override string FriendlyName
        {
            get { return StageTypeName; }
        }

        public int StageTypeID
        {
            get { return mStageTypeID; }
            set
            {
                if (SetField(ref mStageTypeID, value))
                {
                    OnPropertyChanged("StageTypeName");
                }
            }
        }

        /// <summary>The incident's list of stages.</summary>
        public new OccurrenceIncidentStagesCollection ParentCollection
        {
            get { return base.ParentCollection as OccurrenceIncidentStagesCollection; }
        }

        public string StageTypeName
        {
            get
            {
                OccurrenceIncidentStageType type = OccurrenceIncidentStageType.FindStored(mStageTypeID);
                return type == null ? String.Empty : type.Name;
            }
        }

        public string StageTypeDescription
        {
            get
            {
                OccurrenceIncidentStageType type = OccurrenceIncidentStageType.FindStored(mStageTypeID);
                return type == null ? mDescription : (type.Description.Length > 0 ? type.Description : type.Name);
            }
        }

        /// <summary>How the stage's tabs are shown (from its type).</summary>
        public StageDisplayOptions StageDisplayOptions
        {
            get
            {
                OccurrenceIncidentStageType type = OccurrenceIncidentStageType.FindStored(mStageTypeID);
                return type == null ? StageDisplayOptions.Actions | StageDisplayOptions.Findings | StageDisplayOptions.TeamMembers | StageDisplayOptions.Attachments : type.StageDisplayOptions;
            }
        }

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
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

        public string TargetDate
        {
            get { return mTargetDate; }
            set { SetField(ref mTargetDate, value); }
        }

        public string ClosedDate
        {
            get { return mClosedDate; }
            set { SetField(ref mClosedDate, value); }
        }

        /// <summary>The target date as a DateTime, for the stages grid (MinValue when none).</summary>
        public DateTime TargetDateTime { get { return AsDateTime(mTargetDate); } }

        public int ClosedByPersonID
        {
            get { return mClosedByPersonID; }
            set { SetField(ref mClosedByPersonID, value); }
        }

        public bool Closed
        {
            get { return mClosed; }
        }

        /// <summary>The incident's ID.</summary>
        public int IncidentID
        {
            get
            {
                OccurrenceIncident incident = GetParentIncident();
                return incident == null ? -1 : incident.ID;
            }
        }

        public override int ParentID
        {
            get { return IncidentID; }
        }

        public bool IncidentClosed
        {
            get
            {
                OccurrenceIncident incident = GetParentIncident();
                return incident != null && incident.Closed;
            }
        }

        public bool HasOutstandingActions
        {
            get
            {
                foreach (OccurrenceIncidentAction action in mActions)
                {
                    if (!action.Closed)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>Complete when closed; Started when every earlier stage of the workflow is complete; else CannotStart.</summary>
        public WorkflowStatus WorkflowStatus
        {
            get
            {
                if (mClosed)
                {
                    return WorkflowStatus.Complete;
                }
                OccurrenceIncident incident = GetParentIncident();
                if (incident == null)
                {
                    return WorkflowStatus.None;
                }
                OccurrenceIncidentStageWorkflow item = incident.StageWorkflows.ItemForStage(this);
                if (item == null)
                {
                    return WorkflowStatus.None;
                }
                foreach (OccurrenceIncidentStageWorkflow other in incident.StageWorkflows)
                {
                    if (other.WorkflowSortOrder < item.WorkflowSortOrder && other.Stage != null && !other.Stage.Closed)
                    {
                        return WorkflowStatus.CannotStart;
                    }
                }
                return WorkflowStatus.Started;
            }
        }

        public OccurrenceIncidentActionsCollection Actions
        {
            get { return mActions; }
        }

        public OccurrenceIncidentFindingsCollection Findings
        {
            get { return mFindings; }
        }

        public TeamMembersCollection TeamMembers
        {
            get { return mTeamMembers; }
        }

        public AttachmentsCollection Attachments
        {
            get { return mAttachments; }
        }

        [Browsable(false)]
        public OccurrenceIncidentActionsCollection OccurrenceIncidentAction
        {
            get { return mActions; }
        }

        [Browsable(false)]
        public OccurrenceIncidentFindingsCollection OccurrenceIncidentFinding
        {
            get { return mFindings; }
        }

        [Browsable(false)]
        public List<OccurrenceIncidentNonConformance> OccurrenceIncidentNonConformance
        {
            get
            {
                List<OccurrenceIncidentNonConformance> list = new List<OccurrenceIncidentNonConformance>();
                foreach (OccurrenceIncidentFinding finding in mFindings)
                {
                    if (finding is OccurrenceIncidentNonConformance)
                    {
                        list.Add((OccurrenceIncidentNonConformance)finding);
                    }
                }
                return list;
            }
        }

        [Browsable(false)]
        public TeamMembersCollection TeamMember
        {
            get { return mTeamMembers; }
        }

        [Browsable(false)]
        public AttachmentsCollection OccurrenceIncidentStageAttachment
        {
            get { return mAttachments; }
        }

        [Browsable(false)]
        public List<int> FolderIDs
        {
            get { return mFolderIDs; }
        }

        [Browsable(false)]
        public List<Folders.FolderLink> OccurrenceIncidentStageFolderStage
        {
            get { return mFolderIDs.ConvertAll(id => new Folders.FolderLink(id)); }
        }

        /// <summary>The text shown for the stage (set by its panel).</summary>
        public string DisplayValue
        {
            get { return mDisplayValue; }
        }

        public override bool IsDirty
        {
            get { return base.IsDirty || mActions.IsDirty || mFindings.IsDirty || mTeamMembers.IsDirty || mAttachments.IsDirty; }
        }

        public override bool IsValid
        {
            get { return base.IsValid && mActions.IsValid && mFindings.IsValid && mTeamMembers.IsValid && mAttachments.IsValid; }
        }

        #endregion

        #region Operations

        public OccurrenceIncident GetParentIncident()
        {
            return FindOwner<OccurrenceIncident>();
        }

        public void SetDisplayValue(string value)
        {
            mDisplayValue = value ?? String.Empty;
        }

        /// <summary>Completes the stage now, by the signed-in user.</summary>
        public void CloseStage()
        {
            if (mClosedDate.Length == 0)
            {
                ClosedDate = DateTime.Now.ToString();
            }
            if (mClosedByPersonID <= 0)
            {
                ClosedByPersonID = SeedData.CurrentUserID;
            }
            SetField(ref mClosed, true, "Closed");
            ValidationRules.CheckRules();
            Notify("WorkflowStatus");
        }

        /// <summary>Opens a completed stage again.</summary>
        public void ReopenStage()
        {
            SetField(ref mClosed, false, "Closed");
            ClosedDate = String.Empty;
            ClosedByPersonID = -1;
            ValidationRules.CheckRules();
            Notify("WorkflowStatus");
        }

        internal void NumberChildren()
        {
            mActions.NumberItems();
            mFindings.NumberItems();
        }

        #endregion
    }

    /// <summary>The stages of an incident; keeps the workflow in step.</summary>
    [Serializable]
    public class OccurrenceIncidentStagesCollection : ChildListBase<OccurrenceIncidentStagesCollection, OccurrenceIncidentStage>
    {
        private OccurrenceIncident Incident
        {
            get { return base.Parent as OccurrenceIncident; }
        }

        /// <summary>The incident the stages belong to.</summary>
        public new OccurrenceIncident Parent
        {
            get { return base.Parent as OccurrenceIncident; }
        }

        /// <summary>Adds a new stage at the end of the workflow.</summary>
        public OccurrenceIncidentStage AddNewOccurrenceIncidentStage()
        {
            OccurrenceIncidentStage stage = new OccurrenceIncidentStage();
            Add(stage);
            return stage;
        }

        /// <summary>Adds a stage (made elsewhere) at a position of the workflow (-1 = at the end).</summary>
        public void InsertOccurrenceIncidentStage(OccurrenceIncidentStage stage, int insertID)
        {
            OccurrenceIncidentStagesCollection oldList = stage.ParentCollection as OccurrenceIncidentStagesCollection;
            if (oldList != null && !ReferenceEquals(oldList, this))
            {
                oldList.RemoveItemNoDelete(stage);
                OccurrenceIncident oldIncident = oldList.Incident;
                if (oldIncident != null)
                {
                    oldIncident.StageWorkflows.RemoveForStage(stage);
                }
            }
            if (IndexOf(stage) < 0)
            {
                mInsertPosition = insertID;
                try
                {
                    Add(stage);
                }
                finally
                {
                    mInsertPosition = -1;
                }
            }
        }

        // Kept when the list is copied (a field left out of the copy would come back as 0: "insert first").
        private int mInsertPosition = -1;

        protected override void InsertItem(int index, OccurrenceIncidentStage item)
        {
            // The workflow item comes first: listeners of the stage list place the new stage by it.
            OccurrenceIncident incident = Incident;
            if (incident != null && incident.StageWorkflows.ItemForStage(item) == null)
            {
                incident.StageWorkflows.AddForStage(item, mInsertPosition);
            }
            // A new stage has an ID of its own until saved, so its workflow item (StageID) finds it and no other new stage.
            if (item.ID <= 0)
            {
                ((IStoreItem)item).StoreID = Math.Min(-1, (System.Linq.Enumerable.Min(this, s => (int?)s.ID) ?? 0) - 1);
            }
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            OccurrenceIncidentStage stage = this[index];
            base.RemoveItem(index);
            OccurrenceIncident incident = Incident;
            if (incident != null)
            {
                incident.StageWorkflows.RemoveForStage(stage);
            }
        }

        /// <summary>Index of a finding within its stage (and the stage's index), or -1.</summary>
        public int FindingIndexByID(int findingID, FindingType type, out int stageIndex)
        {
            for (int i = 0; i < Count; i++)
            {
                OccurrenceIncidentFinding finding = this[i].Findings.FindingByID(findingID, type);
                if (finding != null)
                {
                    stageIndex = i;
                    return this[i].Findings.IndexOf(finding);
                }
            }
            stageIndex = -1;
            return -1;
        }

        /// <summary>Findings removed from any stage since the last save.</summary>
        public List<OccurrenceIncidentFinding> GetDeletedFindingList()
        {
            List<OccurrenceIncidentFinding> deleted = new List<OccurrenceIncidentFinding>();
            foreach (OccurrenceIncidentStage stage in this)
            {
                deleted.AddRange(stage.Findings.DeletedFindings);
            }
            foreach (OccurrenceIncidentStage stage in DeletedList)
            {
                deleted.AddRange(stage.Findings);
            }
            return deleted;
        }

        internal void NumberChildren()
        {
            foreach (OccurrenceIncidentStage stage in this)
            {
                stage.NumberChildren();
            }
        }
    }

    /// <summary>The place of a stage in its incident's workflow.</summary>
    [Serializable]
    public class OccurrenceIncidentStageWorkflow : Core.Workflow.StageWorkflowItem<OccurrenceIncidentStageWorkflow, OccurrenceIncidentStage>
    {
        public OccurrenceIncidentStageWorkflow()
        {
        }

        internal OccurrenceIncidentStageWorkflow(OccurrenceIncidentStage stage, int sortOrder)
            : base(stage, sortOrder)
        {
        }

        public override string DisplayText
        {
            get { return Stage == null ? String.Empty : Stage.StageTypeDescription; }
        }
    }

    /// <summary>The workflow order of an incident's stages.</summary>
    [Serializable]
    public class OccurrenceIncidentStageWorkflowsCollection : Core.Workflow.StageWorkflowCollection<OccurrenceIncidentStageWorkflowsCollection, OccurrenceIncidentStageWorkflow, OccurrenceIncidentStage>
    {
        internal void AddForStage(OccurrenceIncidentStage stage, int position)
        {
            InsertAt(new OccurrenceIncidentStageWorkflow(stage, 0), position);
        }
    }

    /// <summary>An action of a stage.</summary>
    [Serializable]
    public class OccurrenceIncidentAction : StageChildBase<OccurrenceIncidentAction>
    {
        private int mOwnerPersonID = SeedData.CurrentUserID;
        private string mTargetDate = String.Empty;
        private string mClosedDate = String.Empty;
        private int mClosedByPersonID = -1;
        private string mResponseDetails = String.Empty;
        private List<int> mFolderIDs = new List<int>();

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Description", "An action needs a description.");
            AddRequiredRule("OwnerPersonID", "An action needs an owner.");
        }

        public override string FriendlyName
        {
            get { return ShortNumber; }
        }

        /// <summary>"A1", "A2"... within the stage.</summary>
        public string ShortNumber
        {
            get { return NumberValue > 0 ? "A" + NumberValue : String.Empty; }
        }

        public int OwnerPersonID
        {
            get { return mOwnerPersonID; }
            set { SetField(ref mOwnerPersonID, value); }
        }

        private string mOwnerPersonName;

        /// <summary>The owner's name (as chosen; read from the person unless set).</summary>
        public string OwnerPersonName
        {
            get { return !String.IsNullOrEmpty(mOwnerPersonName) ? mOwnerPersonName : SeedData.FullName(mOwnerPersonID); }
            set { mOwnerPersonName = value; }
        }

        public string TargetDate
        {
            get { return mTargetDate; }
            set { SetField(ref mTargetDate, value); }
        }

        /// <summary>When the action was completed; empty while open.</summary>
        public string ClosedDate
        {
            get { return mClosedDate; }
            set
            {
                if (SetField(ref mClosedDate, value))
                {
                    OnPropertyChanged("Closed");
                }
            }
        }

        public int ClosedByPersonID
        {
            get { return mClosedByPersonID; }
            set { SetField(ref mClosedByPersonID, value); }
        }

        public string ResponseDetails
        {
            get { return mResponseDetails; }
            set { SetField(ref mResponseDetails, value); }
        }

        public bool Closed
        {
            get { return mClosedDate.Length > 0; }
        }

        /// <summary>The target date as a DateTime, for the actions grids (MinValue when none).</summary>
        public DateTime TargetDateTime { get { return AsDateTime(mTargetDate); } }

        /// <summary>The completed date as a DateTime (MinValue while open).</summary>
        public DateTime ClosedDateTime { get { return AsDateTime(mClosedDate); } }

        [Browsable(false)]
        public List<int> FolderIDs
        {
            get { return mFolderIDs; }
        }

        [Browsable(false)]
        public List<Folders.FolderLink> OccurrenceIncidentActionFolderAction
        {
            get { return mFolderIDs.ConvertAll(id => new Folders.FolderLink(id)); }
        }
    }

    /// <summary>The actions of a stage.</summary>
    [Serializable]
    public class OccurrenceIncidentActionsCollection : StageChildrenBase<OccurrenceIncidentActionsCollection, OccurrenceIncidentAction>
    {
        public OccurrenceIncidentAction AddNewOccurrenceIncidentAction()
        {
            OccurrenceIncidentAction action = new OccurrenceIncidentAction();
            Add(action);
            action.NumberValue = NextNumber();
            return action;
        }

        public int CompletedCount
        {
            get
            {
                int count = 0;
                foreach (OccurrenceIncidentAction action in this)
                {
                    if (action.Closed)
                    {
                        count++;
                    }
                }
                return count;
            }
        }
    }

    /// <summary>A finding of a stage: an observation or a non-conformance.</summary>
    [Serializable]
    public abstract class OccurrenceIncidentFinding : StageChildBase<OccurrenceIncidentFinding>
    {
        private int mRaisedByPersonID = SeedData.CurrentUserID;
        private string mRaisedDate = DateTime.Now.ToString();

        public abstract FindingType FindingType { get; }

        /// <summary>
        /// The status of a non-conformance finding (the grids' Status column): open until its stage is closed;
        /// empty for an observation.
        /// </summary>
        public string Status
        {
            get
            {
                OccurrenceIncidentStage stage = GetParentStage();
                return FindingType != FindingType.NonConformance ? String.Empty : stage != null && stage.Closed ? "Closed" : "Open";
            }
        }

        public override string FriendlyName
        {
            get { return FindingNumber; }
        }

        /// <summary>The kind of finding as the findings grid shows it (a non-conformance with its record's number).</summary>
        public string Type
        {
            get
            {
                OccurrenceIncidentNonConformance nc = this as OccurrenceIncidentNonConformance;
                return nc == null ? "Observation" : "Non-Conformance " + nc.NonConformanceNumber;
            }
        }

        /// <summary>"F1", "F2"... within the stage.</summary>
        public string FindingNumber
        {
            get { return NumberValue > 0 ? "F" + NumberValue : String.Empty; }
        }

        public int RaisedByPersonID
        {
            get { return mRaisedByPersonID; }
            set { SetField(ref mRaisedByPersonID, value); }
        }

        private string mRaisedByPersonName;

        /// <summary>Who raised the finding (as chosen; read from the person unless set).</summary>
        public string RaisedByPersonName
        {
            get { return !String.IsNullOrEmpty(mRaisedByPersonName) ? mRaisedByPersonName : SeedData.FullName(mRaisedByPersonID); }
            set { mRaisedByPersonName = value; }
        }

        public string RaisedDate
        {
            get { return mRaisedDate; }
            set { SetField(ref mRaisedDate, value); }
        }
    }

    /// <summary>An observation finding.</summary>
    [Serializable]
    public class OccurrenceIncidentObservationFinding : OccurrenceIncidentFinding
    {
        public OccurrenceIncidentObservationFinding()
        {
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Description", "A finding needs a description.");
        }

        public override FindingType FindingType
        {
            get { return FindingType.Observation; }
        }
    }

    /// <summary>A finding that links a non-conformance record (kept by the non-conformance module).</summary>
    [Serializable]
    public class OccurrenceIncidentNonConformance : OccurrenceIncidentFinding
    {
        private int mNonConformanceID = -1;
        private int mAuditID = -1;
        private bool mDeleteNonConformanceRecord;
        private string mNonConformanceNumber = String.Empty;

        public OccurrenceIncidentNonConformance()
        {
        }

        internal void Init(Common.ROIncident nonConformance)
        {
            // The finding goes by its record's ID: the module prints, bases new records on and checks the
            // deletion of non-conformances by the finding's ID.
            mID = nonConformance.ID;
            mNonConformanceID = nonConformance.ID;
            mAuditID = nonConformance.AuditID;
            mNonConformanceNumber = nonConformance.Number;
            Description = nonConformance.Details;
        }

        public override FindingType FindingType
        {
            get { return FindingType.NonConformance; }
        }

        public int NonConformanceID
        {
            get { return mNonConformanceID; }
        }

        public string NonConformanceNumber
        {
            get { return mNonConformanceNumber; }
        }

        /// <summary>The audit that raised the non-conformance, -1 when none.</summary>
        public int AuditID
        {
            get { return mAuditID; }
        }

        /// <summary>Set when the finding is deleted together with its non-conformance record.</summary>
        public bool DeleteNonConformanceRecord
        {
            get { return mDeleteNonConformanceRecord; }
        }

        /// <summary>Removes the finding from its stage; deleteRecord also deletes the non-conformance.</summary>
        public void DeleteFinding(bool deleteRecord)
        {
            mDeleteNonConformanceRecord = deleteRecord;
            OccurrenceIncidentFindingsCollection list = ParentCollection as OccurrenceIncidentFindingsCollection;
            if (list != null)
            {
                list.Remove(this);
            }
            else
            {
                Delete();
            }
        }
    }

    /// <summary>The findings of a stage.</summary>
    [Serializable]
    public class OccurrenceIncidentFindingsCollection : StageChildrenBase<OccurrenceIncidentFindingsCollection, OccurrenceIncidentFinding>
    {
        public OccurrenceIncidentObservationFinding AddNewOccurrenceIncidentObservationFinding()
        {
            OccurrenceIncidentObservationFinding finding = new OccurrenceIncidentObservationFinding();
            Add(finding);
            finding.NumberValue = NextNumber();
            finding.CheckAllRules();
            return finding;
        }

        /// <summary>Adds a finding that links an existing non-conformance.</summary>
        public OccurrenceIncidentNonConformance AddNewOccurrenceIncidentNonConformance(Common.ROIncident nonConformance)
        {
            OccurrenceIncidentNonConformance finding = new OccurrenceIncidentNonConformance();
            finding.Init(nonConformance);
            Add(finding);
            finding.NumberValue = NextNumber();
            return finding;
        }

        /// <summary>The finding with the ID and kind (GeneralFinding for any), or null; a non-conformance also matches its record's ID.</summary>
        public OccurrenceIncidentFinding FindingByID(int id, FindingType type)
        {
            foreach (OccurrenceIncidentFinding finding in this)
            {
                if (type != FindingType.GeneralFinding && finding.FindingType != type)
                {
                    continue;
                }
                if (finding.ID == id)
                {
                    return finding;
                }
                OccurrenceIncidentNonConformance nc = finding as OccurrenceIncidentNonConformance;
                if (nc != null && type == FindingType.NonConformance && nc.NonConformanceID == id)
                {
                    return finding;
                }
            }
            return null;
        }

        internal List<OccurrenceIncidentFinding> DeletedFindings
        {
            get { return new List<OccurrenceIncidentFinding>(DeletedList); }
        }
    }

    /// <summary>A person on a stage's team.</summary>
    [Serializable]
    public class TeamMember : BacchusBusinessBase<TeamMember>
    {
        private int mPersonID = -1;
        private string mPersonName = String.Empty;
        private string mDepartmentOrganisation = String.Empty;
        private string mNote = String.Empty;

        public TeamMember()
        {
            MarkAsChild();
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("PersonID", "A team member must be a person.");
        }

        public override string FriendlyName
        {
            get { return PersonName; }
        }

        public int PersonID
        {
            get { return mPersonID; }
            set
            {
                if (SetField(ref mPersonID, value))
                {
                    SeedPerson person = SeedData.GetPerson(value);
                    if (person != null)
                    {
                        mPersonName = SeedData.FullName(value);
                        SeedDepartment department = SeedData.GetDepartment(person.DepartmentID);
                        mDepartmentOrganisation = department == null ? String.Empty : department.Name;
                    }
                }
            }
        }

        public string PersonName
        {
            get { return mPersonName; }
            set { SetField(ref mPersonName, value); }
        }

        public string DepartmentOrganisation
        {
            get { return mDepartmentOrganisation; }
            set { SetField(ref mDepartmentOrganisation, value); }
        }

        public string Note
        {
            get { return mNote; }
            set { SetField(ref mNote, value); }
        }

        public int StageID
        {
            get
            {
                OccurrenceIncidentStage stage = FindOwner<OccurrenceIncidentStage>();
                return stage == null ? -1 : stage.ID;
            }
        }
    }

    /// <summary>The team of a stage.</summary>
    [Serializable]
    public class TeamMembersCollection : ChildListBase<TeamMembersCollection, TeamMember>
    {
        public TeamMember AddNewTeamMember()
        {
            TeamMember member = new TeamMember();
            Add(member);
            return member;
        }

        public TeamMember ItemByPersonID(int personID)
        {
            foreach (TeamMember member in this)
            {
                if (member.PersonID == personID)
                {
                    return member;
                }
            }
            return null;
        }

        internal bool ContainsPerson(int personID)
        {
            return ItemByPersonID(personID) != null;
        }
    }
}

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>The tabs a stage type shows; names the callers use for one tab share its value.</summary>
    [Flags]
    public enum StageDisplayOptions
    {
        None = 0,
        Actions = 1,
        Action = Actions,
        sdoActions = Actions,
        NC = Actions,
        EditActions = Actions,
        Findings = 2,
        FB = Findings,
        ExtraRuleListViewMode = Findings,
        TeamMembers = 4,
        TeamMember = TeamMembers,
        Team_Members = TeamMembers,
        EditTeamMembers = TeamMembers,
        // The stage panel's Add > Team Member command reaches the stage controller's case that adds with Financial.
        Financial = TeamMembers,
        Attachments = 8,
        // The stage panel's Add > Attachment command reaches the stage controller's case that adds with RCA.
        RCA = Attachments
    }
}
