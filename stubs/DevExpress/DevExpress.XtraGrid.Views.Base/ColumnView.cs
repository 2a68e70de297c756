// Stand-in for DevExpress XtraGrid.Views.Base: ColumnView, the rows of a data source seen through columns (row handles, filtering, sorting, grouping, focus, selection, cell values).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Xml;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Views.Base
{
    /// <summary>
    /// A view of the rows of a data source (IList, IListSource, BindingSource...). Data rows have handles
    /// 0..DataRowCount-1 in the filtered, sorted order; group rows have negative handles (-1, -2...).
    /// </summary>
    public class ColumnView : BaseView
    {
        /// <summary>A group row: the rows sharing a value of a grouped column.</summary>
        protected internal class GroupRowInfo
        {
            public int Handle;
            public int Level;
            public GridColumn Column;
            public object Value;
            public GroupRowInfo Parent;
            public List<int> Children = new List<int>();
            public List<int> DataRows = new List<int>();
            public bool Expanded;
        }

        private readonly GridColumnCollection mColumns;
        private readonly GridColumnSortInfoCollection mSortInfo;
        private object mDataSource;
        private IBindingList mHookedList;
        private IList mList = new object[0];
        private readonly List<int> mHandles = new List<int>();
        private readonly List<GroupRowInfo> mGroups = new List<GroupRowInfo>();
        private readonly List<int> mTopLevel = new List<int>();
        private readonly List<int> mVisibleRows = new List<int>();
        private readonly HashSet<int> mSelected = new HashSet<int>();
        private int mFocusedRowHandle = GridControl.InvalidRowHandle;
        private GridColumn mFocusedColumn;
        private string mActiveFilterString = string.Empty;
        private bool mActiveFilterEnabled = true;
        private int mSelectionLock;
        private List<object> mReportedRows = new List<object>();
        private bool mAutoExpandAllGroups;
        private bool mDataSourceSet;

        public ColumnView()
        {
            mColumns = new GridColumnCollection(this);
            mSortInfo = new GridColumnSortInfoCollection(this);
            FormatConditions = new StyleFormatConditionCollection();
            OptionsBehavior = new ColumnViewOptionsBehavior();
            OptionsSelection = new ColumnViewOptionsSelection();
            OptionsFilter = new ColumnViewOptionsFilter();
        }

        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event SelectionChangedEventHandler SelectionChanged;
        public event CustomColumnDisplayTextEventHandler CustomColumnDisplayText;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CustomColumnSortEventHandler CustomColumnSort;
        public event CancelEventHandler ShowingEditor;
        public event CellValueChangedEventHandler CellValueChanged;

        public GridColumnCollection Columns { get { return mColumns; } }
        public GridColumnSortInfoCollection SortInfo { get { return mSortInfo; } }
        public StyleFormatConditionCollection FormatConditions { get; private set; }
        public ColumnViewOptionsBehavior OptionsBehavior { get; protected set; }
        public ColumnViewOptionsSelection OptionsSelection { get; protected set; }
        public ColumnViewOptionsFilter OptionsFilter { get; protected set; }

        /// <summary>The editor shown in the focused cell (null when none).</summary>
        public BaseEdit ActiveEditor { get; protected set; }
        public bool IsEditing { get { return ActiveEditor != null; } }
        public object EditingValue { get { return ActiveEditor == null ? null : ActiveEditor.EditValue; } set { if (ActiveEditor != null) ActiveEditor.EditValue = value; } }
        public bool EditingValueModified { get { return ActiveEditor != null && ActiveEditor.IsModified; } }

        #region Data source

        /// <summary>The rows shown: the grid's DataSource for a main view, the child list for a detail view.</summary>
        public object DataSource
        {
            get
            {
                if (mDataSourceSet) return mDataSource;
                return GridControl == null || GridControl.MainView != this ? null : GridControl.DataSource;
            }
        }

        /// <summary>The data controller's list of rows (the resolved data source).</summary>
        public IList DataList { get { return mList; } }

        /// <summary>Points the view at its rows (used by the grid for detail views).</summary>
        protected internal void SetDataSource(object dataSource)
        {
            mDataSourceSet = true;
            mDataSource = dataSource;
            OnDataSourceChanged();
        }

        /// <summary>Called when the grid's data source changes.</summary>
        protected internal virtual void OnDataSourceChanged()
        {
            RefreshData();
        }

        private IList ResolveList()
        {
            object ds = DataSource;
            string member = mDataSourceSet || GridControl == null ? string.Empty : GridControl.DataMember;
            if (ds is DataSet && !string.IsNullOrEmpty(member))
            {
                DataSet set = (DataSet)ds;
                if (set.Tables.Contains(member)) return ((IListSource)set.Tables[member]).GetList();
            }
            IListSource source = ds as IListSource;
            if (source != null) return source.GetList();
            IList list = ds as IList;
            if (list != null) return list;
            IEnumerable items = ds as IEnumerable;
            if (items != null && !(ds is string))
            {
                ArrayList copy = new ArrayList();
                foreach (object o in items) copy.Add(o);
                return copy;
            }
            return new object[0];
        }

        private void HookList(IList list)
        {
            IBindingList bl = list as IBindingList;
            if (bl == mHookedList) return;
            if (mHookedList != null) mHookedList.ListChanged -= OnListChanged;
            mHookedList = bl;
            if (bl != null) bl.ListChanged += OnListChanged;
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0)
            {
                int handle = mHandles.IndexOf(e.NewIndex);
                if (handle >= 0 && (e.PropertyDescriptor == null || !IsSortedOrFilteredBy(e.PropertyDescriptor.Name)))
                {
                    RefreshRow(handle);
                    ReportSelectionChange();
                    return;
                }
            }
            RefreshData();
            // A row added to the data source (a record saved while the list is shown) takes the focus.
            if (e.ListChangedType == ListChangedType.ItemAdded && e.NewIndex >= 0) FocusedRowHandle = GetRowHandle(e.NewIndex);
        }

        private bool IsSortedOrFilteredBy(string field)
        {
            foreach (GridColumnSortInfo si in mSortInfo) if (si.Column.FieldName == field) return true;
            string filter = mActiveFilterString ?? string.Empty;
            return filter.IndexOf("[" + field + "]", StringComparison.Ordinal) >= 0;
        }

        /// <summary>Rebuilds the rows from the data source: filter, sort, group; keeps the focused row where it can.</summary>
        public override void RefreshData()
        {
            if (!RequestRefresh()) return;
            object focusedRow = GetRow(mFocusedRowHandle);
            List<object> selectedRows = new List<object>();
            foreach (int h in mSelected) { object r = GetRow(h); if (r != null) selectedRows.Add(r); }
            int oldFocus = mFocusedRowHandle;
            mList = ResolveList();
            HookList(mList);
            if (mColumns.Count == 0 && mList.Count > 0 && !mColumnsJustCleared) PopulateColumns();
            BuildHandles();
            BuildGroups();
            mSelected.Clear();
            if (selectedRows.Count > 0)
            {
                for (int h = 0; h < mHandles.Count; h++) if (selectedRows.Contains(mList[mHandles[h]])) mSelected.Add(h);
            }
            int newFocus = GridControl.InvalidRowHandle;
            if (focusedRow != null)
            {
                for (int h = 0; h < mHandles.Count; h++) if (ReferenceEquals(mList[mHandles[h]], focusedRow)) { newFocus = h; break; }
            }
            if (newFocus == GridControl.InvalidRowHandle && mHandles.Count > 0)
            {
                newFocus = oldFocus >= 0 ? Math.Min(oldFocus, mHandles.Count - 1) : (mGroups.Count > 0 && mVisibleRows.Count > 0 ? mVisibleRows[0] : 0);
            }
            mFocusedRowHandle = newFocus;
            // With no row kept selected the focused row is selected (the first row when the data arrives); the focus change tells it.
            if (mSelected.Count == 0 && newFocus >= 0) mSelected.Add(newFocus);
            OnDataRebuilt();
            if (oldFocus != newFocus || !ReferenceEquals(focusedRow, GetRow(newFocus)))
            {
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(oldFocus, newFocus));
            }
            ReportSelectionChange();
        }

        /// <summary>Creates a visible column for each property of the rows.</summary>
        public virtual void PopulateColumns()
        {
            // DevExpress PopulateColumns first removes the existing columns. This stub keeps them
            // and adds one more visible column for each browsable, non-list property. Calling it
            // on a view that already has columns therefore gives a field two columns.
            PropertyDescriptorCollection props = GetItemProperties();
            if (props == null) return;
            BeginUpdate();
            try
            {
                foreach (PropertyDescriptor pd in props)
                {
                    if (!pd.IsBrowsable || typeof(IList).IsAssignableFrom(pd.PropertyType) && pd.PropertyType != typeof(string) && pd.PropertyType != typeof(byte[])) continue;
                    GridColumn c = new GridColumn();
                    c.FieldName = pd.Name;
                    c.Caption = pd.DisplayName;
                    mColumns.Add(c);
                    c.Visible = true;
                }
            }
            finally
            {
                CancelUpdate();
            }
        }

        /// <summary>The properties of the rows.</summary>
        protected PropertyDescriptorCollection GetItemProperties()
        {
            ITypedList typed = mList as ITypedList;
            if (typed != null) return typed.GetItemProperties(null);
            if (mList.Count > 0 && mList[0] != null) return TypeDescriptor.GetProperties(mList[0]);
            Type t = GetListItemType(mList);
            return t == null ? null : TypeDescriptor.GetProperties(t);
        }

        private static Type GetListItemType(IList list)
        {
            foreach (Type i in list.GetType().GetInterfaces())
            {
                if (i.IsGenericType && i.GetGenericTypeDefinition() == typeof(IList<>)) return i.GetGenericArguments()[0];
            }
            System.Reflection.PropertyInfo indexer = list.GetType().GetProperty("Item", new[] { typeof(int) });
            return indexer == null || indexer.PropertyType == typeof(object) ? null : indexer.PropertyType;
        }

        private void BuildHandles()
        {
            mHandles.Clear();
            FilterCriteria filter = mActiveFilterEnabled ? FilterCriteria.Parse(mActiveFilterString) : null;
            List<FilterCriteria> columnFilters = new List<FilterCriteria>();
            foreach (GridColumn c in mColumns)
            {
                FilterCriteria cf = FilterCriteria.Parse(c.FilterInfo.FilterString);
                if (cf != null) columnFilters.Add(cf);
            }
            for (int i = 0; i < mList.Count; i++)
            {
                int index = i;
                Func<string, object> getter = delegate (string field) { return GetListRowValue(index, field); };
                if (filter != null && !filter.Evaluate(getter)) continue;
                bool pass = true;
                foreach (FilterCriteria cf in columnFilters) if (!cf.Evaluate(getter)) { pass = false; break; }
                if (pass) mHandles.Add(i);
            }
            if (mSortInfo.Count > 0)
            {
                GridColumnSortInfo[] infos = new GridColumnSortInfo[mSortInfo.Count];
                for (int i = 0; i < infos.Length; i++) infos[i] = mSortInfo[i];
                int[] keys = mHandles.ToArray();
                int[] order = new int[keys.Length];
                for (int i = 0; i < order.Length; i++) order[i] = i;
                Array.Sort(order, delegate (int a, int b)
                {
                    foreach (GridColumnSortInfo si in infos)
                    {
                        int r = CompareListRows(si.Column, keys[a], keys[b], si.SortOrder);
                        if (r != 0) return si.SortOrder == ColumnSortOrder.Descending ? -r : r;
                    }
                    return a.CompareTo(b);
                });
                mHandles.Clear();
                foreach (int o in order) mHandles.Add(keys[o]);
            }
        }

        /// <summary>Compares two list rows by a column (custom sort, display text or value).</summary>
        private int CompareListRows(GridColumn column, int listIndex1, int listIndex2, ColumnSortOrder order)
        {
            object v1 = GetListRowValue(listIndex1, column);
            object v2 = GetListRowValue(listIndex2, column);
            if (column.SortMode == ColumnSortMode.Custom && CustomColumnSort != null)
            {
                CustomColumnSortEventArgs e = new CustomColumnSortEventArgs(column, v1, v2, listIndex1, listIndex2, order);
                CustomColumnSort(this, e);
                if (e.Handled) return e.Result;
            }
            if (column.SortMode == ColumnSortMode.DisplayText)
            {
                return string.Compare(GetListRowDisplayText(listIndex1, column, v1), GetListRowDisplayText(listIndex2, column, v2), StringComparison.CurrentCulture);
            }
            return CompareValues(v1, v2);
        }

        /// <summary>Orders two values: nulls first, then by their natural order (text when they differ in type).</summary>
        public static int CompareValues(object v1, object v2)
        {
            bool n1 = v1 == null || v1 is DBNull;
            bool n2 = v2 == null || v2 is DBNull;
            if (n1 || n2) return n1 && n2 ? 0 : (n1 ? -1 : 1);
            if (v1.GetType() == v2.GetType() && v1 is IComparable) return ((IComparable)v1).CompareTo(v2);
            if (v1 is IConvertible && v2 is IConvertible && !(v1 is string) && !(v2 is string))
            {
                try { return Convert.ToDecimal(v1).CompareTo(Convert.ToDecimal(v2)); }
                catch (Exception) { }
            }
            return string.Compare(v1.ToString(), v2.ToString(), StringComparison.CurrentCulture);
        }

        private void BuildGroups()
        {
            mGroups.Clear();
            mTopLevel.Clear();
            int groupCount = mSortInfo.GroupCount;
            if (groupCount == 0)
            {
                for (int h = 0; h < mHandles.Count; h++) mTopLevel.Add(h);
            }
            else
            {
                Dictionary<string, bool> expanded = mExpandedGroups;
                BuildGroupLevel(null, 0, 0, mHandles.Count, groupCount, mTopLevel, expanded);
            }
            RebuildVisibleRows();
        }

        private Dictionary<string, bool> mExpandedGroups = new Dictionary<string, bool>();

        private string GroupKey(GroupRowInfo g)
        {
            string key = string.Empty;
            for (GroupRowInfo p = g; p != null; p = p.Parent) key = p.Column.FieldName + "=" + Convert.ToString(p.Value) + "/" + key;
            return key;
        }

        private void BuildGroupLevel(GroupRowInfo parent, int level, int start, int end, int groupCount, List<int> target, Dictionary<string, bool> expanded)
        {
            GridColumn column = mSortInfo[level].Column;
            int i = start;
            while (i < end)
            {
                object value = GetListRowValue(mHandles[i], column);
                int j = i + 1;
                while (j < end && CompareValues(GetListRowValue(mHandles[j], column), value) == 0) j++;
                GroupRowInfo g = new GroupRowInfo();
                g.Handle = -(mGroups.Count + 1);
                g.Level = level;
                g.Column = column;
                g.Value = value;
                g.Parent = parent;
                mGroups.Add(g);
                bool isExpanded;
                g.Expanded = expanded.TryGetValue(GroupKey(g), out isExpanded) ? isExpanded : mAutoExpandAllGroups || AutoExpandGroups;
                target.Add(g.Handle);
                for (int k = i; k < j; k++) g.DataRows.Add(k);
                if (level + 1 < groupCount)
                {
                    BuildGroupLevel(g, level + 1, i, j, groupCount, g.Children, expanded);
                }
                else
                {
                    for (int k = i; k < j; k++) g.Children.Add(k);
                }
                i = j;
            }
        }

        /// <summary>True when new groups open expanded.</summary>
        protected virtual bool AutoExpandGroups { get { return false; } }

        private void RebuildVisibleRows()
        {
            mVisibleRows.Clear();
            AddVisible(mTopLevel);
            int placement = NewItemRowPlacement;
            if (placement == 1) mVisibleRows.Insert(0, GridControl.NewItemRowHandle);
            else if (placement == 2) mVisibleRows.Add(GridControl.NewItemRowHandle);
        }

        /// <summary>Where the row that adds a new item shows: 0 none, 1 top, 2 bottom (grid views with an addable list).</summary>
        protected virtual int NewItemRowPlacement { get { return 0; } }

        /// <summary>True when the data source can add rows (an IBindingList that allows new items).</summary>
        protected bool CanAddRows
        {
            get
            {
                IBindingList bl = mList as IBindingList;
                return bl != null && bl.AllowNew && !bl.IsReadOnly;
            }
        }

        /// <summary>Adds a row through the data source (its AddingNew handlers make it), commits it and focuses it.</summary>
        protected int AddNewListRow()
        {
            IBindingList bl = mList as IBindingList;
            if (bl == null || !bl.AllowNew) return GridControl.InvalidRowHandle;
            object row = bl.AddNew();
            ICancelAddNew pending = bl as ICancelAddNew;
            if (pending != null) pending.EndNew(bl.IndexOf(row));
            if (mHookedList == null) RefreshData();
            int handle = GridControl.InvalidRowHandle;
            for (int h = 0; h < mHandles.Count; h++) if (ReferenceEquals(mList[mHandles[h]], row)) { handle = h; break; }
            if (handle != GridControl.InvalidRowHandle) FocusedRowHandle = handle;
            return handle;
        }

        private void AddVisible(List<int> rows)
        {
            foreach (int h in rows)
            {
                mVisibleRows.Add(h);
                if (h < 0)
                {
                    GroupRowInfo g = GetGroup(h);
                    if (g != null && g.Expanded) AddVisible(g.Children);
                }
            }
        }

        /// <summary>The group row of a negative handle (null when none).</summary>
        protected internal GroupRowInfo GetGroup(int rowHandle)
        {
            int i = -rowHandle - 1;
            return rowHandle < 0 && i < mGroups.Count ? mGroups[i] : null;
        }

        /// <summary>Rows shown, in order (data and group handles).</summary>
        protected internal IList<int> VisibleRows { get { return mVisibleRows; } }

        /// <summary>Shows the rebuilt rows (overridden by the grid view).</summary>
        protected virtual void OnDataRebuilt() { }

        /// <summary>Repaints one row (overridden by the grid view).</summary>
        public virtual void RefreshRow(int rowHandle) { }

        /// <summary>Shows changed column settings (overridden by the grid view).</summary>
        protected virtual void OnColumnsLayoutChanged() { }

        /// <summary>Shows the focused row and the selection (overridden by the grid view).</summary>
        protected virtual void OnFocusAndSelectionChanged() { }

        #endregion

        #region Rows and cells

        public int DataRowCount { get { return mHandles.Count; } }
        public int RowCount { get { return mVisibleRows.Count - (mVisibleRows.Contains(GridControl.NewItemRowHandle) ? 1 : 0); } }

        /// <summary>How many grouping levels there are.</summary>
        public int GroupCount
        {
            get { return mSortInfo.GroupCount; }
            set { mSortInfo.GroupCount = value; }
        }

        public bool IsValidRowHandle(int rowHandle) { return rowHandle >= 0 ? rowHandle < mHandles.Count : GetGroup(rowHandle) != null || rowHandle == GridControl.NewItemRowHandle && mVisibleRows.Contains(rowHandle); }
        public bool IsDataRow(int rowHandle) { return rowHandle >= 0 && rowHandle < mHandles.Count; }
        public bool IsGroupRow(int rowHandle) { return GetGroup(rowHandle) != null; }
        public bool IsNewItemRow(int rowHandle) { return rowHandle == GridControl.NewItemRowHandle; }
        public bool IsFilterRow(int rowHandle) { return rowHandle == GridControl.AutoFilterRowHandle; }

        /// <summary>The row object of a data row (null for group rows and invalid handles).</summary>
        public object GetRow(int rowHandle)
        {
            return IsDataRow(rowHandle) && mHandles[rowHandle] < mList.Count ? mList[mHandles[rowHandle]] : null;
        }

        public object GetFocusedRow() { return GetRow(mFocusedRowHandle); }



        /// <summary>The index in the data source of a data row (-1 when none).</summary>
        public int GetDataSourceRowIndex(int rowHandle) { return IsDataRow(rowHandle) ? mHandles[rowHandle] : -1; }

        /// <summary>The handle of the row at an index of the data source (invalid when filtered out).</summary>
        public int GetRowHandle(int dataSourceIndex)
        {
            int h = mHandles.IndexOf(dataSourceIndex);
            return h < 0 ? GridControl.InvalidRowHandle : h;
        }


        public int GetVisibleIndex(int rowHandle) { return mVisibleRows.IndexOf(rowHandle); }

        /// <summary>The level of a row (0 for top-level rows).</summary>
        public int GetRowLevel(int rowHandle)
        {
            GroupRowInfo g = GetGroup(rowHandle);
            if (g != null) return g.Level;
            return rowHandle >= 0 ? mSortInfo.GroupCount : 0;
        }

        /// <summary>How many rows a group row directly holds (0 for data rows).</summary>
        public int GetChildRowCount(int rowHandle)
        {
            GroupRowInfo g = GetGroup(rowHandle);
            return g == null ? 0 : g.Children.Count;
        }

        /// <summary>The handle of a group row's child (invalid when out of range).</summary>
        public int GetChildRowHandle(int rowHandle, int childIndex)
        {
            GroupRowInfo g = GetGroup(rowHandle);
            return g != null && childIndex >= 0 && childIndex < g.Children.Count ? g.Children[childIndex] : GridControl.InvalidRowHandle;
        }

        /// <summary>The group row holding a row (invalid for top-level rows).</summary>
        public int GetParentRowHandle(int rowHandle)
        {
            foreach (GroupRowInfo g in mGroups) if (g.Children.Contains(rowHandle)) return g.Handle;
            return GridControl.InvalidRowHandle;
        }


        /// <summary>The value of a field of a data-source row (unbound columns ask CustomUnboundColumnData).</summary>
        protected object GetListRowValue(int listIndex, GridColumn column)
        {
            if (listIndex < 0 || listIndex >= mList.Count) return null;
            object row = mList[listIndex];
            if (column.UnboundType != UnboundColumnType.Bound || (column.FieldName.Length > 0 && GetProperty(row, column.FieldName) == null && CustomUnboundColumnData != null))
            {
                CustomColumnDataEventArgs e = new CustomColumnDataEventArgs(column, listIndex, row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }
            return ReadField(row, column.FieldName);
        }

        private object GetListRowValue(int listIndex, string field)
        {
            GridColumn column = mColumns.ColumnByFieldName(field);
            if (column != null) return GetListRowValue(listIndex, column);
            return listIndex >= 0 && listIndex < mList.Count ? ReadField(mList[listIndex], field) : null;
        }

        /// <summary>A field of a data-source row: the list's own descriptors first when it is an ITypedList (dynamic columns).</summary>
        private PropertyDescriptor GetProperty(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            ITypedList typed = mList as ITypedList;
            PropertyDescriptor pd = null;
            if (typed != null)
            {
                PropertyDescriptorCollection props = typed.GetItemProperties(null);
                pd = props == null ? null : props.Find(field, false) ?? props.Find(field, true);
                if (pd != null && !pd.ComponentType.IsInstanceOfType(row)) pd = null;
            }
            return pd ?? FindProperty(row, field);
        }

        private static PropertyDescriptor FindProperty(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            return TypeDescriptor.GetProperties(row).Find(field, false) ?? TypeDescriptor.GetProperties(row).Find(field, true);
        }

        /// <summary>Reads a field of a data-source row ("A.B" follows nested properties).</summary>
        protected object ReadField(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            PropertyDescriptor pd = GetProperty(row, field);
            if (pd != null) return pd.GetValue(row);
            int dot = field.IndexOf('.');
            return dot > 0 ? ReadNested(ReadField(row, field.Substring(0, dot)), field.Substring(dot + 1)) : null;
        }

        private static object ReadNested(object row, string field)
        {
            if (row == null || string.IsNullOrEmpty(field)) return null;
            PropertyDescriptor pd = FindProperty(row, field);
            if (pd != null) return pd.GetValue(row);
            int dot = field.IndexOf('.');
            if (dot > 0)
            {
                return ReadNested(ReadNested(row, field.Substring(0, dot)), field.Substring(dot + 1));
            }
            return null;
        }

        /// <summary>The type of a column's values.</summary>
        protected internal Type GetColumnType(GridColumn column)
        {
            switch (column.UnboundType)
            {
                case UnboundColumnType.Boolean: return typeof(bool);
                case UnboundColumnType.DateTime: return typeof(DateTime);
                case UnboundColumnType.Decimal: return typeof(decimal);
                case UnboundColumnType.Integer: return typeof(int);
                case UnboundColumnType.String: return typeof(string);
                case UnboundColumnType.Object: return typeof(object);
            }
            PropertyDescriptorCollection props = GetItemProperties();
            PropertyDescriptor pd = props == null ? null : props.Find(column.FieldName, true);
            return pd == null ? typeof(object) : pd.PropertyType;
        }

        /// <summary>The value of a cell (the group value for a group row of that column).</summary>
        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            if (column == null) return null;
            GroupRowInfo g = GetGroup(rowHandle);
            if (g != null) return g.Column == column ? g.Value : null;
            return IsDataRow(rowHandle) ? GetListRowValue(mHandles[rowHandle], column) : null;
        }

        public object GetRowCellValue(int rowHandle, string fieldName)
        {
            GridColumn column = mColumns.ColumnByFieldName(fieldName);
            if (column != null) return GetRowCellValue(rowHandle, column);
            return ReadField(GetRow(rowHandle), fieldName);
        }

        public object GetFocusedRowCellValue(GridColumn column) { return GetRowCellValue(mFocusedRowHandle, column); }
        public object GetFocusedRowCellValue(string fieldName) { return GetRowCellValue(mFocusedRowHandle, fieldName); }

        /// <summary>The text a cell shows (editor, display format, then CustomColumnDisplayText).</summary>
        public string GetRowCellDisplayText(int rowHandle, GridColumn column)
        {
            if (column == null) return string.Empty;
            object value = GetRowCellValue(rowHandle, column);
            return GetListRowDisplayText(IsDataRow(rowHandle) ? mHandles[rowHandle] : -1, column, value, rowHandle);
        }

        public string GetRowCellDisplayText(int rowHandle, string fieldName) { return GetRowCellDisplayText(rowHandle, mColumns.ColumnByFieldName(fieldName)); }
        public string GetFocusedRowCellDisplayText(GridColumn column) { return GetRowCellDisplayText(mFocusedRowHandle, column); }

        private string GetListRowDisplayText(int listIndex, GridColumn column, object value)
        {
            return GetListRowDisplayText(listIndex, column, value, mHandles.IndexOf(listIndex));
        }

        private string GetListRowDisplayText(int listIndex, GridColumn column, object value, int rowHandle)
        {
            string text;
            if (column.ColumnEdit != null)
            {
                text = column.ColumnEdit.GetDisplayText(column.DisplayFormat.IsEmpty ? column.ColumnEdit.DisplayFormat : column.DisplayFormat, value);
            }
            else if (value == null || value is DBNull)
            {
                text = string.Empty;
            }
            else if (!column.DisplayFormat.IsEmpty && column.DisplayFormat.FormatString.Length > 0 || column.DisplayFormat.Format != null)
            {
                text = column.DisplayFormat.GetDisplayText(value);
            }
            else if (value is DateTime)
            {
                DateTime d = (DateTime)value;
                text = d.TimeOfDay == TimeSpan.Zero ? d.ToShortDateString() : d.ToString("g", CultureInfo.CurrentCulture);
            }
            else if (value is bool)
            {
                text = (bool)value ? "Checked" : "Unchecked";
            }
            else
            {
                text = Convert.ToString(value, CultureInfo.CurrentCulture);
            }
            if (CustomColumnDisplayText != null)
            {
                CustomColumnDisplayTextEventArgs e = new CustomColumnDisplayTextEventArgs(rowHandle, column, value, text, listIndex);
                CustomColumnDisplayText(this, e);
                text = e.DisplayText;
            }
            return text ?? string.Empty;
        }

        /// <summary>Writes a cell value to the row (converting it to the field's type) and raises CellValueChanged.</summary>
        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            if (column == null || !IsDataRow(rowHandle)) return;
            int listIndex = mHandles[rowHandle];
            object row = mList[listIndex];
            PropertyDescriptor pd = GetProperty(row, column.FieldName);
            if (pd == null || column.UnboundType != UnboundColumnType.Bound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, listIndex, row, value, false));
            }
            else if (!pd.IsReadOnly)
            {
                pd.SetValue(row, ConvertTo(value, pd.PropertyType));
            }
            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
            RefreshRow(rowHandle);
        }

        public void SetRowCellValue(int rowHandle, string fieldName, object value) { SetRowCellValue(rowHandle, mColumns.ColumnByFieldName(fieldName), value); }
        public void SetFocusedRowCellValue(GridColumn column, object value) { SetRowCellValue(mFocusedRowHandle, column, value); }
        public void SetFocusedRowCellValue(string fieldName, object value) { SetRowCellValue(mFocusedRowHandle, fieldName, value); }

        /// <summary>Converts a value to a property type (null for a value type becomes its default).</summary>
        protected static object ConvertTo(object value, Type type)
        {
            if (value == null || value is DBNull)
            {
                return type.IsValueType && Nullable.GetUnderlyingType(type) == null ? Activator.CreateInstance(type) : null;
            }
            Type target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value)) return value;
            try
            {
                if (target.IsEnum) return Enum.Parse(target, value.ToString());
                TypeConverter converter = TypeDescriptor.GetConverter(target);
                if (converter.CanConvertFrom(value.GetType())) return converter.ConvertFrom(null, CultureInfo.CurrentCulture, value);
                return Convert.ChangeType(value, target, CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return value;
            }
        }




        /// <summary>Commits the edited row: closes the editor (saving its value) and repaints the row.</summary>
        public virtual bool UpdateCurrentRow()
        {
            // Committing here only closes the editor and repaints the row, and the base PostEditor
            // in this stub always returns true. DevExpress UpdateCurrentRow also validates the
            // row, raising ValidateRow, and ends the edit on the data-source row.
            if (!CloseEditor()) return false;
            RefreshRow(mFocusedRowHandle);
            return true;
        }


        #endregion

        #region Focus and selection

        /// <summary>The focused row; setting it moves the focus and raises FocusedRowChanged.</summary>
        public int FocusedRowHandle
        {
            get { return mFocusedRowHandle; }
            set
            {
                if (!IsValidRowHandle(value))
                {
                    value = mHandles.Count == 0 ? GridControl.InvalidRowHandle : (value < 0 ? (mVisibleRows.Count > 0 ? mVisibleRows[0] : 0) : mHandles.Count - 1);
                }
                SetFocusedRowHandle(value, true);
            }
        }

        /// <summary>Moves the focus; single-selection views select the focused row.</summary>
        protected void SetFocusedRowHandle(int value, bool show)
        {
            if (value == mFocusedRowHandle) return;
            CloseEditor();
            int prev = mFocusedRowHandle;
            mFocusedRowHandle = value;
            ExpandToRow(value);
            if (!OptionsSelection.MultiSelect || mSelectionLock == 0 && !MultiSelectKeepsSelection)
            {
                mSelected.Clear();
                if (value != GridControl.InvalidRowHandle && value != GridControl.NewItemRowHandle) mSelected.Add(value);
            }
            if (show) OnFocusAndSelectionChanged();
            FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(prev, value));
            if (!OptionsSelection.MultiSelect || mSelectionLock == 0 && !MultiSelectKeepsSelection)
            {
                RaiseSelectionChanged(CollectionChangeAction.Refresh, value);
            }
        }

        /// <summary>True while the presenter sets the focus along with its own multi-row selection.</summary>
        protected bool MultiSelectKeepsSelection { get; set; }

        private void ExpandToRow(int rowHandle)
        {
            if (mGroups.Count == 0 || mVisibleRows.Contains(rowHandle)) return;
            bool changed = false;
            foreach (GroupRowInfo g in mGroups)
            {
                if (!g.Expanded && (g.DataRows.Contains(rowHandle) || g.Children.Contains(rowHandle))) { g.Expanded = true; mExpandedGroups[GroupKey(g)] = true; changed = true; }
            }
            if (changed) { RebuildVisibleRows(); OnDataRebuilt(); }
        }

        public GridColumn FocusedColumn
        {
            get { return mFocusedColumn; }
            set
            {
                if (mFocusedColumn == value) return;
                mFocusedColumn = value;
                OnFocusAndSelectionChanged();
            }
        }

        protected void SetFocusedColumnQuiet(GridColumn column) { mFocusedColumn = column; }


        /// <summary>The selected rows, in display order (the focused row when single selection).</summary>
        public int[] GetSelectedRows()
        {
            List<int> result = new List<int>();
            foreach (int h in mVisibleRows) if (mSelected.Contains(h)) result.Add(h);
            foreach (int h in mSelected) if (!result.Contains(h) && IsValidRowHandle(h)) result.Add(h);
            return result.ToArray();
        }

        public int SelectedRowsCount { get { return GetSelectedRows().Length; } }
        public bool IsRowSelected(int rowHandle) { return mSelected.Contains(rowHandle); }

        /// <summary>Selects a row (in single selection, the row becomes the only selected one).</summary>
        public void SelectRow(int rowHandle)
        {
            if (!IsValidRowHandle(rowHandle) || mSelected.Contains(rowHandle) && (OptionsSelection.MultiSelect || mSelected.Count == 1)) return;
            if (!OptionsSelection.MultiSelect) mSelected.Clear();
            mSelected.Add(rowHandle);
            OnFocusAndSelectionChanged();
            RaiseSelectionChanged(CollectionChangeAction.Add, rowHandle);
        }

        public void UnselectRow(int rowHandle)
        {
            if (!mSelected.Remove(rowHandle)) return;
            OnFocusAndSelectionChanged();
            RaiseSelectionChanged(CollectionChangeAction.Remove, rowHandle);
        }




        /// <summary>Clears the selection.</summary>
        public void ClearSelection()
        {
            if (mSelected.Count == 0) return;
            mSelected.Clear();
            OnFocusAndSelectionChanged();
            RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        /// <summary>Selects every row shown (multi-selection views).</summary>
        public void SelectAll()
        {
            if (!OptionsSelection.MultiSelect) return;
            foreach (int h in mVisibleRows) mSelected.Add(h);
            OnFocusAndSelectionChanged();
            RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        public void BeginSelection() { mSelectionLock++; }
        public void EndSelection() { if (mSelectionLock > 0) mSelectionLock--; if (mSelectionLock == 0) RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle); }

        /// <summary>Replaces the selection with the given handles (the presenter's multi-row selection).</summary>
        protected void SetSelection(IEnumerable<int> handles)
        {
            HashSet<int> next = new HashSet<int>(handles);
            if (next.SetEquals(mSelected)) return;
            mSelected.Clear();
            foreach (int h in next) mSelected.Add(h);
            RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        private List<object> SelectedRowObjects()
        {
            List<object> rows = new List<object>();
            foreach (int h in mSelected) { object r = GetRow(h); if (r != null) rows.Add(r); }
            return rows;
        }

        /// <summary>Raises SelectionChanged when the selected rows differ from those last reported (a row removed, replaced by another object, or selected as the data arrives).</summary>
        private void ReportSelectionChange()
        {
            List<object> now = SelectedRowObjects();
            if (now.Count != mReportedRows.Count || mReportedRows.Exists(r => !now.Exists(n => ReferenceEquals(n, r)))) RaiseSelectionChanged(CollectionChangeAction.Refresh, GridControl.InvalidRowHandle);
        }

        private void RaiseSelectionChanged(CollectionChangeAction action, int rowHandle)
        {
            if (mSelectionLock > 0) return;
            mReportedRows = SelectedRowObjects();
            SelectionChanged?.Invoke(this, new SelectionChangedEventArgs(action, rowHandle));
        }

        #endregion

        #region Groups

        /// <summary>Opens or closes a group row.</summary>
        public void SetRowExpanded(int rowHandle, bool expanded)
        {
            GroupRowInfo g = GetGroup(rowHandle);
            if (g == null || g.Expanded == expanded) return;
            g.Expanded = expanded;
            mExpandedGroups[GroupKey(g)] = expanded;
            RebuildVisibleRows();
            OnDataRebuilt();
        }

        public bool GetRowExpanded(int rowHandle) { GroupRowInfo g = GetGroup(rowHandle); return g != null && g.Expanded; }

        public void ExpandAllGroups() { SetAllGroups(true); }

        public void CollapseAllGroups() { SetAllGroups(false); }

        private void SetAllGroups(bool expanded)
        {
            mAutoExpandAllGroups = expanded;
            foreach (GroupRowInfo g in mGroups) { g.Expanded = expanded; mExpandedGroups[GroupKey(g)] = expanded; }
            RebuildVisibleRows();
            if (!expanded && mFocusedRowHandle >= 0 && !mVisibleRows.Contains(mFocusedRowHandle) && mVisibleRows.Count > 0)
            {
                int parent = GetParentRowHandle(mFocusedRowHandle);
                while (parent != GridControl.InvalidRowHandle && !mVisibleRows.Contains(parent)) parent = GetParentRowHandle(parent);
                SetFocusedRowHandle(parent != GridControl.InvalidRowHandle ? parent : mVisibleRows[0], false);
            }
            OnDataRebuilt();
        }

        /// <summary>The text of a group row ("Column: value").</summary>
        public virtual string GetGroupRowDisplayText(int rowHandle)
        {
            GroupRowInfo g = GetGroup(rowHandle);
            return g == null ? string.Empty : g.Column.GetTextCaption() + ": " + GetGroupRowValueText(rowHandle);
        }

        /// <summary>The display text of a group row's value ("2").</summary>
        internal string GetGroupRowValueText(int rowHandle)
        {
            GroupRowInfo g = GetGroup(rowHandle);
            return g == null ? string.Empty : GetListRowDisplayText(g.DataRows.Count > 0 ? mHandles[g.DataRows[0]] : -1, g.Column, g.Value, rowHandle);
        }

        public object GetGroupRowValue(int rowHandle) { GroupRowInfo g = GetGroup(rowHandle); return g == null ? null : g.Value; }

        #endregion

        #region Columns and sorting

        internal void OnColumnAdded(GridColumn column)
        {
            if (column.RawVisibleIndex >= 0 || column.Visible)
            {
                int wanted = column.RawVisibleIndex;
                column.SetVisibleState(true, wanted < 0 ? int.MaxValue : wanted);
            }
            column.ApplyPendingState();
            OnColumnsLayoutChanged();
        }

        internal void OnColumnRemoved(GridColumn column)
        {
            mSortInfo.Remove(column);
            if (column.Visible) OnColumnVisibilityChanged(column, -1);
            if (mFocusedColumn == column) mFocusedColumn = null;
            OnColumnsLayoutChanged();
        }

        private bool mColumnsJustCleared;

        internal void OnColumnsCleared()
        {
            mFocusedColumn = null;
            OnColumnsLayoutChanged();
            // Columns cleared by code (to be set up again) are not made up from the data meanwhile.
            mColumnsJustCleared = true;
            try
            {
                RefreshData();
            }
            finally
            {
                mColumnsJustCleared = false;
            }
        }

        internal void OnColumnChanged(GridColumn column) { OnColumnsLayoutChanged(); }

        /// <summary>The visible columns in order.</summary>
        public List<GridColumn> GetVisibleColumns()
        {
            List<GridColumn> result = new List<GridColumn>();
            foreach (GridColumn c in mColumns) if (c.Visible) result.Add(c);
            result.Sort(delegate (GridColumn a, GridColumn b)
            {
                int r = a.RawVisibleIndex.CompareTo(b.RawVisibleIndex);
                if (r != 0) return r;
                // Columns shown "at the end" keep the order they were shown in; a column put at a
                // taken position goes before the ones already there.
                r = a.RawVisibleIndex == int.MaxValue ? a.VisibleStamp.CompareTo(b.VisibleStamp) : b.VisibleStamp.CompareTo(a.VisibleStamp);
                return r != 0 ? r : mColumns.IndexOf(a).CompareTo(mColumns.IndexOf(b));
            });
            return result;
        }

        public GridColumn GetVisibleColumn(int visibleIndex) { List<GridColumn> v = GetVisibleColumns(); return visibleIndex >= 0 && visibleIndex < v.Count ? v[visibleIndex] : null; }
        public int VisibleColumnCount { get { return GetVisibleColumns().Count; } }

        /// <summary>Shows a column at a position (or hides it for a negative one); the visible columns sort by the positions asked for.</summary>
        internal void OnColumnVisibilityChanged(GridColumn column, int visibleIndex)
        {
            column.SetVisibleState(visibleIndex >= 0, visibleIndex);
            OnColumnsLayoutChanged();
        }

        internal void OnSortInfoChanged()
        {
            OnColumnsLayoutChanged();
            RefreshData();
        }

        public void ClearSorting()
        {
            int groupCount = mSortInfo.GroupCount;
            List<GridColumnSortInfo> keep = new List<GridColumnSortInfo>();
            for (int i = 0; i < groupCount; i++) keep.Add(mSortInfo[i]);
            mSortInfo.ClearAndAddRange(keep.ToArray(), groupCount);
        }

        public void ClearGrouping() { mSortInfo.GroupCount = 0; }

        /// <summary>Sizes a column to its widest text.</summary>
        internal protected virtual void BestFitColumn(GridColumn column) { }


        /// <summary>The view's filter criteria ("[Field] = value AND ...").</summary>
        public string ActiveFilterString
        {
            get { return mActiveFilterString; }
            set
            {
                mActiveFilterString = value ?? string.Empty;
                RefreshData();
            }
        }

        public bool ActiveFilterEnabled
        {
            get { return mActiveFilterEnabled; }
            set { mActiveFilterEnabled = value; RefreshData(); }
        }


        #endregion

        #region Editing

        /// <summary>Asks ShowingEditor whether the cell may be edited.</summary>
        protected bool RaiseShowingEditor()
        {
            CancelEventArgs e = new CancelEventArgs();
            ShowingEditor?.Invoke(this, e);
            return !e.Cancel;
        }


        /// <summary>Opens the editor in the focused cell.</summary>
        public virtual void ShowEditor() { }

        /// <summary>Closes the editor without saving.</summary>
        public virtual void HideEditor() { }

        /// <summary>Saves the editor's value to the cell; false when it is invalid.</summary>
        public virtual bool PostEditor() { return true; }

        /// <summary>Saves and closes the editor; false when the value is invalid.</summary>
        public virtual bool CloseEditor() { if (!PostEditor()) return false; HideEditor(); return true; }

        public void RefreshEditor(bool updateEditorValue) { if (ActiveEditor != null && updateEditorValue) ActiveEditor.EditValue = GetRowCellValue(mFocusedRowHandle, mFocusedColumn); }

        #endregion

        #region Layout

        protected override void WriteLayout(XmlElement root)
        {
            // Each column becomes a Column element with plain attributes, a format of this stub's
            // own. The layout XML that DevExpress writes uses a different serialized format, so
            // layouts saved by one cannot be read by the other.
            foreach (GridColumn c in mColumns)
            {
                XmlElement e = root.OwnerDocument.CreateElement("Column");
                e.SetAttribute("Name", c.Name);
                e.SetAttribute("FieldName", c.FieldName);
                e.SetAttribute("Visible", c.Visible ? "true" : "false");
                e.SetAttribute("VisibleIndex", c.VisibleIndex.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("Width", c.Width.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("SortIndex", c.SortIndex.ToString(CultureInfo.InvariantCulture));
                e.SetAttribute("SortOrder", c.SortOrder.ToString());
                e.SetAttribute("GroupIndex", c.GroupIndex.ToString(CultureInfo.InvariantCulture));
                root.AppendChild(e);
            }
            root.SetAttribute("GroupCount", mSortInfo.GroupCount.ToString(CultureInfo.InvariantCulture));
            root.SetAttribute("Filter", mActiveFilterString);
        }

        protected override void ReadLayout(XmlElement root)
        {
            List<KeyValuePair<int, GridColumn>> visible = new List<KeyValuePair<int, GridColumn>>();
            List<KeyValuePair<int, GridColumnSortInfo>> sorts = new List<KeyValuePair<int, GridColumnSortInfo>>();
            foreach (XmlElement e in root.GetElementsByTagName("Column"))
            {
                GridColumn c = mColumns.ColumnByName(e.GetAttribute("Name"));
                if (c == null || c.Name.Length == 0) c = mColumns.ColumnByFieldName(e.GetAttribute("FieldName"));
                if (c == null) continue;
                c.Width = int.Parse(e.GetAttribute("Width"), CultureInfo.InvariantCulture);
                if (e.GetAttribute("Visible") == "true") visible.Add(new KeyValuePair<int, GridColumn>(int.Parse(e.GetAttribute("VisibleIndex"), CultureInfo.InvariantCulture), c));
                else c.Visible = false;
                int sortIndex = int.Parse(e.GetAttribute("SortIndex"), CultureInfo.InvariantCulture);
                if (sortIndex >= 0) sorts.Add(new KeyValuePair<int, GridColumnSortInfo>(sortIndex, new GridColumnSortInfo(c, (ColumnSortOrder)Enum.Parse(typeof(ColumnSortOrder), e.GetAttribute("SortOrder")))));
            }
            visible.Sort(delegate (KeyValuePair<int, GridColumn> a, KeyValuePair<int, GridColumn> b) { return a.Key.CompareTo(b.Key); });
            foreach (KeyValuePair<int, GridColumn> p in visible) OnColumnVisibilityChanged(p.Value, p.Key);
            sorts.Sort(delegate (KeyValuePair<int, GridColumnSortInfo> a, KeyValuePair<int, GridColumnSortInfo> b) { return a.Key.CompareTo(b.Key); });
            List<GridColumnSortInfo> infos = new List<GridColumnSortInfo>();
            foreach (KeyValuePair<int, GridColumnSortInfo> p in sorts) infos.Add(p.Value);
            int groupCount;
            int.TryParse(root.GetAttribute("GroupCount"), out groupCount);
            mSortInfo.ClearAndAddRange(infos.ToArray(), groupCount);
            mActiveFilterString = root.GetAttribute("Filter");
        }

        #endregion
    }

    /// <summary>Behaviour options of a column view.</summary>
    public class ColumnViewOptionsBehavior
    {
        public bool Editable { get; set; } = true;
        public bool ReadOnly { get; set; }
        public EditorShowMode EditorShowMode { get; set; }
        public bool ImmediateUpdateRowPosition { get; set; } = true;
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
        public bool AutoSelectAllInEditor { get; set; } = true;
        public bool FocusLeaveOnTab { get; set; }
        public bool AllowIncrementalSearch { get; set; }
        public bool CacheValuesOnRowUpdating { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowDeleteRows { get; set; }
        public DevExpress.Utils.DefaultBoolean AllowAddRows { get; set; }
    }

    /// <summary>Selection options of a column view.</summary>
    public class ColumnViewOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool EnableAppearanceFocusedRow { get; set; } = true;
        public bool EnableAppearanceHideSelection { get; set; } = true;
    }

    /// <summary>Filter options of a column view.</summary>
    public class ColumnViewOptionsFilter
    {
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterIncrementalSearch { get; set; } = true;
        public int MaxCheckedListItemCount { get; set; }
        public bool ShowAllTableValuesInFilterPopup { get; set; }
        public bool UseNewCustomFilterDialog { get; set; }
    }
}
