// Replacement of the CSLA members this module uses: the view over a source list shared by SortedBindingList and FilteredBindingList.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Csla.Core
{
    /// <summary>
    /// A view over a source list through an index of source positions (sorted or filtered); changes to
    /// the source (when it is an IBindingList) rebuild the index; edits go to the source.
    /// </summary>
    public abstract class ListViewBase<T> : IList<T>, IBindingList, ICancelAddNew, IRaiseItemChangedEvents
    {
        private readonly IList<T> mSource;
        private readonly IBindingList mBindingSource;
        private readonly List<int> mIndex = new List<int>();
        private int mBuiltCount = -1;

        public event ListChangedEventHandler ListChanged;

        protected ListViewBase(IList<T> list)
        {
            if (list == null)
            {
                throw new ArgumentNullException("list");
            }
            mSource = list;
            mBindingSource = list as IBindingList;
            if (mBindingSource != null)
            {
                mBindingSource.ListChanged += SourceChanged;
            }
        }

        /// <summary>The list the view is over.</summary>
        public IList<T> SourceList
        {
            get { return mSource; }
        }

        /// <summary>The source positions shown, in view order.</summary>
        protected List<int> Index
        {
            get { return mIndex; }
        }

        /// <summary>Fills Index from the source.</summary>
        protected abstract void BuildIndex();

        /// <summary>The property of T (or of the first item) with the name; null for an empty name.</summary>
        protected PropertyDescriptor FindProperty(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                return null;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(typeof(T)).Find(propertyName, false);
            if (property == null && mSource.Count > 0 && mSource[0] != null)
            {
                property = TypeDescriptor.GetProperties(mSource[0]).Find(propertyName, false);
            }
            if (property == null)
            {
                throw new ArgumentException("No property " + propertyName + " on " + typeof(T).Name + ".", "propertyName");
            }
            return property;
        }

        /// <summary>Rebuilds the index and tells the listeners the view was reset.</summary>
        protected void Refresh()
        {
            Rebuild();
            OnListChanged(new ListChangedEventArgs(ListChangedType.Reset, -1));
        }

        /// <summary>A change in the source: an item change is passed on, anything else rebuilds the view.</summary>
        protected virtual void SourceChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0 && !ItemChangeMovesItems(e))
            {
                int position = mIndex.IndexOf(e.NewIndex);
                if (position >= 0)
                {
                    OnListChanged(new ListChangedEventArgs(ListChangedType.ItemChanged, position, e.PropertyDescriptor));
                }
                return;
            }
            Refresh();
        }

        /// <summary>True when a change of an item's property may change its place in the view.</summary>
        protected abstract bool ItemChangeMovesItems(ListChangedEventArgs e);

        protected virtual void OnListChanged(ListChangedEventArgs e)
        {
            ListChangedEventHandler handler = ListChanged;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private void SyncIndex()
        {
            if (mSource.Count != mBuiltCount)
            {
                Rebuild();
            }
        }

        /// <summary>Builds the index and notes the source size it was built for.</summary>
        protected void Rebuild()
        {
            BuildIndex();
            mBuiltCount = mSource.Count;
        }

        #region IList<T>

        public T this[int index]
        {
            get
            {
                SyncIndex();
                return mSource[mIndex[index]];
            }
            set
            {
                SyncIndex();
                mSource[mIndex[index]] = value;
                if (mBindingSource == null)
                {
                    Rebuild();
                }
            }
        }

        public int Count
        {
            get
            {
                SyncIndex();
                return mIndex.Count;
            }
        }

        public bool IsReadOnly
        {
            get { return mSource.IsReadOnly; }
        }

        public int IndexOf(T item)
        {
            SyncIndex();
            int sourceIndex = mSource.IndexOf(item);
            return sourceIndex < 0 ? -1 : mIndex.IndexOf(sourceIndex);
        }

        /// <summary>
        /// The index argument is ignored here: the item is appended to the end of the source, and
        /// the view then places it by its own order, unlike IList&lt;T&gt;.Insert, which puts the
        /// item at the given position.
        /// </summary>
        public void Insert(int index, T item)
        {
            mSource.Add(item);
            if (mBindingSource == null)
            {
                Rebuild();
            }
        }

        public void RemoveAt(int index)
        {
            SyncIndex();
            mSource.RemoveAt(mIndex[index]);
            if (mBindingSource == null)
            {
                Rebuild();
            }
        }

        public void Add(T item)
        {
            mSource.Add(item);
            if (mBindingSource == null)
            {
                Rebuild();
            }
        }

        public void Clear()
        {
            mSource.Clear();
            if (mBindingSource == null)
            {
                Rebuild();
            }
        }

        public bool Contains(T item)
        {
            return mSource.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            for (int i = 0; i < Count; i++)
            {
                array[arrayIndex + i] = this[i];
            }
        }

        public bool Remove(T item)
        {
            bool removed = mSource.Remove(item);
            if (removed && mBindingSource == null)
            {
                Rebuild();
            }
            return removed;
        }

        public IEnumerator<T> GetEnumerator()
        {
            SyncIndex();
            for (int i = 0; i < mIndex.Count; i++)
            {
                yield return mSource[mIndex[i]];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        #region IList and IBindingList

        object IList.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (T)value; }
        }

        bool IList.IsFixedSize
        {
            get { return false; }
        }

        int IList.Add(object value)
        {
            Add((T)value);
            return IndexOf((T)value);
        }

        bool IList.Contains(object value)
        {
            return value is T && Contains((T)value);
        }

        int IList.IndexOf(object value)
        {
            return value is T ? IndexOf((T)value) : -1;
        }

        void IList.Insert(int index, object value)
        {
            Insert(index, (T)value);
        }

        void IList.Remove(object value)
        {
            if (value is T)
            {
                Remove((T)value);
            }
        }

        void ICollection.CopyTo(Array array, int index)
        {
            for (int i = 0; i < Count; i++)
            {
                array.SetValue(this[i], index + i);
            }
        }

        bool ICollection.IsSynchronized
        {
            get { return false; }
        }

        object ICollection.SyncRoot
        {
            get { return this; }
        }

        /// <summary>Adds a new item to the source (through its AddNew) and returns it.</summary>
        public object AddNew()
        {
            if (mBindingSource == null)
            {
                throw new NotSupportedException("The source list cannot create items.");
            }
            object item = mBindingSource.AddNew();
            return item;
        }

        public bool AllowNew
        {
            get { return mBindingSource != null && mBindingSource.AllowNew; }
        }

        public bool AllowEdit
        {
            get { return mBindingSource == null ? !mSource.IsReadOnly : mBindingSource.AllowEdit; }
        }

        public bool AllowRemove
        {
            get { return mBindingSource == null ? !mSource.IsReadOnly : mBindingSource.AllowRemove; }
        }

        bool IBindingList.SupportsChangeNotification
        {
            get { return true; }
        }

        bool IBindingList.SupportsSearching
        {
            get { return true; }
        }

        bool IBindingList.SupportsSorting
        {
            get { return SupportsSortingCore; }
        }

        /// <summary>Whether the view can be sorted; by default when the source can.</summary>
        protected virtual bool SupportsSortingCore
        {
            get { return mBindingSource != null && mBindingSource.SupportsSorting; }
        }

        void IBindingList.ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            ApplySortCore(property, direction);
        }

        void IBindingList.RemoveSort()
        {
            RemoveSortCore();
        }

        bool IBindingList.IsSorted
        {
            get { return IsSortedCore; }
        }

        PropertyDescriptor IBindingList.SortProperty
        {
            get { return SortPropertyCore; }
        }

        ListSortDirection IBindingList.SortDirection
        {
            get { return SortDirectionCore; }
        }

        /// <summary>Sorts the view; by default sorts the source.</summary>
        protected virtual void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            if (!SupportsSortingCore)
            {
                throw new NotSupportedException("The source list cannot be sorted.");
            }
            mBindingSource.ApplySort(property, direction);
        }

        /// <summary>Removes the sort; by default the source's.</summary>
        protected virtual void RemoveSortCore()
        {
            if (SupportsSortingCore)
            {
                mBindingSource.RemoveSort();
            }
        }

        /// <summary>Whether the view is sorted; by default whether the source is.</summary>
        protected virtual bool IsSortedCore
        {
            get { return SupportsSortingCore && mBindingSource.IsSorted; }
        }

        /// <summary>The sort property; by default the source's.</summary>
        protected virtual PropertyDescriptor SortPropertyCore
        {
            get { return SupportsSortingCore ? mBindingSource.SortProperty : null; }
        }

        /// <summary>The sort direction; by default the source's.</summary>
        protected virtual ListSortDirection SortDirectionCore
        {
            get { return SupportsSortingCore ? mBindingSource.SortDirection : ListSortDirection.Ascending; }
        }

        void IBindingList.AddIndex(PropertyDescriptor property)
        {
        }

        void IBindingList.RemoveIndex(PropertyDescriptor property)
        {
        }

        /// <summary>The view index of the first item whose property equals the key.</summary>
        public int Find(PropertyDescriptor property, object key)
        {
            for (int i = 0; i < Count; i++)
            {
                if (Equals(property.GetValue(this[i]), key))
                {
                    return i;
                }
            }
            return -1;
        }

        void ICancelAddNew.CancelNew(int itemIndex)
        {
            ICancelAddNew cancel = mSource as ICancelAddNew;
            if (cancel != null && itemIndex >= 0 && itemIndex < Count)
            {
                cancel.CancelNew(mIndex[itemIndex]);
            }
        }

        void ICancelAddNew.EndNew(int itemIndex)
        {
            ICancelAddNew cancel = mSource as ICancelAddNew;
            if (cancel != null && itemIndex >= 0 && itemIndex < Count)
            {
                cancel.EndNew(mIndex[itemIndex]);
            }
        }

        bool IRaiseItemChangedEvents.RaisesItemChangedEvents
        {
            get { return true; }
        }

        #endregion
    }
}
