// Stand-in for the application's business objects: the registers (occurrences, incidents, stages, actions) fetched by condition, and report proxies.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Alsavia.SQL.Metadata;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>Paging of fetched rows.</summary>
    internal static class Paging
    {
        public static List<X> Page<X>(List<X> all, int pageIndex, int pageSize)
        {
            if (pageSize <= 0)
            {
                return all;
            }
            List<X> page = new List<X>();
            for (int i = pageIndex * pageSize; i < all.Count && i < (pageIndex + 1) * pageSize; i++)
            {
                page.Add(all[i]);
            }
            return page;
        }
    }

    /// <summary>A fetched register that follows changes of the store.</summary>
    internal interface ILiveList
    {
        void StoreChanged(string table, int id);
    }

    /// <summary>Keeps fetched registers current: a saved record replaces its copy in them, a removed one leaves them, a new one that meets their condition joins them.</summary>
    internal static class LiveLists
    {
        private static readonly List<WeakReference> mLists = new List<WeakReference>();
        private static bool mHooked;

        public static void Register(ILiveList list)
        {
            lock (mLists)
            {
                if (!mHooked)
                {
                    mHooked = true;
                    ObjectStore.Changed += OnStoreChanged;
                }
                mLists.RemoveAll(r => !r.IsAlive);
                mLists.Add(new WeakReference(list));
            }
        }

        /// <summary>Follows one changed record in a list: its row is replaced by the stored one, dropped when it is gone or no longer meets the condition, added when it newly meets it.</summary>
        public static void Follow<X>(IList<X> list, int id, Func<X, int> idOf, X stored, Condition condition, Action<int, X> replace, Action<X> remove) where X : class
        {
            int index = -1;
            for (int i = 0; i < list.Count && index < 0; i++)
            {
                index = idOf(list[i]) == id ? i : -1;
            }
            bool keep = stored != null && (condition == null || condition.Evaluate(stored));
            if (keep)
            {
                replace(index, stored);
            }
            else if (index >= 0)
            {
                remove(list[index]);
            }
        }

        /// <summary>The rows of a register with those of one incident replaced by fresh ones (kept where the old ones were).</summary>
        public static List<X> ReplaceIncidentRows<X>(IEnumerable<X> current, Func<X, int> incidentOf, int incidentID, List<X> fresh)
        {
            List<X> rows = new List<X>();
            bool placed = false;
            foreach (X row in current)
            {
                if (incidentOf(row) != incidentID)
                {
                    rows.Add(row);
                }
                else if (!placed)
                {
                    rows.AddRange(fresh);
                    placed = true;
                }
            }
            if (!placed)
            {
                rows.AddRange(fresh);
            }
            return rows;
        }

        private static void OnStoreChanged(object sender, StoreChangedEventArgs e)
        {
            if (Array.IndexOf(new[] { "Occurrence", "OccurrenceIncident", "ReportForm", "UIElement", "ClassificationListType", "OccurrenceIncidentTemplate" }, e.Table) < 0)
            {
                return;
            }
            List<ILiveList> lists = new List<ILiveList>();
            lock (mLists)
            {
                foreach (WeakReference reference in mLists)
                {
                    ILiveList list = reference.Target as ILiveList;
                    if (list != null)
                    {
                        lists.Add(list);
                    }
                }
            }
            foreach (ILiveList list in lists)
            {
                try
                {
                    list.StoreChanged(e.Table, e.ID);
                }
                catch (Exception ex)
                {
                    // A register that cannot follow stays as fetched; the save that caused the change must not fail.
                    System.Diagnostics.Trace.WriteLine("Register not updated: " + ex.Message);
                }
            }
        }
    }

    /// <summary>The occurrences register: occurrences that meet a condition (newest first).</summary>
    [Serializable]
    public class OccurrencesList : LiveRegister<OccurrencesList, Occurrence>
    {
        private OccurrencesList()
        {
        }

        private OccurrencesList(Condition condition, bool addsNew, bool follow)
            : base(condition, addsNew, follow)
        {
        }

        public static OccurrencesList NewOccurrencesList()
        {
            return new OccurrencesList(null, false, true);
        }

        public static OccurrencesList GetOccurrencesList(Condition condition)
        {
            return new OccurrencesList(condition, true, true).Fetched(0, 0);
        }

        /// <summary>A page of the occurrences that meet the condition.</summary>
        public static OccurrencesList PageOccurrencesList(Condition condition, int pageIndex, int pageSize)
        {
            return new OccurrencesList(condition, true, false).Fetched(pageIndex, pageSize);
        }

        internal static void Prepare(Occurrence occurrence, Dictionary<int, int> statuses)
        {
            if (occurrence.IncidentID > 0 && !statuses.ContainsKey(occurrence.IncidentID))
            {
                OccurrenceIncident incident = OccurrenceIncident.FindStored(occurrence.IncidentID);
                statuses[occurrence.IncidentID] = incident == null ? -1 : incident.StatusID;
            }
            int status;
            occurrence.IncidentStatusID = occurrence.IncidentID > 0 && statuses.TryGetValue(occurrence.IncidentID, out status) ? status : -1;
            occurrence.SetOld();
        }

        /// <summary>Follows the store: the changed occurrence (or the occurrences of the changed incident) is fetched again.</summary>
        protected override void StoreChanged(string table, int id)
        {
            List<int> ids = new List<int>();
            if (table == "Occurrence")
            {
                ids.Add(id);
            }
            else
            {
                foreach (Occurrence item in this)
                {
                    if (item.IncidentID == id)
                    {
                        ids.Add(item.ID);
                    }
                }
            }
            Dictionary<int, int> statuses = new Dictionary<int, int>();
            foreach (int occurrenceID in ids)
            {
                Occurrence stored = Occurrence.FetchStored(occurrenceID);
                if (stored != null)
                {
                    Prepare(stored, statuses);
                }
                Refresh(occurrenceID, stored, table == "Occurrence");
            }
        }

        protected override List<Occurrence> Fetch(Condition condition)
        {
            List<Occurrence> all = Occurrence.AllOccurrences();
            Dictionary<int, int> statuses = new Dictionary<int, int>();
            foreach (Occurrence occurrence in all)
            {
                Prepare(occurrence, statuses);
            }
            List<Occurrence> found = all.FindAll(o => condition == null || condition.Evaluate(o));
            found.Sort((a, b) => b.ReportedDateTime.CompareTo(a.ReportedDateTime));
            return found;
        }
    }

    /// <summary>The incidents register: incidents that meet a condition (newest first).</summary>
    [Serializable]
    public class OccurrenceIncidentsList : LiveRegister<OccurrenceIncidentsList, OccurrenceIncident>
    {
        private OccurrenceIncidentsList()
        {
        }

        private OccurrenceIncidentsList(Condition condition, bool addsNew, bool follow)
            : base(condition, addsNew, follow)
        {
        }

        /// <summary>Follows the store: the changed incident is fetched again, and so are the incidents that held or now hold a changed occurrence (a transfer).</summary>
        protected override void StoreChanged(string table, int id)
        {
            if (table == "OccurrenceIncident")
            {
                Refresh(id, OccurrenceIncident.FetchStored(id), true);
            }
            else if (table == "Occurrence")
            {
                Occurrence stored = Occurrence.FetchStored(id);
                foreach (OccurrenceIncident row in new List<OccurrenceIncident>(this))
                {
                    if (row.Occurrences.ItemByID(id) != null || (stored != null && stored.IncidentID == row.ID))
                    {
                        Refresh(row.ID, OccurrenceIncident.FetchStored(row.ID), false);
                    }
                }
            }
        }

        public static OccurrenceIncidentsList NewOccurrenceIncidentsList()
        {
            return new OccurrenceIncidentsList(null, false, true);
        }

        public static OccurrenceIncidentsList GetOccurrenceIncidentsList(Condition condition)
        {
            return new OccurrenceIncidentsList(condition, true, true).Fetched(0, 0);
        }

        /// <summary>A page of the incidents that meet the condition.</summary>
        public static OccurrenceIncidentsList PageOccurrenceIncidentsList(Condition condition, int pageIndex, int pageSize)
        {
            return new OccurrenceIncidentsList(condition, true, false).Fetched(pageIndex, pageSize);
        }

        protected override List<OccurrenceIncident> Fetch(Condition condition)
        {
            List<OccurrenceIncident> found = OccurrenceIncident.AllIncidents().FindAll(i => condition == null || condition.Evaluate(i));
            found.Sort((a, b) => b.DateCreated.CompareTo(a.DateCreated));
            return found;
        }
    }

    /// <summary>An incident in lists (read only).</summary>
    [Serializable]
    public class ROOccurrenceIncidentInfo
    {
        internal ROOccurrenceIncidentInfo(OccurrenceIncident incident)
        {
            ID = incident.ID;
            Number = incident.Number;
            Title = incident.Title;
            StatusID = incident.StatusID;
            OwnerPersonID = incident.OwnerPersonID;
            OwnerPersonName = incident.OwnerPersonName;
            DateCreated = incident.DateCreated;
        }

        public int ID { get; private set; }
        public string Number { get; private set; }
        public string Title { get; private set; }
        public int StatusID { get; private set; }
        public int OwnerPersonID { get; private set; }
        public string OwnerPersonName { get; private set; }
        public DateTime DateCreated { get; private set; }

        public bool Closed
        {
            get { return StatusID == OccurrenceIncident.StatusClosed; }
        }

        public override string ToString()
        {
            return Number + " " + Title;
        }
    }

    /// <summary>An action in the stage register (read only).</summary>
    [Serializable]
    public class ROIncidentStageActionInfo
    {
        internal ROIncidentStageActionInfo(OccurrenceIncidentAction action, OccurrenceIncidentStage stage, OccurrenceIncident incident)
        {
            ID = action.ID;
            StageID = stage.ID;
            IncidentID = incident.ID;
            Number = action.ShortNumber;
            Description = action.Description;
            OwnerPersonID = action.OwnerPersonID;
            OwnerPersonName = action.OwnerPersonName;
            TargetDate = action.TargetDate;
            ClosedDate = action.ClosedDate;
            Closed = action.Closed;
            CanClose = !action.Closed && !stage.Closed && !incident.Closed;
            CanDelete = !stage.Closed && !incident.Closed;
            ActionResponse = action.ResponseDetails;
        }

        /// <summary>The columns of the stage register's nested actions grid.</summary>
        public string ActionNumber { get { return Number; } }
        public string ActionDetails { get { return Description; } }
        public string ActionOwnerPersonName { get { return OwnerPersonName; } }
        public string ActionTargetDateTime { get { return TargetDate; } }
        public string ActionCompletedDateTime { get { return ClosedDate; } }
        public string ActionResponse { get; private set; }

        public int ID { get; private set; }
        public int StageID { get; private set; }
        public int IncidentID { get; private set; }
        public string Number { get; private set; }
        public string Description { get; private set; }
        public int OwnerPersonID { get; private set; }
        public string OwnerPersonName { get; private set; }
        public string TargetDate { get; private set; }
        public string ClosedDate { get; private set; }
        public bool Closed { get; private set; }
        public bool CanClose { get; private set; }
        public bool CanDelete { get; private set; }
    }

    /// <summary>A finding in the stage register (read only).</summary>
    [Serializable]
    public class ROOccurrenceIncidentFindingInfo
    {
        internal ROOccurrenceIncidentFindingInfo(OccurrenceIncidentFinding finding, OccurrenceIncidentStage stage, OccurrenceIncident incident)
        {
            ID = finding.ID;
            StageID = stage.ID;
            IncidentID = incident.ID;
            FindingType = finding.FindingType;
            Type = finding.Type;
            Number = finding.FindingNumber;
            Description = finding.Description;
            RaisedByPersonName = finding.RaisedByPersonName;
            RaisedDate = finding.RaisedDate;
            Status = finding.Status;
            OccurrenceIncidentNonConformance nc = finding as OccurrenceIncidentNonConformance;
            NonConformanceID = nc == null ? -1 : nc.NonConformanceID;
        }

        /// <summary>The columns of the stage register's nested findings grid.</summary>
        public string FindingNumber { get { return Number; } }
        public string Type { get; private set; }
        public string RaisedBy { get { return RaisedByPersonName; } }
        public string RaisedDateTime { get { return RaisedDate; } }
        public string Status { get; private set; }

        public int ID { get; private set; }
        public int StageID { get; private set; }
        public int IncidentID { get; private set; }
        public FindingType FindingType { get; private set; }
        public string Number { get; private set; }
        public string Description { get; private set; }
        public string RaisedByPersonName { get; private set; }
        public string RaisedDate { get; private set; }
        public int NonConformanceID { get; private set; }
    }

    /// <summary>A team member in the stage register (read only).</summary>
    [Serializable]
    public class ROIncidentStageTeamMemberInfo
    {
        internal ROIncidentStageTeamMemberInfo(TeamMember member, ROIncidentStageTeamMemberInfoList parent, bool canRemove)
        {
            ID = member.ID;
            StageID = parent.Parent.ID;
            IncidentID = parent.Parent.IncidentID;
            PersonID = member.PersonID;
            PersonName = member.PersonName;
            DepartmentOrganisation = member.DepartmentOrganisation;
            Note = member.Note;
            Parent = parent;
            CanRemoveTeamMember = canRemove;
        }

        public int ID { get; private set; }
        public int StageID { get; private set; }
        public int IncidentID { get; private set; }
        public int PersonID { get; private set; }
        public string PersonName { get; private set; }
        public string DepartmentOrganisation { get; private set; }
        public string Note { get; private set; }

        /// <summary>The team list the member is in (its Parent is the stage row).</summary>
        public ROIncidentStageTeamMemberInfoList Parent { get; private set; }

        public bool CanRemoveTeamMember { get; private set; }
    }

    /// <summary>The team of a stage row.</summary>
    [Serializable]
    public class ROIncidentStageTeamMemberInfoList : List<ROIncidentStageTeamMemberInfo>
    {
        internal ROIncidentStageTeamMemberInfoList(ROIncidentStageInfo parent)
        {
            Parent = parent;
        }

        /// <summary>The stage row.</summary>
        public ROIncidentStageInfo Parent { get; private set; }
    }

    /// <summary>A stage in the stage register (read only), with its actions, findings and team.</summary>
    [Serializable]
    public class ROIncidentStageInfo : IIncidentRow
    {
        private readonly List<ROIncidentStageActionInfo> mActions = new List<ROIncidentStageActionInfo>();
        private readonly List<ROOccurrenceIncidentFindingInfo> mFindings = new List<ROOccurrenceIncidentFindingInfo>();
        private readonly ROIncidentStageTeamMemberInfoList mTeamMembers;

        internal ROIncidentStageInfo(OccurrenceIncidentStage stage, OccurrenceIncident incident)
        {
            mTeamMembers = new ROIncidentStageTeamMemberInfoList(this);
            ID = stage.ID;
            IncidentID = incident.ID;
            IncidentNumber = incident.Number;
            IncidentTitle = incident.Title;
            StageTypeID = stage.StageTypeID;
            StageTypeName = stage.StageTypeName;
            Description = stage.Description;
            OwnerPersonID = stage.OwnerPersonID;
            OwnerPersonName = stage.OwnerPersonName;
            TargetDate = stage.TargetDate;
            ClosedDate = stage.ClosedDate;
            Closed = stage.Closed;
            WorkflowStatus = stage.WorkflowStatus;
            CanCloseStage = !stage.Closed && !incident.Closed && !stage.HasOutstandingActions && stage.WorkflowStatus != CommonTypes.WorkflowStatus.None;
            CanReOpenStage = stage.Closed && !incident.Closed;
            IncidentReportTypeName = incident.ReportTypeName;
            IncidentTargetDateTime = incident.TargetDate;
            IncidentStatusName = incident.StatusName;
            IncidentPriorityName = incident.PriorityName;
            StageClosedPersonName = stage.Closed ? SeedData.FullName(stage.ClosedByPersonID) : string.Empty;
            foreach (OccurrenceIncidentAction action in stage.Actions)
            {
                mActions.Add(new ROIncidentStageActionInfo(action, stage, incident));
            }
            foreach (OccurrenceIncidentFinding finding in stage.Findings)
            {
                mFindings.Add(new ROOccurrenceIncidentFindingInfo(finding, stage, incident));
            }
            foreach (TeamMember member in stage.TeamMembers)
            {
                mTeamMembers.Add(new ROIncidentStageTeamMemberInfo(member, mTeamMembers, !stage.Closed && !incident.Closed));
            }
        }

        public int ID { get; private set; }
        public int IncidentID { get; private set; }
        public string IncidentNumber { get; private set; }
        public string IncidentTitle { get; private set; }
        public int StageTypeID { get; private set; }
        public string StageTypeName { get; private set; }
        public string Description { get; private set; }
        public int OwnerPersonID { get; private set; }
        public string OwnerPersonName { get; private set; }
        public string TargetDate { get; private set; }
        public string ClosedDate { get; private set; }
        public bool Closed { get; private set; }
        public CommonTypes.WorkflowStatus WorkflowStatus { get; private set; }
        public bool CanCloseStage { get; private set; }
        public bool CanReOpenStage { get; private set; }

        // The columns of the stage register grid.
        public string StageDescription { get { return Description; } }
        public string StageTargetDateTime { get { return TargetDate; } }
        public string StageOwnerPersonName { get { return OwnerPersonName; } }
        public string StageClosedDateTime { get { return ClosedDate; } }
        public string StageClosedPersonName { get; private set; }
        public string IncidentReportTypeName { get; private set; }
        public string IncidentTargetDateTime { get; private set; }
        public string IncidentStatusName { get; private set; }
        public string IncidentPriorityName { get; private set; }

        public List<ROIncidentStageActionInfo> IncidentStageChildActions
        {
            get { return mActions; }
        }

        public List<ROOccurrenceIncidentFindingInfo> IncidentStageChildFindings
        {
            get { return mFindings; }
        }

        public ROIncidentStageTeamMemberInfoList IncidentStageChildTeamMembers
        {
            get { return mTeamMembers; }
        }

        public int StageActionsCount
        {
            get { return mActions.Count; }
        }

        public int StageFindingsCount
        {
            get { return mFindings.Count; }
        }

        public int StageTeamMembersCount
        {
            get { return mTeamMembers.Count; }
        }

        // Children come from the store together with their object, so they are always loaded: the Load* calls have nothing left to fetch.
        public void LoadActions() { }
        public void LoadFindings() { }
        public void LoadTeamMembers() { }
    }

    /// <summary>The stage register: stages of all incidents that meet a condition.</summary>
    [Serializable]
    public class ROIncidentStageInfoList : IncidentRowRegister<ROIncidentStageInfoList, ROIncidentStageInfo>
    {
        private ROIncidentStageInfoList()
        {
        }

        private ROIncidentStageInfoList(Condition condition, bool addsNew, bool follow)
            : base(condition, addsNew, follow)
        {
        }

        protected override void AddRows(OccurrenceIncident incident, Condition condition, List<ROIncidentStageInfo> rows)
        {
            foreach (OccurrenceIncidentStage stage in Where(incident.Stages, condition))
            {
                rows.Add(new ROIncidentStageInfo(stage, incident));
            }
        }

        public static ROIncidentStageInfoList NewROIncidentStageInfoList()
        {
            return new ROIncidentStageInfoList(null, false, true);
        }

        public static ROIncidentStageInfoList GetROIncidentStageInfoList(Condition condition)
        {
            return new ROIncidentStageInfoList(condition, true, true).Fetched(0, 0);
        }

        /// <summary>A page of the stages that meet the condition.</summary>
        public static ROIncidentStageInfoList PageROIncidentStageInfoList(Condition condition, int pageIndex, int pageSize)
        {
            return new ROIncidentStageInfoList(condition, true, false).Fetched(pageIndex, pageSize);
        }
    }

    /// <summary>An action in the action register (read only).</summary>
    [Serializable]
    public class ROIncidentActionInfo : IIncidentRow
    {
        internal ROIncidentActionInfo(OccurrenceIncidentAction action, OccurrenceIncidentStage stage, OccurrenceIncident incident)
        {
            ID = action.ID;
            StageID = stage.ID;
            IncidentID = incident.ID;
            IncidentNumber = incident.Number;
            IncidentTitle = incident.Title;
            StageTypeName = stage.StageTypeName;
            Number = action.ShortNumber;
            Description = action.Description;
            OwnerPersonID = action.OwnerPersonID;
            OwnerPersonName = action.OwnerPersonName;
            TargetDate = action.TargetDate;
            ClosedDate = action.ClosedDate;
            ResponseDetails = action.ResponseDetails;
            Closed = action.Closed;
            CanCompleteAction = !action.Closed && !stage.Closed && !incident.Closed;
            ClosedByPersonName = action.Closed ? SeedData.FullName(action.ClosedByPersonID) : string.Empty;
            StageOwnerPersonName = stage.OwnerPersonName;
            StageDescription = stage.Description;
            IncidentReportTypeDescription = incident.ReportTypeName;
            IncidentStatusDescription = incident.StatusName;
            IncidentTargetDate = incident.TargetDate;
            IncidentPriorityDescription = incident.PriorityName;
        }

        // The columns of the action register grid.
        public string ClosedByPersonName { get; private set; }
        public string StageOwnerPersonName { get; private set; }
        public string StageDescription { get; private set; }
        public string IncidentReportTypeDescription { get; private set; }
        public string IncidentStatusDescription { get; private set; }
        public string IncidentTargetDate { get; private set; }
        public string IncidentPriorityDescription { get; private set; }

        public int ID { get; private set; }
        public int StageID { get; private set; }
        public int IncidentID { get; private set; }
        public string IncidentNumber { get; private set; }
        public string IncidentTitle { get; private set; }
        public string StageTypeName { get; private set; }
        public string Number { get; private set; }
        public string Description { get; private set; }
        public int OwnerPersonID { get; private set; }
        public string OwnerPersonName { get; private set; }
        public string TargetDate { get; private set; }
        public string ClosedDate { get; private set; }
        public string ResponseDetails { get; private set; }
        public bool Closed { get; private set; }
        public bool CanCompleteAction { get; private set; }
    }

    /// <summary>The action register: actions of all incidents that meet a condition.</summary>
    [Serializable]
    public class ROIncidentActionInfoList : IncidentRowRegister<ROIncidentActionInfoList, ROIncidentActionInfo>
    {
        private ROIncidentActionInfoList()
        {
        }

        private ROIncidentActionInfoList(Condition condition, bool addsNew, bool follow)
            : base(condition, addsNew, follow)
        {
        }

        protected override void AddRows(OccurrenceIncident incident, Condition condition, List<ROIncidentActionInfo> rows)
        {
            foreach (OccurrenceIncidentStage stage in incident.Stages)
            {
                foreach (OccurrenceIncidentAction action in Where(stage.Actions, condition))
                {
                    rows.Add(new ROIncidentActionInfo(action, stage, incident));
                }
            }
        }

        public static ROIncidentActionInfoList NewROIncidentActionInfoList()
        {
            return new ROIncidentActionInfoList(null, false, true);
        }

        public static ROIncidentActionInfoList GetROIncidentActionInfoList(Condition condition)
        {
            return new ROIncidentActionInfoList(condition, true, true).Fetched(0, 0);
        }

        /// <summary>A page of the actions that meet the condition.</summary>
        public static ROIncidentActionInfoList PageROIncidentActionInfoList(Condition condition, int pageIndex, int pageSize)
        {
            return new ROIncidentActionInfoList(condition, true, false).Fetched(pageIndex, pageSize);
        }
    }

    /// <summary>An occurrence for grids and reports: its properties and its form's field values.</summary>
    public class OccurrenceProxy
    {
        private readonly Occurrence mOccurrence;

        public OccurrenceProxy(Occurrence occurrence)
            : this(occurrence, false)
        {
        }

        /// <summary>A proxy of a matching occurrence: GridSortOrder is the days between it and the event: 0 on the same day, 1 a day off, 2 two or more.</summary>
        public OccurrenceProxy(Occurrence occurrence, DateTime eventTime)
            : this(occurrence, false)
        {
            int days = occurrence == null ? 2 : Math.Abs((occurrence.ReportedDateTime.Date - eventTime.Date).Days);
            GridSortOrder = Math.Min(2, days);
        }

        /// <summary>A copy of another proxy.</summary>
        public OccurrenceProxy(OccurrenceProxy other, bool forReport)
            : this(other == null ? null : other.Occurrence, forReport)
        {
            GridSortOrder = other == null ? 0 : other.GridSortOrder;
        }

        /// <summary>A proxy; forReport marks rows made for report data.</summary>
        public OccurrenceProxy(Occurrence occurrence, bool forReport)
        {
            mOccurrence = occurrence;
            ForReport = forReport;
        }

        public Occurrence Occurrence
        {
            get { return mOccurrence; }
        }

        public bool ForReport { get; private set; }

        /// <summary>Order of matching rows (set by the matching grid).</summary>
        public int GridSortOrder { get; set; }

        /// <summary>The value of a form field of the occurrence.</summary>
        public object GetFieldValue(string elementName)
        {
            return mOccurrence == null ? null : mOccurrence.GetFieldValue(elementName);
        }
    }

    /// <summary>Occurrence proxies with the columns (properties and form fields) they show.</summary>
    public class OccurrenceProxyList : BindingList<OccurrenceProxy>, ITypedList, ILiveList
    {
        private readonly PropertyDescriptorCollection mProperties;

        public OccurrenceProxyList(PropertyDescriptor[] properties)
        {
            mProperties = new PropertyDescriptorCollection(properties ?? new PropertyDescriptor[0]);
            LiveLists.Register(this);
        }

        /// <summary>Follows the store: proxies of a saved occurrence (or of the occurrences of a saved incident) show the stored copy; those of a deleted one go.</summary>
        void ILiveList.StoreChanged(string table, int id)
        {
            Dictionary<int, int> statuses = new Dictionary<int, int>();
            for (int i = Count - 1; i >= 0; i--)
            {
                Occurrence current = this[i].Occurrence;
                if (current == null || (table == "Occurrence" ? current.ID != id : current.IncidentID != id))
                {
                    continue;
                }
                Occurrence stored = Occurrence.FetchStored(current.ID);
                if (stored == null)
                {
                    RemoveAt(i);
                    continue;
                }
                OccurrencesList.Prepare(stored, statuses);
                OccurrenceProxy proxy = new OccurrenceProxy(stored, this[i].ForReport);
                proxy.GridSortOrder = this[i].GridSortOrder;
                this[i] = proxy;
            }
        }

        /// <summary>Adds a proxy of each occurrence.</summary>
        public void AddOccurrences(IEnumerable occurrences)
        {
            foreach (Occurrence occurrence in occurrences)
            {
                Add(new OccurrenceProxy(occurrence));
            }
        }

        public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return mProperties;
        }

        public string GetListName(PropertyDescriptor[] listAccessors)
        {
            return "Occurrence";
        }
    }

    /// <summary>A property of Occurrence read through an occurrence proxy.</summary>
    public class OccurrencePropertyDescriptorWrapper : PropertyDescriptor
    {
        private readonly PropertyDescriptor mInner;

        public OccurrencePropertyDescriptorWrapper(PropertyDescriptor inner)
            : base(inner.Name, AttributesOf(inner))
        {
            mInner = inner;
        }

        private static Attribute[] AttributesOf(PropertyDescriptor inner)
        {
            Attribute[] attributes = new Attribute[inner.Attributes.Count];
            inner.Attributes.CopyTo(attributes, 0);
            return attributes;
        }

        private object Target(object component)
        {
            OccurrenceProxy proxy = component as OccurrenceProxy;
            if (proxy != null && !(mInner is OccurrenceProxyUIElementPropertyDescriptor))
            {
                return proxy.Occurrence;
            }
            return component;
        }

        public override Type ComponentType
        {
            get { return typeof(OccurrenceProxy); }
        }

        public override bool IsReadOnly
        {
            get { return true; }
        }

        /// <summary>The occurrence status shows as its name (the list's grid formats it as a label key).</summary>
        public override Type PropertyType
        {
            get { return mInner.PropertyType == typeof(OccurrenceStatusValue) ? typeof(string) : mInner.PropertyType; }
        }

        public override string DisplayName
        {
            get { return mInner.DisplayName; }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override object GetValue(object component)
        {
            object target = Target(component);
            object value = target == null ? null : mInner.GetValue(target);
            return value is OccurrenceStatusValue ? value.ToString() : value;
        }

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value)
        {
            mInner.SetValue(Target(component), value);
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }

    /// <summary>A form field of the occurrence behind a proxy, as a column.</summary>
    public class OccurrenceProxyUIElementPropertyDescriptor : PropertyDescriptor
    {
        private readonly DataKind mDataKind;

        public OccurrenceProxyUIElementPropertyDescriptor(string elementName, DataKind dataKind, Attribute[] attributes)
            : base(elementName, attributes)
        {
            mDataKind = dataKind;
        }

        public DataKind DataKind
        {
            get { return mDataKind; }
        }

        public override Type ComponentType
        {
            get { return typeof(OccurrenceProxy); }
        }

        public override bool IsReadOnly
        {
            get { return true; }
        }

        public override Type PropertyType
        {
            get
            {
                switch (mDataKind)
                {
                    case DataKind.Decimal: return typeof(decimal);
                    case DataKind.Integer: return typeof(int);
                    case DataKind.Bit: return typeof(bool);
                    case DataKind.DateTime: return typeof(DateTime);
                    default: return typeof(string);
                }
            }
        }

        public override bool CanResetValue(object component)
        {
            return false;
        }

        public override object GetValue(object component)
        {
            OccurrenceProxy proxy = component as OccurrenceProxy;
            Occurrence occurrence = proxy != null ? proxy.Occurrence : component as Occurrence;
            if (occurrence == null)
            {
                return null;
            }
            BaseDataField field = occurrence.DataFieldList.GetDataFieldByName(Name);
            if (field == null)
            {
                return null;
            }
            ReferenceListDataField reference = field as ReferenceListDataField;
            return reference != null ? reference.GetReferenceListItems() : field.Value;
        }

        public override void ResetValue(object component)
        {
        }

        public override void SetValue(object component, object value)
        {
            OccurrenceProxy proxy = component as OccurrenceProxy;
            if (proxy != null && proxy.Occurrence != null)
            {
                BaseDataField field = proxy.Occurrence.DataFieldList.GetDataFieldByName(Name);
                if (field != null)
                {
                    field.Value = value;
                }
            }
        }

        public override bool ShouldSerializeValue(object component)
        {
            return false;
        }
    }

    /// <summary>An incident for reports: the incident and its main occurrence.</summary>
    public class OccurrenceIncidentProxy
    {
        public OccurrenceIncidentProxy(OccurrenceIncident incident)
        {
            OccurrenceIncident = incident;
        }

        public OccurrenceIncident OccurrenceIncident { get; private set; }

        public Occurrence MainOccurrence
        {
            get { return OccurrenceIncident == null ? null : OccurrenceIncident.GetMainOccurrence(); }
        }
    }

    /// <summary>Incident proxies with the incident's properties and the main occurrence's columns.</summary>
    public class OccurrenceIncidentTypedList : OblaVo.CommonStructures.TypedList
    {
        private readonly PropertyDescriptorCollection mProperties;

        public OccurrenceIncidentTypedList(Type itemType, PropertyDescriptor[] occurrenceProperties)
            : base(itemType)
        {
            List<PropertyDescriptor> properties = new List<PropertyDescriptor>();
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(typeof(OccurrenceIncident)))
            {
                properties.Add(new ProxyPropertyDescriptor(property, p => p.OccurrenceIncident));
            }
            foreach (PropertyDescriptor property in occurrenceProperties ?? new PropertyDescriptor[0])
            {
                if (!properties.Exists(p => p.Name == property.Name))
                {
                    properties.Add(new ProxyPropertyDescriptor(property, MainOccurrenceProxy));
                }
            }
            mProperties = new PropertyDescriptorCollection(properties.ToArray());
        }

        public override PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return mProperties;
        }

        public override string GetListName(PropertyDescriptor[] listAccessors)
        {
            return "OccurrenceIncident";
        }

        private static object MainOccurrenceProxy(OccurrenceIncidentProxy proxy)
        {
            Occurrence main = proxy.MainOccurrence;
            return main == null ? null : new OccurrenceProxy(main);
        }

        /// <summary>A property of the incident, or a column of the main occurrence, read through a proxy.</summary>
        private sealed class ProxyPropertyDescriptor : PropertyDescriptor
        {
            private readonly PropertyDescriptor mInner;
            private readonly Func<OccurrenceIncidentProxy, object> mTarget;

            public ProxyPropertyDescriptor(PropertyDescriptor inner, Func<OccurrenceIncidentProxy, object> target)
                : base(inner.Name, null)
            {
                mInner = inner;
                mTarget = target;
            }

            public override Type ComponentType { get { return typeof(OccurrenceIncidentProxy); } }
            public override bool IsReadOnly { get { return true; } }
            public override Type PropertyType { get { return mInner.PropertyType; } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override void SetValue(object component, object value) { }
            public override bool ShouldSerializeValue(object component) { return false; }

            public override object GetValue(object component)
            {
                OccurrenceIncidentProxy proxy = component as OccurrenceIncidentProxy;
                object target = proxy == null ? null : mTarget(proxy);
                return target == null ? null : mInner.GetValue(target);
            }
        }
    }
}
