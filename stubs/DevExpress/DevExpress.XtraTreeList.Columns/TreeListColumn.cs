// Stand-in for DevExpress XtraTreeList.Columns: the columns of a tree list.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>Per-column options (AllowSort decides whether SortOrder sorts; ShowInCustomizationForm is plain).</summary>
    public class TreeListOptionsColumn
    {
        public TreeListOptionsColumn()
        {
            AllowSort = true;
            ShowInCustomizationForm = true;
        }

        public bool AllowSort { get; set; }
        public bool ShowInCustomizationForm { get; set; }
    }

    /// <summary>A column: the field it shows, its caption, width, visible position and sort order.</summary>
    public class TreeListColumn
    {
        private string mFieldName = string.Empty;
        private string mCaption = string.Empty;
        private int mVisibleIndex = -1;
        private int mWidth = 75;
        private SortOrder mSortOrder = SortOrder.None;

        public TreeListColumn()
        {
            Name = string.Empty;
        }

        internal TreeList TreeList { get; set; }
        public string Name { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();

        public string FieldName
        {
            get { return mFieldName; }
            set { mFieldName = value ?? string.Empty; Changed(); }
        }

        /// <summary>The caption; the field name when none was set.</summary>
        public string Caption
        {
            get { return mCaption.Length > 0 ? mCaption : mFieldName; }
            set { mCaption = value ?? string.Empty; Changed(); }
        }

        /// <summary>The position among the visible columns (-1 when hidden).</summary>
        public int VisibleIndex
        {
            get { return mVisibleIndex; }
            // Only this column's index changes in this stub, and other columns keep theirs, so two
            // columns can end up with the same index. In DevExpress, setting VisibleIndex moves
            // the other visible columns to make room.
            set { mVisibleIndex = value < 0 ? -1 : value; Changed(); }
        }

        /// <summary>Whether the column shows; showing a hidden column puts it last.</summary>
        public bool Visible
        {
            get { return mVisibleIndex >= 0; }
            set
            {
                if (value == Visible)
                {
                    return;
                }
                if (!value)
                {
                    VisibleIndex = -1;
                    return;
                }
                int next = 0;
                if (TreeList != null)
                {
                    foreach (TreeListColumn column in TreeList.Columns)
                    {
                        if (column.mVisibleIndex >= next)
                        {
                            next = column.mVisibleIndex + 1;
                        }
                    }
                }
                VisibleIndex = next;
            }
        }

        public int Width
        {
            get { return mWidth; }
            set { mWidth = Math.Max(value, 10); Changed(); }
        }

        public SortOrder SortOrder
        {
            get { return mSortOrder; }
            set { mSortOrder = value; Changed(); }
        }

        private void Changed()
        {
            if (TreeList != null)
            {
                TreeList.OnColumnChanged();
            }
        }

        public override string ToString()
        {
            return Caption;
        }
    }

    /// <summary>The columns of a tree list.</summary>
    public class TreeListColumnCollection : IEnumerable<TreeListColumn>, IEnumerable
    {
        private readonly TreeList mOwner;
        private readonly List<TreeListColumn> mColumns = new List<TreeListColumn>();

        internal TreeListColumnCollection(TreeList owner)
        {
            mOwner = owner;
        }

        public int Count
        {
            get { return mColumns.Count; }
        }

        public TreeListColumn this[int index]
        {
            get { return mColumns[index]; }
        }

        public void Add(TreeListColumn column)
        {
            if (column == null || mColumns.Contains(column))
            {
                return;
            }
            mColumns.Add(column);
            column.TreeList = mOwner;
            mOwner.OnColumnChanged();
        }

        /// <summary>Adds a visible column for the field.</summary>
        public TreeListColumn AddField(string fieldName)
        {
            TreeListColumn column = new TreeListColumn();
            column.FieldName = fieldName;
            Add(column);
            column.Visible = true;
            return column;
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns)
            {
                Add(column);
            }
        }

        public void Remove(TreeListColumn column)
        {
            if (mColumns.Remove(column))
            {
                column.TreeList = null;
                mOwner.OnColumnChanged();
            }
        }

        public void Clear()
        {
            foreach (TreeListColumn column in mColumns)
            {
                column.TreeList = null;
            }
            mColumns.Clear();
            mOwner.OnColumnChanged();
        }

        public bool Contains(TreeListColumn column)
        {
            return mColumns.Contains(column);
        }

        public int IndexOf(TreeListColumn column)
        {
            return mColumns.IndexOf(column);
        }

        internal TreeListColumn ColumnByFieldName(string fieldName)
        {
            foreach (TreeListColumn column in mColumns)
            {
                if (string.Equals(column.FieldName, fieldName, StringComparison.Ordinal))
                {
                    return column;
                }
            }
            return null;
        }

        /// <summary>The visible columns in visible order.</summary>
        internal List<TreeListColumn> GetVisibleColumns()
        {
            List<TreeListColumn> visible = mColumns.FindAll(delegate(TreeListColumn c) { return c.Visible; });
            visible.Sort(delegate(TreeListColumn a, TreeListColumn b) { return a.VisibleIndex.CompareTo(b.VisibleIndex); });
            return visible;
        }

        public IEnumerator<TreeListColumn> GetEnumerator()
        {
            return mColumns.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mColumns.GetEnumerator();
        }
    }
}
