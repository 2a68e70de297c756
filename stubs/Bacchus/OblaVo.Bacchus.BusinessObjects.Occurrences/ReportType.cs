// Stand-in for the application's business objects: occurrence (report) types, their job roles and lookup list.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>An occurrence type: its form, number sequences, incident template and the job roles that may report it.</summary>
    [Serializable]
    public class ReportType : ManagedListItemBase<ReportType>
    {
        protected override string[] LookupListNames
        {
            get { return new[] { "ReportType" }; }
        }

        private string mImageFileName = String.Empty;
        private int mOccurrenceNumberSequenceID = 1;
        private int mIncidentNumberSequenceID = 1;
        private int mReportFormID = -1;
        private int mIncidentTemplateID = -1;
        private bool mLocationIsMandatory;
        private bool mConfidentialByDefault;
        private bool mIsActive = true;
        private ReportTypeJobRolesCollection mJobRoles = new ReportTypeJobRolesCollection();

        protected ReportType()
        {
            AdoptChild(mJobRoles);
        }

        public static ReportType NewReportType()
        {
            return CreateChecked();
        }

        public static ReportType GetReportType(int id)
        {
            return FetchByID(id);
        }

        internal static ReportType FindStored(int id)
        {
            return id > 0 ? ObjectStore.Get<ReportType>("ReportType", id) : null;
        }

        public string ImageFileName
        {
            get { return mImageFileName; }
            set { SetField(ref mImageFileName, value); }
        }

        public int OccurrenceNumberSequenceID
        {
            get { return mOccurrenceNumberSequenceID; }
            set { SetField(ref mOccurrenceNumberSequenceID, value); }
        }

        public int IncidentNumberSequenceID
        {
            get { return mIncidentNumberSequenceID; }
            set { SetField(ref mIncidentNumberSequenceID, value); }
        }

        /// <summary>The form occurrences of the type are reported on.</summary>
        public int ReportFormID
        {
            get { return mReportFormID; }
            set { SetField(ref mReportFormID, value); }
        }

        public int IncidentTemplateID
        {
            get { return mIncidentTemplateID; }
            set { SetField(ref mIncidentTemplateID, value); }
        }

        public bool LocationIsMandatory
        {
            get { return mLocationIsMandatory; }
            set { SetField(ref mLocationIsMandatory, value); }
        }

        public bool ConfidentialByDefault
        {
            get { return mConfidentialByDefault; }
            set { SetField(ref mConfidentialByDefault, value); }
        }

        public bool IsActive
        {
            get { return mIsActive; }
            set { SetField(ref mIsActive, value); }
        }

        /// <summary>Job roles allowed to report the type (none = everyone).</summary>
        public ReportTypeJobRolesCollection JobRoles
        {
            get { return mJobRoles; }
        }

        public void LoadJobRoles()
        {
        }

        public override bool IsDirty
        {
            get { return base.IsDirty || mJobRoles.IsDirty; }
        }

        /// <summary>True when a person with the job role may report the type.</summary>
        public bool AllowsJobRole(int jobRoleID)
        {
            return mJobRoles.Count == 0 || mJobRoles.Contains(jobRoleID);
        }
    }

    /// <summary>A job role allowed to report a type; its ID is the job role's.</summary>
    [Serializable]
    public class ReportTypeJobRole : BacchusBusinessBase<ReportTypeJobRole>
    {
        private int mJobRoleID;
        private string mName = String.Empty;

        public ReportTypeJobRole()
        {
            MarkAsChild();
        }

        internal void Init(ROJobRole role)
        {
            mJobRoleID = role.ID;
            mName = role.Name;
        }

        public override int ID
        {
            get { return mJobRoleID; }
        }

        public int JobRoleID
        {
            get { return mJobRoleID; }
        }

        public string Name
        {
            get { return mName; }
        }

        /// <summary>The job role's title (the Job Roles grid's first column).</summary>
        public string Title
        {
            get { return mName; }
        }

        /// <summary>The job role's description, read from the host's job roles.</summary>
        public string Description
        {
            get { return new ROJobRole(mJobRoleID, mName).Description; }
        }

        public override string FriendlyName
        {
            get { return mName; }
        }
    }

    /// <summary>The job roles of a report type.</summary>
    [Serializable]
    public class ReportTypeJobRolesCollection : BacchusBusinessListBase<ReportTypeJobRolesCollection, ReportTypeJobRole>
    {
        public ReportTypeJobRolesCollection()
        {
            MarkAsChild();
        }

        /// <summary>Adds the job role unless it is already there.</summary>
        public ReportTypeJobRole AddReportTypeJobRole(ROJobRole role)
        {
            foreach (ReportTypeJobRole existing in this)
            {
                if (existing.JobRoleID == role.ID)
                {
                    return existing;
                }
            }
            ReportTypeJobRole item = new ReportTypeJobRole();
            item.Init(role);
            Add(item);
            return item;
        }

        /// <summary>Removes the job role with the ID.</summary>
        public void Remove(int jobRoleID)
        {
            foreach (ReportTypeJobRole existing in this)
            {
                if (existing.JobRoleID == jobRoleID)
                {
                    Remove(existing);
                    return;
                }
            }
        }

        public bool Contains(int jobRoleID)
        {
            foreach (ReportTypeJobRole existing in this)
            {
                if (existing.JobRoleID == jobRoleID)
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>A read-only occurrence type in lookup lists.</summary>
    [Serializable]
    public class ROReportType
    {
        internal ROReportType(ReportType type)
        {
            ID = type.ID;
            Name = type.Name;
            Description = type.Description;
            IsActive = type.IsActive;
            ImageFileName = type.ImageFileName;
            ReportFormID = type.ReportFormID;
            IncidentTemplateID = type.IncidentTemplateID;
            ParentID = type.ParentID;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public bool IsActive { get; private set; }
        public string ImageFileName { get; private set; }
        public int ReportFormID { get; private set; }
        public int IncidentTemplateID { get; private set; }
        public int ParentID { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The occurrence types (by name).</summary>
    [Serializable]
    public class ReportTypeLookupList : BacchusReadOnlyListBase<ReportTypeLookupList, ROReportType>
    {
        private ReportTypeLookupList()
        {
        }

        /// <summary>All occurrence types.</summary>
        public static ReportTypeLookupList GetReportTypeLookupList()
        {
            return GetReportTypeLookupList(null);
        }

        /// <summary>The occurrence types that meet the condition.</summary>
        public static ReportTypeLookupList GetReportTypeLookupList(Condition condition)
        {
            return Follow(() => Sorted(Where(ReportType.FetchAllFromStore(), condition)));
        }

        /// <summary>Active types the signed-in user's job role may report.</summary>
        public static ReportTypeLookupList GetActiveReportTypesFilteredByJobRole()
        {
            return Follow(() =>
            {
                SeedPerson user = SeedData.CurrentUser;
                return Sorted(ReportType.FetchAllFromStore().FindAll(type => type.IsActive && type.IsVisible && (user == null || type.AllowsJobRole(user.JobRoleID))));
            });
        }

        private static List<ROReportType> Sorted(IEnumerable<ReportType> types)
        {
            List<ReportType> sorted = new List<ReportType>(types);
            sorted.Sort((a, b) => String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
            return sorted.ConvertAll(type => new ROReportType(type));
        }

        [NonSerialized]
        private Func<List<ROReportType>> mSource;
        private static readonly List<WeakReference> mFollowing = new List<WeakReference>();
        private static bool mListening;

        /// <summary>
        /// A list filled from the source that follows the lookup cache's updates of "ReportType" (sent when a
        /// type is saved or the host says the list changed): it is filled again and tells its binders.
        /// </summary>
        private static ReportTypeLookupList Follow(Func<List<ROReportType>> source)
        {
            ReportTypeLookupList list = new ReportTypeLookupList();
            list.mSource = source;
            list.Fill(source());
            lock (mFollowing)
            {
                if (!mListening)
                {
                    mListening = true;
                    OblaVo.Bacchus.Core.Components.LookupListCache.Instance.ListsUpdated += CacheListsUpdated;
                }
                mFollowing.RemoveAll(r => !r.IsAlive);
                mFollowing.Add(new WeakReference(list));
            }
            return list;
        }

        private static void CacheListsUpdated(object sender, OblaVo.Bacchus.Core.Components.LookupListsUpdatedEventArgs e)
        {
            if (e.ListNames == null || Array.IndexOf(e.ListNames, "ReportType") < 0)
            {
                return;
            }
            List<ReportTypeLookupList> lists = new List<ReportTypeLookupList>();
            lock (mFollowing)
            {
                foreach (WeakReference reference in mFollowing)
                {
                    ReportTypeLookupList list = reference.Target as ReportTypeLookupList;
                    if (list != null && list.mSource != null)
                    {
                        lists.Add(list);
                    }
                }
            }
            foreach (ReportTypeLookupList list in lists)
            {
                list.Fill(list.mSource());
            }
        }

        public ROReportType ItemByID(int id)
        {
            foreach (ROReportType item in this)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
