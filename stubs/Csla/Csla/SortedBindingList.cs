// Replacement of the CSLA members this module uses: SortedBindingList<T> (a sorted view over a list).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Csla.Core;

namespace Csla
{
    /// <summary>A sorted view over a source list: the items stay in the source, the view shows them in the order of a property.</summary>
    public class SortedBindingList<T> : ListViewBase<T>
    {
        private PropertyDescriptor mSortProperty;
        private ListSortDirection mSortDirection = ListSortDirection.Ascending;
        private bool mIsSorted;

        public SortedBindingList(IList<T> list)
            : base(list)
        {
            Rebuild();
        }

        /// <summary>Sorts the view by the named property (an empty name sorts by the items themselves).</summary>
        public void ApplySort(string propertyName, ListSortDirection direction)
        {
            ApplySort(FindProperty(propertyName), direction);
        }

        /// <summary>Sorts the view by the property (null sorts by the items themselves).</summary>
        private void ApplySort(PropertyDescriptor property, ListSortDirection direction)
        {
            mSortProperty = property;
            mSortDirection = direction;
            mIsSorted = true;
            Refresh();
        }

        protected override bool SupportsSortingCore
        {
            get { return true; }
        }

        protected override void ApplySortCore(PropertyDescriptor property, ListSortDirection direction)
        {
            ApplySort(property, direction);
        }

        protected override void RemoveSortCore()
        {
            mIsSorted = false;
            mSortProperty = null;
            Refresh();
        }

        protected override bool IsSortedCore
        {
            get { return mIsSorted; }
        }

        protected override PropertyDescriptor SortPropertyCore
        {
            get { return mSortProperty; }
        }

        protected override ListSortDirection SortDirectionCore
        {
            get { return mSortDirection; }
        }

        protected override void BuildIndex()
        {
            Index.Clear();
            IList<T> source = SourceList;
            List<KeyValuePair<object, int>> keys = new List<KeyValuePair<object, int>>();
            for (int i = 0; i < source.Count; i++)
            {
                object item = source[i];
                keys.Add(new KeyValuePair<object, int>(mSortProperty == null || item == null ? item : mSortProperty.GetValue(item), i));
            }
            if (mIsSorted)
            {
                int sign = mSortDirection == ListSortDirection.Ascending ? 1 : -1;
                keys.Sort((a, b) =>
                {
                    int result = CompareValues(a.Key, b.Key) * sign;
                    return result != 0 ? result : a.Value.CompareTo(b.Value);
                });
            }
            foreach (KeyValuePair<object, int> key in keys)
            {
                Index.Add(key.Value);
            }
        }

        protected override bool ItemChangeMovesItems(ListChangedEventArgs e)
        {
            return mIsSorted && (e.PropertyDescriptor == null || mSortProperty == null || e.PropertyDescriptor.Name == mSortProperty.Name);
        }

        /// <summary>Compares two sort keys: nulls first, strings without case, comparables by value, else by text.</summary>
        private static int CompareValues(object a, object b)
        {
            if (a == null)
            {
                return b == null ? 0 : -1;
            }
            if (b == null)
            {
                return 1;
            }
            if (a is string && b is string)
            {
                return string.Compare((string)a, (string)b, StringComparison.CurrentCultureIgnoreCase);
            }
            IComparable comparable = a as IComparable;
            if (comparable != null && a.GetType() == b.GetType())
            {
                return comparable.CompareTo(b);
            }
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCultureIgnoreCase);
        }
    }
}
