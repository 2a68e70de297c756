// Stand-in for the application's business objects: classification lists (types) and their hierarchical items.
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences.Classification
{
    /// <summary>How a classification list is ordered (CodifiedSort and Code: items carry codes).</summary>
    public enum ClassificationListSortType
    {
        Name = 0,
        Code = 1,
        CodifiedSort = Code,
        Manual = 2,
        SortOrder = Manual
    }

    /// <summary>A classification list (its items are a hierarchy).</summary>
    [Serializable]
    public class ClassificationListType : BacchusBusinessBase<ClassificationListType>
    {
        protected override string[] LookupListNames
        {
            get { return new[] { "ClassificationListType" }; }
        }

        private string mName = String.Empty;
        private string mDescription = String.Empty;
        private ClassificationListSortType mSortType = ClassificationListSortType.Name;
        private bool mIsArchived;

        protected ClassificationListType()
        {
        }

        public static ClassificationListType NewClassificationListType()
        {
            return CreateChecked();
        }

        public static ClassificationListType GetClassificationListType(int id)
        {
            return FetchByID(id);
        }

        internal static ClassificationListType FindStored(int id)
        {
            return id > 0 ? ObjectStore.Get<ClassificationListType>("ClassificationListType", id) : null;
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Name", "A classification list needs a name.");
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

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }

        public ClassificationListSortType SortType
        {
            get { return mSortType; }
            set { SetField(ref mSortType, value); }
        }

        public bool IsArchived
        {
            get { return mIsArchived; }
            set { SetField(ref mIsArchived, value); }
        }

        public bool Archived
        {
            get { return mIsArchived; }
        }

        /// <summary>The list's items go with it.</summary>
        protected override void OnDeleting()
        {
            foreach (ClassificationItem item in ClassificationItem.FetchAllFromStore())
            {
                if (item.ListTypeID == ID)
                {
                    ObjectStore.Remove("ClassificationItem", item.ID);
                }
            }
        }
    }

    /// <summary>A read-only classification list.</summary>
    [Serializable]
    public class ROClassificationListType
    {
        internal ROClassificationListType(ClassificationListType type)
        {
            ID = type.ID;
            Name = type.Name;
            Description = type.Description;
            IsArchived = type.IsArchived;
            SortType = type.SortType;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public string Description { get; private set; }
        public bool IsArchived { get; private set; }
        public ClassificationListSortType SortType { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The classification lists (by name).</summary>
    [Serializable]
    public class ClassificationListTypeLookupList : BacchusReadOnlyListBase<ClassificationListTypeLookupList, ROClassificationListType>
    {
        private ClassificationListTypeLookupList()
        {
        }

        public static ClassificationListTypeLookupList GetClassificationListTypeLookupList()
        {
            return GetClassificationListTypeLookupList(null);
        }

        public static ClassificationListTypeLookupList GetClassificationListTypeLookupList(Condition condition)
        {
            ClassificationListTypeLookupList list = new ClassificationListTypeLookupList();
            List<ClassificationListType> types = ClassificationListType.FetchAllFromStore();
            types.Sort((a, b) => String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
            List<ROClassificationListType> items = new List<ROClassificationListType>();
            foreach (ClassificationListType type in Where(types, condition))
            {
                items.Add(new ROClassificationListType(type));
            }
            list.Fill(items);
            return list;
        }

        public ROClassificationListType ItemByID(int id)
        {
            foreach (ROClassificationListType item in this)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>The classification lists (editable rows of the management view, paged).</summary>
    [Serializable]
    public class ClassificationListTypesList : BacchusBusinessListBase<ClassificationListTypesList, ClassificationListType>, IBacchusRootListBase, ILiveList
    {
        [NonSerialized]
        private Condition mCondition;
        [NonSerialized]
        private bool mFollowing;

        private ClassificationListTypesList()
        {
        }

        public static ClassificationListTypesList NewClassificationListTypesList()
        {
            return new ClassificationListTypesList();
        }

        public static ClassificationListTypesList GetClassificationListTypesList(Condition condition)
        {
            ClassificationListTypesList list = new ClassificationListTypesList();
            list.mCondition = condition;
            List<ClassificationListType> types = ClassificationListType.FetchAllFromStore().FindAll(t => condition == null || condition.Evaluate(t));
            types.Sort((a, b) => String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
            list.Load(types);
            return list;
        }

        /// <summary>A page of the lists that meet the condition.</summary>
        public static ClassificationListTypesList PageClassificationListTypesList(Condition condition, int pageIndex, int pageSize)
        {
            ClassificationListTypesList all = GetClassificationListTypesList(condition);
            List<ClassificationListType> items = new List<ClassificationListType>();
            for (int i = pageIndex * pageSize; i < all.Count && (pageSize <= 0 || i < (pageIndex + 1) * pageSize); i++)
            {
                items.Add(all[i]);
            }
            ClassificationListTypesList page = new ClassificationListTypesList();
            page.mCondition = condition;
            page.Load(items);
            return page;
        }

        /// <summary>Adds the lists of a fetched page; the list then follows the store with the page's condition (edited rows show as saved).</summary>
        public void ApplyList(ClassificationListTypesList page)
        {
            Load(new List<ClassificationListType>(page));
            mCondition = page.mCondition;
            if (!mFollowing)
            {
                mFollowing = true;
                LiveLists.Register(this);
            }
        }

        void ILiveList.StoreChanged(string table, int id)
        {
            if (table == "ClassificationListType")
            {
                LiveLists.Follow(this, id, t => t.ID, ClassificationListType.FindStored(id), mCondition, ReplaceItemNoDelete, RemoveItemNoDelete);
            }
        }
    }

    /// <summary>An item of a classification list (hierarchical: ParentID names its parent item).</summary>
    [Serializable]
    public class ClassificationItem : ManagedListItemBase<ClassificationItem>
    {
        private string mCode = String.Empty;
        private int mListTypeID = -1;
        private bool mCodifiedList;
        private ClassificationItemReportTypesCollection mReportTypes = new ClassificationItemReportTypesCollection();

        protected ClassificationItem()
        {
            AdoptChild(mReportTypes);
        }

        /// <summary>A new item of the list (codified lists need a code).</summary>
        public static ClassificationItem NewClassificationItem(int listTypeID, bool codifiedList)
        {
            ClassificationItem item = CreateNew();
            item.mListTypeID = listTypeID;
            item.mCodifiedList = codifiedList;
            item.ValidationRules.CheckRules();
            return item;
        }

        /// <summary>The stored item (ID -1 when it does not exist).</summary>
        public static ClassificationItem GetClassificationItem(int id)
        {
            return FetchByID(id);
        }

        protected override void AddBusinessRules()
        {
            base.AddBusinessRules();
            AddRule("Code", () => !mCodifiedList || mCode.Trim().Length > 0, "A code is required in a codified list.");
        }

        public string Code
        {
            get { return mCode; }
            set { SetField(ref mCode, value); }
        }

        public int ListTypeID
        {
            get { return mListTypeID; }
        }

        /// <summary>The name of the item's classification list (the search and selection grids' List column).</summary>
        public string ListName
        {
            get
            {
                ClassificationListType list = ClassificationListType.FindStored(mListTypeID);
                return list != null ? list.Name : String.Empty;
            }
        }

        /// <summary>The item's path in its list (the grids' Path column).</summary>
        public string ClassificationPath
        {
            get { return CalculatedPath; }
        }

        /// <summary>The item's list uses codes.</summary>
        public bool CodifiedList
        {
            get { return mCodifiedList; }
        }

        public override bool IsHierarchical
        {
            get { return true; }
        }

        public new int ParentID
        {
            get { return base.ParentID; }
            set { SetParentItemID(value); }
        }

        public override bool HasChildren
        {
            get
            {
                if (ID <= 0)
                {
                    return false;
                }
                return FetchAllFromStore().Exists(i => i.ParentID == ID);
            }
        }

        /// <summary>"Parent > Child" names from the top of the hierarchy.</summary>
        public string CalculatedPath
        {
            get
            {
                List<string> names = new List<string> { Name };
                int parentID = ParentID;
                int guard = 0;
                while (parentID > 0 && guard++ < 50)
                {
                    ClassificationItem parent = ObjectStore.Get<ClassificationItem>("ClassificationItem", parentID);
                    if (parent == null)
                    {
                        break;
                    }
                    names.Insert(0, parent.Name);
                    parentID = parent.ParentID;
                }
                return String.Join(" > ", names.ToArray());
            }
        }

        public override string FullName
        {
            get { return mCodifiedList && mCode.Length > 0 ? mCode + " " + Name : Name; }
        }

        /// <summary>The occurrence types the item applies to (none = all).</summary>
        public ClassificationItemReportTypesCollection ReportTypes
        {
            get { return mReportTypes; }
        }

        /// <summary>The report types, for field paths (ClassificationItem.ClassificationItemReportType.ReportTypeID).</summary>
        [System.ComponentModel.Browsable(false)]
        public ClassificationItemReportTypesCollection ClassificationItemReportType
        {
            get { return mReportTypes; }
        }

        public void LoadReportTypes()
        {
        }

        public override bool IsDirty
        {
            get { return base.IsDirty || mReportTypes.IsDirty; }
        }

        /// <summary>Children go with the item.</summary>
        protected override void OnDeleting()
        {
            foreach (ClassificationItem item in FetchAllFromStore())
            {
                if (item.ParentID == ID)
                {
                    ObjectStore.Remove("ClassificationItem", item.ID);
                }
            }
        }

    }

    /// <summary>An occurrence type a classification item applies to.</summary>
    [Serializable]
    public class ClassificationItemReportType : BacchusBusinessBase<ClassificationItemReportType>
    {
        private int mReportTypeID = -1;
        private string mReportTypeName = String.Empty;

        public ClassificationItemReportType()
        {
            MarkAsChild();
        }

        internal void Init(int reportTypeID, string name)
        {
            mReportTypeID = reportTypeID;
            mReportTypeName = name ?? String.Empty;
        }

        public override int ID
        {
            get { return mReportTypeID; }
        }

        public int ReportTypeID
        {
            get { return mReportTypeID; }
        }

        public string ReportTypeName
        {
            get { return mReportTypeName; }
        }

        public override string FriendlyName
        {
            get { return mReportTypeName; }
        }
    }

    /// <summary>The occurrence types of a classification item.</summary>
    [Serializable]
    public class ClassificationItemReportTypesCollection : BacchusBusinessListBase<ClassificationItemReportTypesCollection, ClassificationItemReportType>
    {
        public ClassificationItemReportTypesCollection()
        {
            MarkAsChild();
        }

        /// <summary>Adds an occurrence type (once).</summary>
        public ClassificationItemReportType AddNewClassificationItemReportType(ROReportType type)
        {
            ClassificationItemReportType existing = ItemByID(type.ID);
            if (existing != null)
            {
                return existing;
            }
            ClassificationItemReportType item = new ClassificationItemReportType();
            item.Init(type.ID, type.Name);
            Add(item);
            return item;
        }

        /// <summary>The entry for the occurrence type ID, or null.</summary>
        public ClassificationItemReportType ItemByID(int reportTypeID)
        {
            foreach (ClassificationItemReportType item in this)
            {
                if (item.ReportTypeID == reportTypeID)
                {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>Classification items (fetched by list and condition); saving saves the changed items.</summary>
    [Serializable]
    public class ClassificationItemsList : ManagedItemsListBase<ClassificationItemsList, ClassificationItem>
    {
        private int mListTypeID = -1;

        private ClassificationItemsList()
        {
        }

        public static ClassificationItemsList NewClassificationItemsList()
        {
            return new ClassificationItemsList();
        }

        /// <summary>The items of the list (all lists when listTypeID &lt;= 0) that meet the condition.</summary>
        public static ClassificationItemsList GetClassificationItemsList(Condition condition, int listTypeID, bool includeHidden)
        {
            ClassificationItemsList list = new ClassificationItemsList();
            list.mListTypeID = listTypeID;
            List<ClassificationItem> items = ClassificationItem.FetchAllFromStore().FindAll(i =>
                (listTypeID <= 0 || i.ListTypeID == listTypeID) && (includeHidden || i.IsVisible) && (condition == null || condition.Evaluate(i)));
            list.Load(Sorted(items, listTypeID));
            return list;
        }

        public static ClassificationItemsList GetClassificationItemsList(int listTypeID)
        {
            return GetClassificationItemsList(null, listTypeID, true);
        }

        /// <summary>
        /// The keyword search: the visible items of the list (all lists when listTypeID &lt;= 0) whose code or name contains
        /// the keyword (a LIKE pattern, as the module escapes it), under a first-level item linked to the occurrence type (to none when occurrenceTypeID is -1), as
        /// the browse tree shows them.
        /// </summary>
        public static ClassificationItemsList GetClassificationItemsList(string keyword, int listTypeID, int occurrenceTypeID)
        {
            List<ClassificationItem> stored = ClassificationItem.FetchAllFromStore();
            ClassificationItemsList list = new ClassificationItemsList();
            list.mListTypeID = listTypeID;
            list.Load(Sorted(stored.FindAll(i => (listTypeID <= 0 || i.ListTypeID == listTypeID)
                && ContainsKeyword(i.FullName, keyword)
                && LinkedTo(FirstLevelItem(i, stored), occurrenceTypeID)), listTypeID));
            return list;
        }

        /// <summary>Whether the text contains the keyword read as a LIKE pattern: % any text, _ any character, [c] the character c.</summary>
        private static bool ContainsKeyword(string text, string keyword)
        {
            string pattern = Regex.Replace(Regex.Escape(keyword ?? String.Empty), @"\\\[(\\?.)]|%|_", m => m.Value == "%" ? ".*" : m.Value == "_" ? "." : m.Groups[1].Value);
            return Regex.IsMatch(text, pattern, RegexOptions.IgnoreCase);
        }

        /// <summary>The first-level item the item is under (itself at the first level), or null when it or one above it is hidden.</summary>
        private static ClassificationItem FirstLevelItem(ClassificationItem item, List<ClassificationItem> stored)
        {
            while (item != null && item.IsVisible && item.ParentID > 0)
            {
                int parentID = item.ParentID;
                item = stored.Find(i => i.ID == parentID);
            }
            return item != null && item.IsVisible ? item : null;
        }

        /// <summary>Whether a first-level item is linked to the occurrence type (to none when occurrenceTypeID is -1).</summary>
        private static bool LinkedTo(ClassificationItem item, int occurrenceTypeID)
        {
            return item != null && (occurrenceTypeID > -1 ? item.ReportTypes.ItemByID(occurrenceTypeID) != null : item.ReportTypes.Count == 0);
        }

        private static List<ClassificationItem> Sorted(List<ClassificationItem> items, int listTypeID)
        {
            ClassificationListType type = ClassificationListType.FindStored(listTypeID);
            ClassificationListSortType sort = type == null ? ClassificationListSortType.Name : type.SortType;
            items.Sort((a, b) => sort == ClassificationListSortType.Code ? String.Compare(a.Code, b.Code, StringComparison.CurrentCultureIgnoreCase)
                : sort == ClassificationListSortType.Manual ? a.SortOrder.CompareTo(b.SortOrder)
                : String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
            return items;
        }

        /// <summary>Adds a new item of the list.</summary>
        public ClassificationItem AddNewClassificationItem(int listTypeID, bool codifiedList)
        {
            ClassificationItem item = ClassificationItem.NewClassificationItem(listTypeID, codifiedList);
            item.MarkChild();
            Add(item);
            return item;
        }

        protected override ClassificationItem CreateItem()
        {
            ClassificationListType type = ClassificationListType.FindStored(mListTypeID);
            return ClassificationItem.NewClassificationItem(mListTypeID, type != null && type.SortType == ClassificationListSortType.CodifiedSort);
        }

        protected override IEnumerable<ClassificationItem> StoredChildren(int parentID)
        {
            return Sorted(ClassificationItem.FetchAllFromStore().FindAll(i => (mListTypeID <= 0 || i.ListTypeID == mListTypeID) && i.ParentID == parentID), mListTypeID);
        }

        protected override ClassificationItemsList CreateList()
        {
            ClassificationItemsList list = new ClassificationItemsList();
            list.mListTypeID = mListTypeID;
            return list;
        }

        public ClassificationItem ItemByID(int id)
        {
            return FindByID(id);
        }
    }
}
