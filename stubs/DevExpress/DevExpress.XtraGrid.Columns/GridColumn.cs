// Stand-in for DevExpress XtraGrid.Columns: GridColumn (field, caption, visibility, order, width, editor, format, sorting, grouping), its collection and sort info.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Columns
{
    /// <summary>A column of a grid view: which field it shows, how, and where.</summary>
    public class GridColumn : Component
    {
        private string mFieldName = string.Empty;
        private string mCaption = string.Empty;
        private bool mVisible;
        private int mVisibleIndex = -1;
        private int mWidth = 75;
        private RepositoryItem mColumnEdit;
        private ColumnFilterInfo mFilterInfo = ColumnFilterInfo.Empty;

        public GridColumn()
        {
            Name = string.Empty;
            DisplayFormat = new FormatInfo();
            DisplayFormat.Changed += delegate { OnChanged(); };
            OptionsColumn = new OptionsColumn();
            OptionsFilter = new OptionsColumnFilter();
            AppearanceCell = new AppearanceObject();
            AppearanceHeader = new AppearanceObject();
            SummaryItem = new GridColumnSummaryItem();
            MinWidth = 10;
        }

        /// <summary>The view the column belongs to.</summary>
        public ColumnView View { get; internal set; }

        public string Name { get; set; }
        public object Tag { get; set; }
        public string ToolTip { get; set; }
        public string CustomizationCaption { get; set; }
        public FormatInfo DisplayFormat { get; private set; }
        public OptionsColumn OptionsColumn { get; private set; }
        public OptionsColumnFilter OptionsFilter { get; private set; }
        public AppearanceObject AppearanceCell { get; private set; }
        public AppearanceObject AppearanceHeader { get; private set; }
        public GridColumnSummaryItem SummaryItem { get; private set; }
        public ColumnSortMode SortMode { get; set; }
        public ColumnFilterMode FilterMode { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public string UnboundExpression { get; set; }
        public int MinWidth { get; set; }
        public int MaxWidth { get; set; }
        public FixedStyle Fixed { get; set; }
        public int ImageIndex { get; set; } = -1;

        /// <summary>The name of the row property the column shows.</summary>
        public string FieldName
        {
            get { return mFieldName; }
            set { mFieldName = value ?? string.Empty; OnChanged(); }
        }

        /// <summary>The header text (the field name when empty).</summary>
        public string Caption
        {
            get { return mCaption; }
            set { mCaption = value ?? string.Empty; OnChanged(); }
        }

        /// <summary>The text the header shows.</summary>
        public string GetTextCaption()
        {
            return mCaption.Length > 0 ? mCaption : SplitName(mFieldName);
        }

        private static string SplitName(string name)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && char.IsUpper(name[i]) && char.IsLower(name[i - 1])) sb.Append(' ');
                sb.Append(name[i]);
            }
            return sb.ToString();
        }

        /// <summary>True when the column shows; setting it true puts the column last among the visible ones.</summary>
        public bool Visible
        {
            get { return mVisible; }
            set
            {
                if (mVisible == value) return;
                mVisible = value;
                if (View != null) View.OnColumnVisibilityChanged(this, value ? int.MaxValue : -1);
                else if (!value) mVisibleIndex = -1;
                OnChanged();
            }
        }

        /// <summary>The position among the visible columns (-1 = hidden).</summary>
        public int VisibleIndex
        {
            get { return !mVisible ? -1 : View == null ? mVisibleIndex : View.GetVisibleColumns().IndexOf(this); }
            set
            {
                if (View != null)
                {
                    View.OnColumnVisibilityChanged(this, value);
                }
                else
                {
                    mVisibleIndex = value;
                    mVisible = value >= 0;
                }
                OnChanged();
            }
        }

        private static long sStamp;

        /// <summary>Sets visibility and the wanted position without telling the view (the view orders its columns).</summary>
        internal void SetVisibleState(bool visible, int visibleIndex)
        {
            mVisible = visible;
            mVisibleIndex = visible ? visibleIndex : -1;
            VisibleStamp = ++sStamp;
        }

        /// <summary>The position asked for (the view sorts by it; the later request wins a tie).</summary>
        internal int RawVisibleIndex { get { return mVisibleIndex; } }

        /// <summary>When the position was last asked for.</summary>
        internal long VisibleStamp { get; private set; }

        public int Width
        {
            get { return mWidth; }
            set { mWidth = Math.Max(value, 1); OnChanged(); }
        }

        public int VisibleWidth { get { return mVisible ? mWidth : 0; } }

        /// <summary>The editor settings that show and edit the column's cells.</summary>
        public RepositoryItem ColumnEdit
        {
            get { return mColumnEdit; }
            set { mColumnEdit = value; OnChanged(); }
        }

        /// <summary>The sort direction (None when unsorted); it is kept in the view's SortInfo.</summary>
        public ColumnSortOrder SortOrder
        {
            get
            {
                if (View == null) return mPendingSortOrder;
                int i = View.SortInfo.IndexOf(this);
                return i < 0 ? ColumnSortOrder.None : View.SortInfo[i].SortOrder;
            }
            set
            {
                if (View == null) { mPendingSortOrder = value; return; }
                View.SortInfo.SetColumnSortOrder(this, value);
            }
        }
        private ColumnSortOrder mPendingSortOrder = ColumnSortOrder.None;

        /// <summary>The position among the sorted columns (-1 = unsorted).</summary>
        public int SortIndex
        {
            get { return View == null ? -1 : View.SortInfo.IndexOf(this); }
            set
            {
                if (View == null) return;
                if (value < 0) { View.SortInfo.SetColumnSortOrder(this, ColumnSortOrder.None); return; }
                ColumnSortOrder order = SortOrder == ColumnSortOrder.None ? ColumnSortOrder.Ascending : SortOrder;
                View.SortInfo.Move(this, order, value);
            }
        }

        /// <summary>The grouping level (-1 = not grouped).</summary>
        public int GroupIndex
        {
            get
            {
                if (View == null) return mPendingGroupIndex;
                int i = View.SortInfo.IndexOf(this);
                return i >= 0 && i < View.SortInfo.GroupCount ? i : -1;
            }
            set
            {
                if (View == null) { mPendingGroupIndex = value; return; }
                View.SortInfo.SetGroupIndex(this, value);
            }
        }
        private int mPendingGroupIndex = -1;

        internal void ApplyPendingState()
        {
            if (mPendingGroupIndex >= 0) { int g = mPendingGroupIndex; mPendingGroupIndex = -1; GroupIndex = g; }
            if (mPendingSortOrder != ColumnSortOrder.None) { ColumnSortOrder o = mPendingSortOrder; mPendingSortOrder = ColumnSortOrder.None; SortOrder = o; }
        }

        /// <summary>The column's own filter (combined with the view's filter).</summary>
        public ColumnFilterInfo FilterInfo
        {
            get { return mFilterInfo; }
            set { mFilterInfo = value ?? ColumnFilterInfo.Empty; if (View != null) View.RefreshData(); }
        }

        /// <summary>Removes the column's filter.</summary>
        public void ClearFilter()
        {
            FilterInfo = ColumnFilterInfo.Empty;
        }

        /// <summary>The index of the column in its view's Columns.</summary>
        public int AbsoluteIndex { get { return View == null ? -1 : View.Columns.IndexOf(this); } }

        /// <summary>The type of the column's values (object when unknown).</summary>
        public Type ColumnType { get { return View == null ? typeof(object) : View.GetColumnType(this); } }

        /// <summary>Sizes the column to its content.</summary>
        public void BestFit()
        {
            if (View != null) View.BestFitColumn(this);
        }

        private void OnChanged()
        {
            if (View != null) View.OnColumnChanged(this);
        }

        public override string ToString() { return GetTextCaption(); }
    }

    /// <summary>Where a column is pinned.</summary>
    public enum FixedStyle { None, Left, Right }

    /// <summary>The options of a column.</summary>
    public class OptionsColumn
    {
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public bool AllowFocus { get; set; } = true;
        /// <summary>Whether the user may sort by the column (set as a bool or a DefaultBoolean; Default allows).</summary>
        public OptionFlag AllowSort { get; set; } = true;
        /// <summary>
        /// In this stub AllowGroup is a plain bool with no Default state, so a value such as
        /// DefaultBoolean.False cannot be assigned here. In DevExpress the property is a
        /// DefaultBoolean and accepts those values.
        /// </summary>
        public bool AllowGroup { get; set; } = true;
        public bool AllowMove { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool FixedWidth { get; set; }
        public bool ShowCaption { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; } = true;
        public bool AllowShowHide { get; set; } = true;
        public bool ShowInExpressionEditor { get; set; } = true;
        public bool TabStop { get; set; } = true;
    }

    /// <summary>An option that callers set either as a bool or as a DefaultBoolean (Default counts as true).</summary>
    public struct OptionFlag
    {
        private readonly DefaultBoolean mValue;
        public OptionFlag(DefaultBoolean value) { mValue = value; }
        public DefaultBoolean Value { get { return mValue; } }
        public static implicit operator OptionFlag(bool value) { return new OptionFlag(value ? DefaultBoolean.True : DefaultBoolean.False); }
        public static implicit operator OptionFlag(DefaultBoolean value) { return new OptionFlag(value); }
        public static implicit operator bool(OptionFlag flag) { return flag.mValue != DefaultBoolean.False; }
        public override string ToString() { return mValue.ToString(); }
    }

    /// <summary>The filter options of a column.</summary>
    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
        public bool ImmediateUpdateAutoFilter { get; set; } = true;
        public bool AllowFilterModeChanging { get; set; } = true;
        public bool FilterBySortField { get; set; }
    }

    /// <summary>A column's footer summary.</summary>
    public class GridColumnSummaryItem
    {
        public SummaryItemType SummaryType { get; set; }
        public string DisplayFormat { get; set; } = string.Empty;
        public string FieldName { get; set; } = string.Empty;
        public object Tag { get; set; }
    }

    /// <summary>A filter condition of a column, as a criteria string ("[Field] = value").</summary>
    public class ColumnFilterInfo
    {
        public static readonly ColumnFilterInfo Empty = new ColumnFilterInfo(string.Empty);
        public ColumnFilterInfo() : this(string.Empty) { }
        public ColumnFilterInfo(string filterString) { FilterString = filterString ?? string.Empty; }
        public string FilterString { get; private set; }
        public ColumnFilterType Type { get { return FilterString.Length == 0 ? ColumnFilterType.None : ColumnFilterType.Custom; } }
        public override string ToString() { return FilterString; }
    }

    /// <summary>Kinds of column filter.</summary>
    public enum ColumnFilterType { None, Value, Custom, AutoFilter }

    /// <summary>The columns of a view.</summary>
    public class GridColumnCollection : CollectionBase, IEnumerable<GridColumn>
    {
        private readonly ColumnView mView;

        public GridColumnCollection(ColumnView view) { mView = view; }

        public GridColumn this[int index] { get { return (GridColumn)List[index]; } }

        /// <summary>The column showing the field (null when none).</summary>
        public GridColumn this[string fieldName] { get { return ColumnByFieldName(fieldName); } }

        public GridColumn ColumnByFieldName(string fieldName)
        {
            foreach (GridColumn c in List) if (c.FieldName == fieldName) return c;
            return null;
        }

        public GridColumn ColumnByName(string name)
        {
            foreach (GridColumn c in List) if (c.Name == name) return c;
            return null;
        }

        public int Add(GridColumn column) { return List.Contains(column) ? List.IndexOf(column) : List.Add(column); }
        public GridColumn Add() { GridColumn c = new GridColumn(); Add(c); return c; }
        public void AddRange(GridColumn[] columns) { mView.BeginUpdate(); try { foreach (GridColumn c in columns) Add(c); } finally { mView.EndUpdate(); } }

        /// <summary>Adds a hidden column for the field.</summary>
        public GridColumn AddField(string fieldName) { GridColumn c = new GridColumn(); c.FieldName = fieldName; Add(c); return c; }

        /// <summary>Adds a visible column for the field.</summary>
        public GridColumn AddVisible(string fieldName) { return AddVisible(fieldName, string.Empty); }
        public GridColumn AddVisible(string fieldName, string caption) { GridColumn c = AddField(fieldName); c.Caption = caption; c.Visible = true; return c; }
        public void Insert(int index, GridColumn column) { List.Insert(index, column); }
        public void Remove(GridColumn column) { List.Remove(column); }
        public int IndexOf(GridColumn column) { return List.IndexOf(column); }
        public bool Contains(GridColumn column) { return List.Contains(column); }

        protected override void OnInsertComplete(int index, object value)
        {
            GridColumn c = (GridColumn)value;
            c.View = mView;
            mView.OnColumnAdded(c);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            GridColumn c = (GridColumn)value;
            mView.OnColumnRemoved(c);
            c.View = null;
        }

        protected override void OnClear()
        {
            foreach (GridColumn c in List) { mView.SortInfo.SetColumnSortOrder(c, ColumnSortOrder.None); c.View = null; }
        }

        protected override void OnClearComplete() { mView.OnColumnsCleared(); }

        IEnumerator<GridColumn> IEnumerable<GridColumn>.GetEnumerator()
        {
            foreach (GridColumn c in List) yield return c;
        }
    }

    /// <summary>A column and the direction it sorts.</summary>
    public class GridColumnSortInfo
    {
        public GridColumnSortInfo(GridColumn column, ColumnSortOrder sortOrder) { Column = column; SortOrder = sortOrder; }
        public GridColumn Column { get; private set; }
        public ColumnSortOrder SortOrder { get; internal set; }
    }

    /// <summary>The sorted columns of a view in order; the first GroupCount are grouped.</summary>
    public class GridColumnSortInfoCollection : CollectionBase
    {
        private readonly ColumnView mView;
        private int mGroupCount;

        public GridColumnSortInfoCollection(ColumnView view) { mView = view; }

        public GridColumnSortInfo this[int index] { get { return (GridColumnSortInfo)List[index]; } }
        public GridColumnSortInfo this[GridColumn column] { get { int i = IndexOf(column); return i < 0 ? null : this[i]; } }

        /// <summary>How many of the first entries are grouped.</summary>
        public int GroupCount
        {
            get { return Math.Min(mGroupCount, Count); }
            set { mGroupCount = Math.Max(0, value); Changed(); }
        }

        public int IndexOf(GridColumn column)
        {
            for (int i = 0; i < List.Count; i++) if (this[i].Column == column) return i;
            return -1;
        }

        /// <summary>Sorts by the column after the others; a grouped column keeps its place among the groups.</summary>
        public int Add(GridColumnSortInfo info)
        {
            int i = IndexOf(info.Column);
            if (i >= 0 && i < GroupCount) { InnerList[i] = info; Changed(); return i; }
            if (i >= 0) InnerList.RemoveAt(i);
            int result = InnerList.Add(info);
            Changed();
            return result;
        }

        public void Add(GridColumn column, ColumnSortOrder order) { Add(new GridColumnSortInfo(column, order)); }

        public void AddRange(GridColumnSortInfo[] infos)
        {
            foreach (GridColumnSortInfo info in infos)
            {
                int i = IndexOf(info.Column);
                if (i >= 0) InnerList.RemoveAt(i);
                InnerList.Add(info);
            }
            Changed();
        }

        /// <summary>Replaces the sorting, keeping the group count.</summary>
        public void ClearAndAddRange(GridColumnSortInfo[] infos)
        {
            InnerList.Clear();
            AddRange(infos);
        }

        public void ClearAndAddRange(GridColumnSortInfo[] infos, int groupCount)
        {
            mGroupCount = groupCount;
            ClearAndAddRange(infos);
        }

        public void Remove(GridColumn column)
        {
            int i = IndexOf(column);
            if (i < 0) return;
            if (i < mGroupCount) mGroupCount--;
            InnerList.RemoveAt(i);
            Changed();
        }

        protected override void OnClearComplete() { mGroupCount = 0; Changed(); }

        internal void SetColumnSortOrder(GridColumn column, ColumnSortOrder order)
        {
            int i = IndexOf(column);
            if (order == ColumnSortOrder.None)
            {
                if (i >= 0) Remove(column);
                return;
            }
            if (i >= 0) { this[i].SortOrder = order; Changed(); }
            else { InnerList.Add(new GridColumnSortInfo(column, order)); Changed(); }
        }

        internal void Move(GridColumn column, ColumnSortOrder order, int index)
        {
            int i = IndexOf(column);
            if (i >= 0) { InnerList.RemoveAt(i); if (i < mGroupCount) mGroupCount--; }
            index = Math.Max(0, Math.Min(index, InnerList.Count));
            InnerList.Insert(index, new GridColumnSortInfo(column, order));
            Changed();
        }

        internal void SetGroupIndex(GridColumn column, int groupIndex)
        {
            int i = IndexOf(column);
            bool grouped = i >= 0 && i < mGroupCount;
            ColumnSortOrder order = i >= 0 ? this[i].SortOrder : ColumnSortOrder.Ascending;
            if (i >= 0) { InnerList.RemoveAt(i); if (grouped) mGroupCount--; }
            if (groupIndex >= 0)
            {
                int at = Math.Min(groupIndex, mGroupCount);
                InnerList.Insert(at, new GridColumnSortInfo(column, order == ColumnSortOrder.None ? ColumnSortOrder.Ascending : order));
                mGroupCount++;
            }
            Changed();
        }

        private void Changed()
        {
            if (mView != null) mView.OnSortInfoChanged();
        }
    }
}
