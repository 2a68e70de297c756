// Stand-in for DevExpress XtraEditors: ListBoxControl and CheckedListBoxControl over WinForms list boxes.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A list box of Items or of the rows of a DataSource.</summary>
    public class ListBoxControl : ListBox, ISupportInitialize
    {
        public ListBoxControl()
        {
            IntegralHeight = false;
        }

        /// <summary>
        /// Neither Appearance nor LookAndFeel is applied to the list, here or on
        /// CheckedListBoxControl, unlike DevExpress, which paints the items with them.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        /// <summary>
        /// Ignored: the item under the pointer is not highlighted, unlike DevExpress, which
        /// hot-tracks items when this is true.
        /// </summary>
        public bool HotTrackItems { get; set; }

        /// <summary>Re-reads the data source (a plain list does not tell of its changes) and repaints.</summary>
        public override void Refresh()
        {
            object source = DataSource;
            if (source != null && !(source is IBindingList) && !(source is BindingSource))
            {
                int index = SelectedIndex;
                string display = DisplayMember;
                string value = ValueMember;
                DataSource = null;
                DataSource = source;
                DisplayMember = display;
                ValueMember = value;
                int count = Items.Count;
                SelectedIndex = count == 0 ? -1 : Math.Min(index, count - 1);
            }
            base.Refresh();
        }

        /// <summary>The item (row) at the index.</summary>
        public object GetItem(int index)
        {
            return index >= 0 && index < Items.Count ? Items[index] : null;
        }

        /// <summary>The ValueMember value of the item at the index.</summary>
        public object GetItemValue(int index)
        {
            return RepositoryItemLookUpEditBase.GetMemberValue(GetItem(index), ValueMember);
        }

        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }
    }

    /// <summary>The items of a checked list box.</summary>
    public class CheckedListBoxItemCollection : CollectionBase
    {
        private readonly CheckedListBoxControl mOwner;

        internal CheckedListBoxItemCollection(CheckedListBoxControl owner) { mOwner = owner; }

        public CheckedListBoxItem this[int index] { get { return (CheckedListBoxItem)List[index]; } }

        /// <summary>Adds a value (wrapped in a CheckedListBoxItem unless it is one).</summary>
        public int Add(object value) { return List.Add(value as CheckedListBoxItem ?? new CheckedListBoxItem(value)); }
        public int Add(object value, bool isChecked) { return List.Add(new CheckedListBoxItem(value, isChecked)); }
        public int Add(object value, string description) { return List.Add(new CheckedListBoxItem(value, description)); }
        /// <summary>
        /// The Enabled flag set here is stored on the item but never reaches the inner list, so a
        /// disabled item shows and checks like any other, unlike DevExpress, which greys it out and
        /// keeps its check state.
        /// </summary>
        public int Add(object value, CheckState state, bool enabled) { CheckedListBoxItem i = new CheckedListBoxItem(value); i.CheckState = state; i.Enabled = enabled; return List.Add(i); }
        public void AddRange(CheckedListBoxItem[] items) { foreach (CheckedListBoxItem i in items) List.Add(i); }
        public void AddRange(object[] values) { foreach (object v in values) Add(v); }
        public void Remove(object item) { List.Remove(item); }
        public int IndexOf(object item) { return List.IndexOf(item); }
        public void BeginUpdate() { mOwner.BeginUpdate(); }
        public void EndUpdate() { mOwner.EndUpdate(); }

        protected override void OnInsertComplete(int index, object value) { mOwner.OnItemsChanged(); }
        protected override void OnRemoveComplete(int index, object value) { mOwner.OnItemsChanged(); }
        protected override void OnClearComplete() { mOwner.OnItemsChanged(); }
        internal void ReplaceAll(IEnumerable<CheckedListBoxItem> items)
        {
            InnerList.Clear();
            foreach (CheckedListBoxItem i in items) InnerList.Add(i);
        }
    }

    /// <summary>A list of items with check boxes, over a CheckedListBox.</summary>
    public class CheckedListBoxControl : Control, ISupportInitialize
    {
        private readonly CheckedListBox mList;
        private readonly CheckedListBoxItemCollection mItems;
        private object mDataSource;
        private string mDisplayMember = string.Empty;
        private string mValueMember = string.Empty;
        private int mUpdating;
        private bool mSyncing;

        public CheckedListBoxControl()
        {
            mItems = new CheckedListBoxItemCollection(this);
            mList = new CheckedListBox();
            mList.Dock = DockStyle.Fill;
            mList.IntegralHeight = false;
            Controls.Add(mList);
            mList.ItemCheck += OnInnerItemCheck;
            mList.SelectedIndexChanged += delegate { SelectedIndexChanged?.Invoke(this, EventArgs.Empty); };
            mList.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
            mList.Click += delegate { OnClick(EventArgs.Empty); };
            // Only these four events are passed on from the inner list, which holds the focus, so
            // key, MouseUp and MouseMove events on the items never reach handlers on this control,
            // whereas the DevExpress control raises them itself.
            mList.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(e); };
            Size = new Size(120, 95);
        }

        /// <summary>Raised after an item's check state changed (Index, State).</summary>
        public event DevExpress.XtraEditors.Controls.ItemCheckEventHandler ItemCheck;
        public event EventHandler SelectedIndexChanged;

        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public CheckedListBoxItemCollection Items { get { return mItems; } }
        public bool CheckOnClick { get { return mList.CheckOnClick; } set { mList.CheckOnClick = value; } }
        public bool MultiColumn { get { return mList.MultiColumn; } set { mList.MultiColumn = value; } }
        /// <summary>
        /// A plain flag that is ignored: items stay in the order they were added, unlike
        /// DevExpress, where SortOrder is a sort direction the items are sorted by.
        /// </summary>
        public bool SortOrder { get; set; }

        /// <summary>The rows listed (each becomes an item whose Value is the row).</summary>
        public object DataSource
        {
            get { return mDataSource; }
            set
            {
                IBindingList old = mDataSource as IBindingList;
                if (old != null) old.ListChanged -= OnDataListChanged;
                mDataSource = value;
                IBindingList list = value as IBindingList;
                if (list != null) list.ListChanged += OnDataListChanged;
                ReloadFromDataSource();
            }
        }

        public string DisplayMember { get { return mDisplayMember; } set { mDisplayMember = value ?? string.Empty; RefreshList(); } }
        public string ValueMember { get { return mValueMember; } set { mValueMember = value ?? string.Empty; } }

        public int SelectedIndex { get { return mList.SelectedIndex; } set { mList.SelectedIndex = value; } }
        public object SelectedItem { get { return GetItem(mList.SelectedIndex); } }
        public object SelectedValue { get { return GetItemValue(mList.SelectedIndex); } }
        public int ItemCount { get { return mItems.Count; } }

        /// <summary>The checked items (the CheckedListBoxItem objects, in list order).</summary>
        public CheckedItemCollection CheckedItems
        {
            get
            {
                List<object> result = new List<object>();
                foreach (CheckedListBoxItem i in mItems) if (i.CheckState == CheckState.Checked) result.Add(i);
                return new CheckedItemCollection(result);
            }
        }

        /// <summary>The indexes of the checked items.</summary>
        public IList<int> CheckedIndices
        {
            get
            {
                List<int> result = new List<int>();
                for (int i = 0; i < mItems.Count; i++) if (mItems[i].CheckState == CheckState.Checked) result.Add(i);
                return result;
            }
        }

        private void OnDataListChanged(object sender, ListChangedEventArgs e)
        {
            ReloadFromDataSource();
        }

        private void ReloadFromDataSource()
        {
            if (mDataSource == null)
            {
                mItems.ReplaceAll(new CheckedListBoxItem[0]);
                RefreshList();
                return;
            }
            RepositoryItemLookUpEdit helper = new RepositoryItemLookUpEdit();
            helper.DataSource = mDataSource;
            Dictionary<object, CheckState> states = new Dictionary<object, CheckState>();
            foreach (CheckedListBoxItem old in mItems) if (old.Value != null && !states.ContainsKey(old.Value)) states[old.Value] = old.CheckState;
            List<CheckedListBoxItem> items = new List<CheckedListBoxItem>();
            foreach (object row in helper.GetList())
            {
                CheckedListBoxItem item = new CheckedListBoxItem(row);
                CheckState st;
                if (row != null && states.TryGetValue(row, out st)) item.CheckState = st;
                items.Add(item);
            }
            mItems.ReplaceAll(items);
            RefreshList();
        }

        internal void OnItemsChanged()
        {
            if (mUpdating == 0) RefreshList();
        }

        public void BeginUpdate() { mUpdating++; mList.BeginUpdate(); }
        public void EndUpdate() { if (mUpdating > 0) mUpdating--; mList.EndUpdate(); if (mUpdating == 0) RefreshList(); }

        /// <summary>The text an item shows.</summary>
        private string GetItemText(int index)
        {
            CheckedListBoxItem item = index >= 0 && index < mItems.Count ? mItems[index] : null;
            if (item == null) return string.Empty;
            if (!string.IsNullOrEmpty(item.Description)) return item.Description;
            object v = RepositoryItemLookUpEditBase.GetMemberValue(item.Value, mDisplayMember);
            return v == null ? string.Empty : v.ToString();
        }

        private void RefreshList()
        {
            mSyncing = true;
            try
            {
                int selected = mList.SelectedIndex;
                mList.BeginUpdate();
                mList.Items.Clear();
                for (int i = 0; i < mItems.Count; i++)
                {
                    mList.Items.Add(GetItemText(i), mItems[i].CheckState);
                }
                mList.EndUpdate();
                if (selected < mList.Items.Count) mList.SelectedIndex = selected;
            }
            finally
            {
                mSyncing = false;
            }
        }

        private void OnInnerItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
        {
            if (mSyncing || e.Index < 0 || e.Index >= mItems.Count) return;
            mItems[e.Index].CheckState = e.NewValue;
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(e.Index, e.NewValue));
        }

        /// <summary>The item's value (the row for a bound list).</summary>
        public object GetItem(int index)
        {
            return index >= 0 && index < mItems.Count ? mItems[index].Value : null;
        }

        /// <summary>The ValueMember value of the item.</summary>
        public object GetItemValue(int index)
        {
            return RepositoryItemLookUpEditBase.GetMemberValue(GetItem(index), mValueMember);
        }

        /// <summary>The index of the item holding the value (or whose ValueMember equals it), -1 when none.</summary>
        public int FindItem(object value)
        {
            for (int i = 0; i < mItems.Count; i++)
            {
                object v = mItems[i].Value;
                if (Equals(v, value) || mItems[i] == value || (mValueMember.Length > 0 && RepositoryItemLookUpEditBase.KeyEquals(RepositoryItemLookUpEditBase.GetMemberValue(v, mValueMember), value)))
                {
                    return i;
                }
            }
            return -1;
        }

        public bool GetItemChecked(int index) { return GetItemCheckState(index) == CheckState.Checked; }
        public CheckState GetItemCheckState(int index) { return index >= 0 && index < mItems.Count ? mItems[index].CheckState : CheckState.Unchecked; }
        public void SetItemChecked(int index, bool value) { SetItemCheckState(index, value ? CheckState.Checked : CheckState.Unchecked); }

        /// <summary>Sets an item's check state and raises ItemCheck.</summary>
        public void SetItemCheckState(int index, CheckState state)
        {
            if (index < 0 || index >= mItems.Count) return;
            if (mItems[index].CheckState == state) return;
            mItems[index].CheckState = state;
            mSyncing = true;
            try { if (index < mList.Items.Count) mList.SetItemCheckState(index, state); }
            finally { mSyncing = false; }
            ItemCheck?.Invoke(this, new DevExpress.XtraEditors.Controls.ItemCheckEventArgs(index, state));
        }


        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }
    }

    /// <summary>The checked items of a checked list box.</summary>
    public class CheckedItemCollection : ReadOnlyCollectionBase
    {
        internal CheckedItemCollection(IEnumerable<object> items) { foreach (object o in items) InnerList.Add(o); }
        public object this[int index] { get { return InnerList[index]; } }
        public bool Contains(object item) { return InnerList.Contains(item); }
        public int IndexOf(object item) { return InnerList.IndexOf(item); }
    }

}
