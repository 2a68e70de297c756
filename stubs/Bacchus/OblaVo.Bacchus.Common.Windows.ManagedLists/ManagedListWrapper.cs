// Stand-in for the host application's framework: what the managed-list window shows (extra root entries, then the list's items).
using System;
using System.Collections;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.Common.Windows.ManagedLists
{
    /// <summary>
    /// A read-only view over a managed list with extra entries first (such as the "All" root the
    /// top-level items hang under); the extra entries are never saved.
    /// </summary>
    public class ManagedListWrapper : IList
    {
        private readonly IBacchusManagedListBase mList;
        private readonly ArrayList mExtraItems;

        public ManagedListWrapper(IBacchusManagedListBase list, ArrayList extraItems)
        {
            mList = list;
            mExtraItems = extraItems ?? new ArrayList();
        }

        /// <summary>The managed list shown.</summary>
        public IBacchusManagedListBase List
        {
            get { return mList; }
        }

        /// <summary>The entries shown before the list's items.</summary>
        public ArrayList ExtraItems
        {
            get { return mExtraItems; }
        }

        /// <summary>Whether the entry is one of the extra (unsaved) entries.</summary>
        public bool IsExtraItem(object item)
        {
            return mExtraItems.Contains(item);
        }

        public int Count
        {
            get { return mExtraItems.Count + (mList != null ? mList.Count : 0); }
        }

        public object this[int index]
        {
            get { return index < mExtraItems.Count ? mExtraItems[index] : mList[index - mExtraItems.Count]; }
            set { throw new NotSupportedException("The managed list view is read-only."); }
        }

        public bool IsReadOnly
        {
            get { return true; }
        }

        public bool IsFixedSize
        {
            get { return true; }
        }

        public object SyncRoot
        {
            get { return this; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public bool Contains(object value)
        {
            return IndexOf(value) >= 0;
        }

        public int IndexOf(object value)
        {
            int index = mExtraItems.IndexOf(value);
            if (index >= 0)
            {
                return index;
            }
            index = mList != null ? mList.IndexOf(value) : -1;
            return index >= 0 ? index + mExtraItems.Count : -1;
        }

        public void CopyTo(Array array, int index)
        {
            foreach (object item in this)
            {
                array.SetValue(item, index++);
            }
        }

        public IEnumerator GetEnumerator()
        {
            foreach (object item in mExtraItems)
            {
                yield return item;
            }
            if (mList != null)
            {
                foreach (object item in mList)
                {
                    yield return item;
                }
            }
        }

        int IList.Add(object value)
        {
            throw new NotSupportedException("The managed list view is read-only.");
        }

        void IList.Clear()
        {
            throw new NotSupportedException("The managed list view is read-only.");
        }

        void IList.Insert(int index, object value)
        {
            throw new NotSupportedException("The managed list view is read-only.");
        }

        void IList.Remove(object value)
        {
            throw new NotSupportedException("The managed list view is read-only.");
        }

        void IList.RemoveAt(int index)
        {
            throw new NotSupportedException("The managed list view is read-only.");
        }
    }
}
