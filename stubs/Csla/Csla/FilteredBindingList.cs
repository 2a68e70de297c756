// Replacement of the CSLA members this module uses: FilteredBindingList<T> and the FilterProvider delegate.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Csla.Core;

namespace Csla
{
    /// <summary>Decides whether an item (or the value of the filtered property) passes the filter.</summary>
    public delegate bool FilterProvider(object item, object filter);

    /// <summary>
    /// A filtered view over a source list: shows the items for which the FilterProvider (by default: the
    /// text of the value contains the text of the filter) returns true; edits go to the source.
    /// </summary>
    public class FilteredBindingList<T> : ListViewBase<T>
    {
        private FilterProvider mFilterProvider;
        private PropertyDescriptor mFilterProperty;
        private object mFilter;
        private bool mIsFiltered;

        public FilteredBindingList(IList<T> list)
            : this(list, null)
        {
        }

        public FilteredBindingList(IList<T> list, FilterProvider filterProvider)
            : base(list)
        {
            mFilterProvider = filterProvider;
            Rebuild();
        }

        /// <summary>The filter function; null uses the default text filter.</summary>
        public FilterProvider FilterProvider
        {
            get { return mFilterProvider; }
            set { mFilterProvider = value; }
        }

        /// <summary>Filters on the named property's value (an empty name passes the items themselves to the filter).</summary>
        public void ApplyFilter(string propertyName, object filter)
        {
            mFilterProperty = FindProperty(propertyName);
            mFilter = filter;
            mIsFiltered = true;
            Refresh();
        }

        protected override void BuildIndex()
        {
            Index.Clear();
            IList<T> source = SourceList;
            for (int i = 0; i < source.Count; i++)
            {
                if (!mIsFiltered || Passes(source[i]))
                {
                    Index.Add(i);
                }
            }
        }

        private bool Passes(object item)
        {
            object value = mFilterProperty == null || item == null ? item : mFilterProperty.GetValue(item);
            if (mFilterProvider != null)
            {
                return mFilterProvider(value, mFilter);
            }
            if (mFilter == null)
            {
                return true;
            }
            return value != null && value.ToString().IndexOf(mFilter.ToString(), StringComparison.CurrentCultureIgnoreCase) >= 0;
        }

        protected override bool ItemChangeMovesItems(ListChangedEventArgs e)
        {
            return mIsFiltered;
        }
    }
}
