// Stand-in for the application's business objects: user-defined reference lists (definitions, items with extra columns).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists
{
    /// <summary>The column names of a user-defined list; adding a name already there leaves the list as it is.</summary>
    [Serializable]
    public class ColumnNames : System.Collections.ObjectModel.Collection<string>
    {
        protected override void InsertItem(int index, string item)
        {
            if (!Contains(item))
            {
                base.InsertItem(index, item);
            }
        }
    }

    /// <summary>The definition of a user-defined list: its name, columns and the column items show by.</summary>
    [Serializable]
    public class ListDefinition : BacchusBusinessBase<ListDefinition>
    {
        private string mDisplayName = String.Empty;
        private ColumnNames mColumns = new ColumnNames { "Name" };
        private string mDisplayColumn = "Name";
        private bool mIsHierarchical;

        protected ListDefinition()
        {
        }

        /// <summary>Column names no list may use.</summary>
        public static List<string> ReservedColumns
        {
            get { return new List<string> { "ID", "Name", "ParentID", "SortOrder", "IsVisible", "ListTypeID", "CreatedByPersonID" }; }
        }

        public static ListDefinition NewTableDefinition()
        {
            return CreateChecked();
        }

        /// <summary>The stored definition (ID -1 when it does not exist).</summary>
        public static ListDefinition GetTableDefinition(int id)
        {
            return FetchByID(id);
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("DisplayName", "A list needs a name.");
        }

        public override string FriendlyName
        {
            get { return mDisplayName; }
        }

        public string DisplayName
        {
            get { return mDisplayName; }
            set { SetField(ref mDisplayName, value); }
        }

        /// <summary>The list's columns ("Name" first; a name is held once).</summary>
        public ColumnNames Columns
        {
            get { return mColumns; }
        }

        public string DisplayColumn
        {
            get { return mDisplayColumn; }
            set { SetField(ref mDisplayColumn, value); }
        }

        public bool IsHierarchical
        {
            get { return mIsHierarchical; }
            set { SetField(ref mIsHierarchical, value); }
        }

        /// <summary>Adds a column (unless reserved or present).</summary>
        public bool AddColumn(string name)
        {
            if (String.IsNullOrEmpty(name) || ReservedColumns.Contains(name) || mColumns.Contains(name))
            {
                return false;
            }
            mColumns.Add(name);
            MarkDirty();
            return true;
        }

        /// <summary>The register of reference tables numbers the host's own tables up to this ID.</summary>
        public const int LastHostTableID = 10;

        /// <summary>A new list is numbered in the register after the host's tables.</summary>
        protected override void OnSaving()
        {
            if (ID <= 0)
            {
                ((IStoreItem)this).StoreID = Math.Max(ObjectStore.NextId(StoreTable), LastHostTableID + 1);
            }
        }

        /// <summary>The list's items go with it.</summary>
        protected override void OnDeleting()
        {
            foreach (ReferenceListItem item in ReferenceListItem.FetchAllFromStore())
            {
                if (item.ListTypeID == ID)
                {
                    ObjectStore.Remove("ReferenceListItem", item.ID);
                }
            }
        }
    }

    /// <summary>A value of an extra column of a list item.</summary>
    [Serializable]
    public class AdditionalColumnRow
    {
        public AdditionalColumnRow()
        {
            ColumnName = String.Empty;
            ColumnValue = String.Empty;
        }

        public string ColumnName { get; set; }

        public string ColumnValue { get; set; }
    }

    /// <summary>Thrown when the list an item is added to was deleted.</summary>
    [Serializable]
    public class ReferenceListDeletedException : Exception
    {
        public ReferenceListDeletedException(string message)
            : base(message)
        {
        }
    }

    /// <summary>An item of a user-defined list.</summary>
    [Serializable]
    public class ReferenceListItem : ManagedListItemBase<ReferenceListItem>
    {
        private int mListTypeID = -1;
        private string mDisplayColumn = "Name";
        private List<AdditionalColumnRow> mAdditionalData = new List<AdditionalColumnRow>();

        protected ReferenceListItem()
        {
        }

        public static ReferenceListItem NewReferenceListItem(int listTypeID)
        {
            if (listTypeID > 0 && !ObjectStore.Contains("ListDefinition", listTypeID))
            {
                throw new ReferenceListDeletedException("The list no longer exists.");
            }
            ReferenceListItem item = CreateNew();
            item.mListTypeID = listTypeID;
            ListDefinition definition = listTypeID > 0 ? ObjectStore.Get<ListDefinition>("ListDefinition", listTypeID) : null;
            if (definition != null)
            {
                item.ValidateColumns(definition.Columns);
                item.mDisplayColumn = definition.DisplayColumn;
            }
            item.ValidationRules.CheckRules();
            return item;
        }

        /// <summary>The stored item (ID -1 when it does not exist).</summary>
        public static ReferenceListItem GetReferenceListItem(int id)
        {
            return FetchByID(id);
        }

        /// <summary>The list the item belongs to.</summary>
        public int ListTypeID
        {
            get { return mListTypeID; }
        }

        /// <summary>The column the item shows by.</summary>
        public string DisplayColumn
        {
            get { return mDisplayColumn; }
            set { mDisplayColumn = value ?? "Name"; }
        }

        /// <summary>Values of the list's extra columns.</summary>
        public List<AdditionalColumnRow> AdditionalData
        {
            get { return mAdditionalData; }
        }

        private string mStoredColumns;

        /// <summary>Also true when an extra column's value changed since the item was read or saved.</summary>
        public override bool IsDirty
        {
            get { return base.IsDirty || ColumnsText() != mStoredColumns; }
        }

        private string ColumnsText()
        {
            return String.Join("\n", mAdditionalData.ConvertAll(r => r.ColumnName + "=" + r.ColumnValue).ToArray());
        }

        protected override void AfterFetch()
        {
            base.AfterFetch();
            mStoredColumns = ColumnsText();
        }

        public override void AcceptSaved()
        {
            base.AcceptSaved();
            mStoredColumns = ColumnsText();
        }

        public override bool IsHierarchical
        {
            get
            {
                ListDefinition definition = mListTypeID > 0 ? ObjectStore.Get<ListDefinition>("ListDefinition", mListTypeID) : null;
                return definition != null && definition.IsHierarchical;
            }
        }

        public override bool HasChildren
        {
            get { return ID > 0 && FetchAllFromStore().Exists(i => i.ParentID == ID); }
        }

        public new int ParentID
        {
            get { return base.ParentID; }
            set { SetParentItemID(value); }
        }

        public override string DisplayValue
        {
            get
            {
                if (mDisplayColumn == "Name")
                {
                    return Name;
                }
                AdditionalColumnRow row = mAdditionalData.Find(r => r.ColumnName == mDisplayColumn);
                return row == null ? String.Empty : row.ColumnValue;
            }
            set
            {
                if (mDisplayColumn == "Name")
                {
                    Name = value;
                    return;
                }
                AdditionalColumnRow row = mAdditionalData.Find(r => r.ColumnName == mDisplayColumn);
                if (row != null)
                {
                    row.ColumnValue = value;
                    MarkDirty();
                }
            }
        }

        /// <summary>True when the item's list no longer exists.</summary>
        public bool ListDeleted
        {
            get { return mListTypeID > 0 && !ObjectStore.Contains("ListDefinition", mListTypeID); }
        }

        /// <summary>Makes the extra values match the list's columns (adds missing ones, drops unknown ones).</summary>
        public void ValidateColumns(IEnumerable<string> columns)
        {
            foreach (string column in columns)
            {
                if (column != "Name" && !mAdditionalData.Exists(r => r.ColumnName == column))
                {
                    mAdditionalData.Add(new AdditionalColumnRow { ColumnName = column });
                }
            }
            mAdditionalData.RemoveAll(r => !System.Linq.Enumerable.Contains(columns, r.ColumnName));
        }

        /// <summary>Children go with the item.</summary>
        protected override void OnDeleting()
        {
            foreach (ReferenceListItem item in FetchAllFromStore())
            {
                if (item.ParentID == ID)
                {
                    ObjectStore.Remove("ReferenceListItem", item.ID);
                }
            }
        }

        protected override void OnSaving()
        {
            if (mListTypeID > 0 && !ObjectStore.Contains("ListDefinition", mListTypeID))
            {
                throw new ReferenceListDeletedException("The list no longer exists.");
            }
        }
    }

    /// <summary>The items of a user-defined list (editable; Save writes the changes).</summary>
    [Serializable]
    public class ReferenceListItemsList : ManagedItemsListBase<ReferenceListItemsList, ReferenceListItem>
    {
        private int mListTypeID = -1;

        private ReferenceListItemsList()
        {
        }

        public static ReferenceListItemsList NewReferenceListItemsList(int listTypeID)
        {
            ReferenceListItemsList list = new ReferenceListItemsList();
            list.mListTypeID = listTypeID;
            return list;
        }

        /// <summary>The items of the list that meet the condition.</summary>
        public static ReferenceListItemsList GetReferenceListItemsList(int listTypeID, Condition condition)
        {
            ReferenceListItemsList list = NewReferenceListItemsList(listTypeID);
            List<ReferenceListItem> items = ReferenceListItem.FetchAllFromStore().FindAll(i => i.ListTypeID == listTypeID && (condition == null || condition.Evaluate(i)));
            items.Sort((a, b) => a.SortOrder != b.SortOrder ? a.SortOrder.CompareTo(b.SortOrder) : String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
            list.Load(items);
            return list;
        }

        public static ReferenceListItemsList GetReferenceListItemsList(int listTypeID)
        {
            return GetReferenceListItemsList(listTypeID, null);
        }

        /// <summary>
        /// Adds a new item of the list (ReferenceListDeletedException when the list is gone); the item is
        /// saved on its own (its editor saves it), not through the list.
        /// </summary>
        public ReferenceListItem AddNewReferenceListItem(int listID)
        {
            mListTypeID = listID;
            ReferenceListItem item = ReferenceListItem.NewReferenceListItem(listID);
            Add(item);
            return item;
        }

        protected override ReferenceListItem CreateItem()
        {
            return ReferenceListItem.NewReferenceListItem(mListTypeID);
        }

        protected override IEnumerable<ReferenceListItem> StoredChildren(int parentID)
        {
            return ReferenceListItem.FetchAllFromStore().FindAll(i => i.ListTypeID == mListTypeID && i.ParentID == parentID);
        }

        protected override ReferenceListItemsList CreateList()
        {
            return NewReferenceListItemsList(mListTypeID);
        }
    }

    /// <summary>An item of a user-defined list (read only).</summary>
    [Serializable]
    public class ROReferenceListItem
    {
        internal ROReferenceListItem(ReferenceListItem item)
        {
            ID = item.ID;
            Name = item.Name;
            DisplayValue = item.DisplayValue;
            ParentID = item.ParentID;
            ListTypeID = item.ListTypeID;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public string DisplayValue { get; private set; }
        public int ParentID { get; private set; }
        public int ListTypeID { get; private set; }

        public override string ToString()
        {
            return DisplayValue;
        }
    }

    /// <summary>The visible items of a user-defined list.</summary>
    [Serializable]
    public class ReferenceListItemLookupList : BacchusReadOnlyListBase<ReferenceListItemLookupList, ROReferenceListItem>
    {
        private int mListTypeID;

        private ReferenceListItemLookupList()
        {
        }

        public static ReferenceListItemLookupList GetReferenceListItemLookupList(int listTypeID)
        {
            ReferenceListItemLookupList list = new ReferenceListItemLookupList();
            list.mListTypeID = listTypeID;
            List<ReferenceListItem> items = ReferenceListItem.FetchAllFromStore().FindAll(i => i.ListTypeID == listTypeID && i.IsVisible);
            items.Sort((a, b) => a.SortOrder != b.SortOrder ? a.SortOrder.CompareTo(b.SortOrder) : String.Compare(a.DisplayValue, b.DisplayValue, StringComparison.CurrentCultureIgnoreCase));
            list.Fill(items.ConvertAll(i => new ROReferenceListItem(i)));
            return list;
        }

        public int ListTypeID
        {
            get { return mListTypeID; }
        }

        public ROReferenceListItem ItemByID(int id)
        {
            foreach (ROReferenceListItem item in this)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }
    }

    /// <summary>How many records of a register meet a condition.</summary>
    [Serializable]
    public class RecordsCount
    {
        private RecordsCount(int count)
        {
            Count = count;
        }

        public int Count { get; private set; }

        /// <summary>Counts the stored records the condition's field paths name (the first segment names the table).</summary>
        public static RecordsCount GetRecordsCount(Condition condition, string context)
        {
            string table = FirstTable(condition);
            if (table == null)
            {
                return new RecordsCount(0);
            }
            if (table == "ListRegister")
            {
                // The register of the user-defined lists holds the list definitions.
                table = typeof(ListDefinition).Name;
            }
            int count = 0;
            foreach (object record in ObjectStore.All<object>(table))
            {
                if (condition.Evaluate(record))
                {
                    count++;
                }
            }
            return new RecordsCount(count);
        }

        private static string FirstTable(Condition condition)
        {
            SimpleCondition simple = condition as SimpleCondition;
            if (simple != null && !String.IsNullOrEmpty(simple.FieldName))
            {
                return simple.FieldName.Split('.')[0];
            }
            CompoundCondition compound = condition as CompoundCondition;
            if (compound != null)
            {
                foreach (Condition child in compound.Conditions)
                {
                    string table = FirstTable(child);
                    if (table != null)
                    {
                        return table;
                    }
                }
            }
            return null;
        }
    }
}
