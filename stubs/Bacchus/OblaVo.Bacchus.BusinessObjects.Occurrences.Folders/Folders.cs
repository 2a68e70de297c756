// Stand-in for the application's business objects: "My" folders and search folders of occurrences, incidents, stages and actions.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.Folders;
using OblaVo.Bacchus.BusinessObjects.CoreCommon;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences.Folders
{
    /// <summary>A record's membership of a folder (for field paths).</summary>
    [Serializable]
    public class FolderLink
    {
        public FolderLink(int folderID)
        {
            FolderID = folderID;
        }

        public int FolderID { get; private set; }

        public int OccurrenceFolderID { get { return FolderID; } }
        public int OccurrenceIncidentFolderID { get { return FolderID; } }
        public int OccurrenceIncidentStageFolderID { get { return FolderID; } }
        public int OccurrenceIncidentActionFolderID { get { return FolderID; } }
    }

    /// <summary>A folder: a named set of records ("My" folder) or a saved search condition.</summary>
    [Serializable]
    public abstract class FolderBase<T> : BacchusBusinessBase<T>, IFolder where T : FolderBase<T>
    {
        private string mName = String.Empty;
        private FolderType mType = FolderType.Virtual;
        private int mOwnerPersonID = SeedData.CurrentUserID;
        private bool mIsPublished;
        private Condition mSearchCondition;
        private int mParentFolderID = -1;

        protected FolderBase()
        {
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Name", "A folder needs a name.");
        }

        public override string FriendlyName
        {
            get { return mName; }
        }

        public string Name
        {
            get { return mName; }
            set { SetField(ref mName, value); }
        }

        public FolderType Type
        {
            get { return mType; }
            set { SetField(ref mType, value); }
        }

        public int OwnerPersonID
        {
            get { return mOwnerPersonID; }
        }

        /// <summary>Published folders are seen by everyone.</summary>
        public bool IsPublished
        {
            get { return mIsPublished; }
            set { SetField(ref mIsPublished, value); }
        }

        public bool Published
        {
            get { return mIsPublished; }
            set { IsPublished = value; }
        }

        /// <summary>Files the records in this folder.</summary>
        public void AddRecords(IEnumerable<int> recordIDs)
        {
            foreach (int id in recordIDs)
            {
                SetMembership(id, true);
            }
        }

        /// <summary>Takes the records out of this folder.</summary>
        public void RemoveRecords(IEnumerable<int> recordIDs)
        {
            foreach (int id in recordIDs)
            {
                SetMembership(id, false);
            }
        }

        /// <summary>Adds the record to (or removes it from) the folder's members in the store.</summary>
        protected abstract void SetMembership(int recordID, bool member);

        /// <summary>Adds or removes a folder ID in a membership list; true when it changed.</summary>
        protected bool Change(List<int> folderIDs, bool member)
        {
            if (member && !folderIDs.Contains(ID))
            {
                folderIDs.Add(ID);
                return true;
            }
            return !member && folderIDs.Remove(ID);
        }

        /// <summary>The condition of a search folder.</summary>
        public Condition SearchCondition
        {
            get { return mSearchCondition; }
            set { mSearchCondition = value; MarkDirty(); }
        }

        public int ParentFolderID
        {
            get { return mParentFolderID; }
            set { SetField(ref mParentFolderID, value); }
        }

        /// <summary>True when the signed-in user sees the folder.</summary>
        internal bool Visible
        {
            get { return mIsPublished || mOwnerPersonID == SeedData.CurrentUserID; }
        }

        /// <summary>A new folder of the type, its rules checked.</summary>
        protected internal static T CreateFolder(FolderType type)
        {
            T folder = CreateNew();
            folder.Type = type;
            folder.ValidationRules.CheckRules();
            return folder;
        }
    }

    /// <summary>A folder of occurrences.</summary>
    [Serializable]
    public class OccurrenceFolder : FolderBase<OccurrenceFolder>
    {
        public static OccurrenceFolder NewOccurrenceFolder(FolderType type)
        {
            return CreateFolder(type);
        }

        public static OccurrenceFolder GetOccurrenceFolder(int id)
        {
            return FetchByID(id);
        }

        protected override void SetMembership(int recordID, bool member)
        {
            Occurrence occurrence = recordID > 0 ? ObjectStore.Get<Occurrence>("Occurrence", recordID) : null;
            if (occurrence != null && Change(occurrence.FolderIDs, member))
            {
                ObjectStore.Put("Occurrence", occurrence.ID, occurrence);
            }
        }
    }

    /// <summary>The occurrence folders of one kind the signed-in user sees.</summary>
    [Serializable]
    public class OccurrenceFoldersList : FoldersListBase<OccurrenceFoldersList, OccurrenceFolder>
    {
        private OccurrenceFoldersList()
        {
        }

        public static OccurrenceFoldersList NewOccurrenceFoldersList(FolderType type)
        {
            return new OccurrenceFoldersList().Init(type, false);
        }

        public static OccurrenceFoldersList GetOccurrenceFoldersList(FolderType type)
        {
            return new OccurrenceFoldersList().Init(type, true);
        }
    }

    /// <summary>A folder of incidents.</summary>
    [Serializable]
    public class OccurrenceIncidentFolder : FolderBase<OccurrenceIncidentFolder>
    {
        public static OccurrenceIncidentFolder NewOccurrenceIncidentFolder(FolderType type)
        {
            return CreateFolder(type);
        }

        protected override void SetMembership(int recordID, bool member)
        {
            OccurrenceIncident incident = OccurrenceIncident.FindStored(recordID);
            if (incident != null && Change(incident.FolderIDs, member))
            {
                ObjectStore.Put("OccurrenceIncident", incident.ID, incident);
            }
        }
    }

    /// <summary>A folder of incident stages.</summary>
    [Serializable]
    public class OccurrenceIncidentStageFolder : FolderBase<OccurrenceIncidentStageFolder>
    {
        public static OccurrenceIncidentStageFolder NewOccurrenceIncidentStageFolder(FolderType type)
        {
            return CreateFolder(type);
        }

        protected override void SetMembership(int recordID, bool member)
        {
            foreach (OccurrenceIncident incident in OccurrenceIncident.AllIncidents())
            {
                OccurrenceIncidentStage stage = incident.Stages.ItemByID(recordID);
                if (stage != null)
                {
                    if (Change(stage.FolderIDs, member))
                    {
                        ObjectStore.Put("OccurrenceIncident", incident.ID, incident);
                    }
                    return;
                }
            }
        }
    }

    /// <summary>A folder of incident actions.</summary>
    [Serializable]
    public class OccurrenceIncidentActionFolder : FolderBase<OccurrenceIncidentActionFolder>
    {
        public static OccurrenceIncidentActionFolder NewOccurrenceIncidentActionFolder(FolderType type)
        {
            return CreateFolder(type);
        }

        protected override void SetMembership(int recordID, bool member)
        {
            foreach (OccurrenceIncident incident in OccurrenceIncident.AllIncidents())
            {
                foreach (OccurrenceIncidentStage stage in incident.Stages)
                {
                    OccurrenceIncidentAction action = stage.Actions.ItemByID(recordID);
                    if (action != null)
                    {
                        if (Change(action.FolderIDs, member))
                        {
                            ObjectStore.Put("OccurrenceIncident", incident.ID, incident);
                        }
                        return;
                    }
                }
            }
        }
    }

    /// <summary>The incident folders of one kind the signed-in user sees.</summary>
    [Serializable]
    public class OccurrenceIncidentFoldersList : FoldersListBase<OccurrenceIncidentFoldersList, OccurrenceIncidentFolder>
    {
        private OccurrenceIncidentFoldersList()
        {
        }

        public static OccurrenceIncidentFoldersList NewOccurrenceIncidentFoldersList(FolderType type)
        {
            return new OccurrenceIncidentFoldersList().Init(type, false);
        }

        public static OccurrenceIncidentFoldersList GetOccurrenceIncidentFoldersList(FolderType type)
        {
            return new OccurrenceIncidentFoldersList().Init(type, true);
        }
    }

    /// <summary>The "My" folders of incidents, stages and actions, fetched together.</summary>
    [Serializable]
    public class OccurrenceIncidentCombinedVirtualListFetcher
    {
        private List<OccurrenceIncidentFolder> mIncidentFolders = new List<OccurrenceIncidentFolder>();
        private List<OccurrenceIncidentStageFolder> mIncidentStageFolders = new List<OccurrenceIncidentStageFolder>();
        private List<OccurrenceIncidentActionFolder> mIncidentActionFolders = new List<OccurrenceIncidentActionFolder>();
        [NonSerialized]
        private OccurrenceIncidentCombinedFoldersList mCombinedList;

        public static OccurrenceIncidentCombinedVirtualListFetcher NewOccurrenceIncidentCombinedVirtualListFetcher()
        {
            return new OccurrenceIncidentCombinedVirtualListFetcher();
        }

        /// <summary>Reads the three kinds of "My" folders the signed-in user sees.</summary>
        public static OccurrenceIncidentCombinedVirtualListFetcher GetOccurrenceIncidentCombinedVirtualListFetcher()
        {
            OccurrenceIncidentCombinedVirtualListFetcher fetcher = new OccurrenceIncidentCombinedVirtualListFetcher();
            fetcher.mIncidentFolders = OccurrenceIncidentFolder.FetchAllFromStore().FindAll(f => f.Type == FolderType.Virtual && f.Visible);
            fetcher.mIncidentStageFolders = OccurrenceIncidentStageFolder.FetchAllFromStore().FindAll(f => f.Type == FolderType.Virtual && f.Visible);
            fetcher.mIncidentActionFolders = OccurrenceIncidentActionFolder.FetchAllFromStore().FindAll(f => f.Type == FolderType.Virtual && f.Visible);
            return fetcher;
        }

        /// <summary>The folders of the three kinds in one list (filled by Apply).</summary>
        public OccurrenceIncidentCombinedFoldersList CombinedList
        {
            get
            {
                if (mCombinedList == null)
                {
                    mCombinedList = new OccurrenceIncidentCombinedFoldersList();
                    mCombinedList.Fill(this);
                }
                return mCombinedList;
            }
        }

        /// <summary>Takes the folders of a fetch (into this fetcher and its combined list).</summary>
        public void Apply(OccurrenceIncidentCombinedVirtualListFetcher fetched)
        {
            mIncidentFolders = new List<OccurrenceIncidentFolder>(fetched.IncidentFolders);
            mIncidentStageFolders = new List<OccurrenceIncidentStageFolder>(fetched.IncidentStageFolders);
            mIncidentActionFolders = new List<OccurrenceIncidentActionFolder>(fetched.IncidentActionFolders);
            CombinedList.Fill(this);
        }

        public List<OccurrenceIncidentFolder> IncidentFolders
        {
            get { return mIncidentFolders; }
        }

        public List<OccurrenceIncidentStageFolder> IncidentStageFolders
        {
            get { return mIncidentStageFolders; }
        }

        public List<OccurrenceIncidentActionFolder> IncidentActionFolders
        {
            get { return mIncidentActionFolders; }
        }
    }

    /// <summary>Incident, stage and action folders in one list.</summary>
    public class OccurrenceIncidentCombinedFoldersList : System.ComponentModel.BindingList<IFolder>, IBacchusRootListBase
    {
        internal void Fill(OccurrenceIncidentCombinedVirtualListFetcher fetcher)
        {
            RaiseListChangedEvents = false;
            Clear();
            fetcher.IncidentFolders.ForEach(f => Add(f));
            fetcher.IncidentStageFolders.ForEach(f => Add(f));
            fetcher.IncidentActionFolders.ForEach(f => Add(f));
            RaiseListChangedEvents = true;
            ResetBindings();
        }

        public bool IsDirty
        {
            get { return false; }
        }

        public bool IsValid
        {
            get { return true; }
        }

        public IBacchusGenericBusinessBase Parent
        {
            get { return null; }
        }
    }
}
