// Stand-in for the application's business objects: per-user module settings, recently used items and saved list views.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>A recently used record (text shown and key).</summary>
    [Serializable]
    public class MRUItem
    {
        public MRUItem(string description, int key)
        {
            Description = description ?? String.Empty;
            Key = key;
        }

        public string Description { get; private set; }

        /// <summary>The ID of the record.</summary>
        public int Key { get; private set; }

        public override string ToString()
        {
            return Description;
        }
    }

    /// <summary>The saved last view and search of one register.</summary>
    [Serializable]
    public class LastViewAndSearch
    {
        public int Register { get; set; }
        public int ViewID { get; set; }
        public string ViewName { get; set; }
        public Condition SearchCondition { get; set; }
    }

    /// <summary>A user's settings of a module: launchpad tile options, recent items, last views.</summary>
    [Serializable]
    public abstract class ModuleSettingsBase<T> : BacchusBusinessBase<T>, ISettingsBase where T : ModuleSettingsBase<T>
    {
        private int mPersonID = -1;
        private bool mShowNew = true;
        private bool mShowMRU = true;
        private bool mKeywordSearch = true;
        private bool mShowMyFolders = true;
        private bool mShowSearchFolders = true;
        private System.Collections.ArrayList mMyFoldersIDList = new System.Collections.ArrayList();
        private System.Collections.ArrayList mSearchFoldersIDList = new System.Collections.ArrayList();
        private int mMetricLookAhead = 7;
        private int mLastRegister;
        private List<MRUItem> mMRUList = new List<MRUItem>();
        private List<LastViewAndSearch> mLastViews = new List<LastViewAndSearch>();

        protected ModuleSettingsBase()
        {
        }

        protected override void AddBusinessRules()
        {
            AddRule("MetricLookAhead", () => mMetricLookAhead >= 1 && mMetricLookAhead <= 365, "The look ahead must be between 1 and 365 days.");
        }

        /// <summary>The stored settings of the person (ID -1 when there are none).</summary>
        protected static T ForPerson(int personID)
        {
            foreach (T settings in FetchAllFromStore())
            {
                if (settings.mPersonID == personID)
                {
                    return FetchByID(settings.ID);
                }
            }
            T none = CreateNew();
            none.mPersonID = personID;
            return none;
        }

        /// <summary>New settings of the person.</summary>
        protected static T NewForPerson(int personID)
        {
            T settings = CreateNew();
            settings.mPersonID = personID;
            settings.ValidationRules.CheckRules();
            return settings;
        }

        public int PersonID
        {
            get { return mPersonID; }
        }

        public bool ShowNew
        {
            get { return mShowNew; }
            set { SetField(ref mShowNew, value); }
        }

        public bool ShowMRU
        {
            get { return mShowMRU; }
            set { SetField(ref mShowMRU, value); }
        }

        public bool KeywordSearch
        {
            get { return mKeywordSearch; }
            set { SetField(ref mKeywordSearch, value); }
        }

        public bool ShowMyFolders
        {
            get { return mShowMyFolders; }
            set { SetField(ref mShowMyFolders, value); }
        }

        public bool ShowSearchFolders
        {
            get { return mShowSearchFolders; }
            set { SetField(ref mShowSearchFolders, value); }
        }

        /// <summary>The IDs of the "My" folders shown on the tile.</summary>
        public System.Collections.ArrayList MyFoldersIDList
        {
            get { return mMyFoldersIDList; }
            set { mMyFoldersIDList = value ?? new System.Collections.ArrayList(); MarkDirty(); }
        }

        /// <summary>The IDs of the search folders shown on the tile.</summary>
        public System.Collections.ArrayList SearchFoldersIDList
        {
            get { return mSearchFoldersIDList; }
            set { mSearchFoldersIDList = value ?? new System.Collections.ArrayList(); MarkDirty(); }
        }

        /// <summary>Days ahead the "My actions" metrics count (1-365).</summary>
        public int MetricLookAhead
        {
            get { return mMetricLookAhead; }
            set { SetField(ref mMetricLookAhead, value); }
        }

        /// <summary>The register last shown.</summary>
        public int LastRegister
        {
            get { return mLastRegister; }
            set { SetField(ref mLastRegister, value); }
        }

        /// <summary>The recently used records (saved with the settings).</summary>
        public List<MRUItem> MRUList
        {
            get { return mMRUList; }
        }

        private string mSavedMRU = String.Empty;

        private string MRUSignature()
        {
            return String.Join("\n", mMRUList.ConvertAll(m => m.Key + "\t" + m.Description).ToArray())
                + "|" + String.Join(",", Array.ConvertAll(mMyFoldersIDList.ToArray(), o => Convert.ToString(o)))
                + "|" + String.Join(",", Array.ConvertAll(mSearchFoldersIDList.ToArray(), o => Convert.ToString(o)));
        }

        /// <summary>Dirty also when the recent items changed.</summary>
        public override bool IsDirty
        {
            get { return base.IsDirty || MRUSignature() != mSavedMRU; }
        }

        public override void AcceptSaved()
        {
            mSavedMRU = MRUSignature();
            base.AcceptSaved();
        }

        /// <summary>Remembers the view and search last used in a register.</summary>
        public void AddLastViewAndSearchCondition(int register, UserViewInfo view, Condition searchCondition)
        {
            mLastViews.RemoveAll(v => v.Register == register);
            mLastViews.Add(new LastViewAndSearch
            {
                Register = register,
                ViewID = view == null ? -1 : view.ID,
                ViewName = view == null ? String.Empty : view.ViewName,
                SearchCondition = searchCondition
            });
            MarkDirty();
        }

        /// <summary>The view and search last used in a register, or null.</summary>
        public LastViewAndSearch GetLastViewAndSearch(int register)
        {
            return mLastViews.Find(v => v.Register == register);
        }
    }

    /// <summary>A saved layout (and search) of a list form.</summary>
    [Serializable]
    public class UserViewInfo : BacchusBusinessBase<UserViewInfo>
    {
        private string mViewName = String.Empty;
        private string mContext = String.Empty;
        private string mLayout = String.Empty;
        private Condition mSearchCondition;
        private int mOwnerPersonID = Common.SeedData.CurrentUserID;
        private bool mIsPublic;
        private bool mIsDefault;

        protected UserViewInfo()
        {
        }

        public static UserViewInfo NewUserViewInfo(string context)
        {
            UserViewInfo view = CreateNew();
            view.mContext = context ?? String.Empty;
            view.ValidationRules.CheckRules();
            return view;
        }

        public static UserViewInfo GetUserViewInfo(int id)
        {
            return FetchByID(id);
        }

        /// <summary>The views of a list form the signed-in user sees.</summary>
        public static List<UserViewInfo> GetUserViews(string context)
        {
            List<UserViewInfo> views = FetchAllFromStore().FindAll(v => v.mContext == context && (v.mIsPublic || v.mOwnerPersonID == Common.SeedData.CurrentUserID));
            views.Sort((a, b) => String.Compare(a.ViewName, b.ViewName, StringComparison.CurrentCultureIgnoreCase));
            return views;
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("ViewName", "A view needs a name.");
        }

        public override string FriendlyName
        {
            get { return mViewName; }
        }

        public string ViewName
        {
            get { return mViewName; }
            set { SetField(ref mViewName, value); }
        }

        public string Name
        {
            get { return mViewName; }
        }

        /// <summary>The list form (and register) the view belongs to.</summary>
        public string Context
        {
            get { return mContext; }
        }

        /// <summary>The saved grid layout.</summary>
        public string Layout
        {
            get { return mLayout; }
            set { SetField(ref mLayout, value ?? String.Empty); }
        }

        public Condition SearchCondition
        {
            get { return mSearchCondition; }
            set { mSearchCondition = value; MarkDirty(); }
        }

        public int OwnerPersonID
        {
            get { return mOwnerPersonID; }
        }

        public bool IsPublic
        {
            get { return mIsPublic; }
            set { SetField(ref mIsPublic, value); }
        }

        public bool IsDefault
        {
            get { return mIsDefault; }
            set { SetField(ref mIsDefault, value); }
        }
    }
}
