// Replacement of the CSLA members this module uses: FilterableCollectionBase and LongInRangeComparer (CSLA namespace).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;

namespace CSLA
{
    /// <summary>A test an item must pass to stay in a FilterableCollectionBase.</summary>
    public interface IItemComparer
    {
        /// <summary>True when the item passes.</summary>
        bool Matches(object item);
    }

    /// <summary>Passes the items whose whole-number property lies between a minimum and a maximum (both included).</summary>
    [Serializable]
    public class LongInRangeComparer : IItemComparer
    {
        private readonly string mPropertyName;
        private readonly long mMinimum;
        private readonly long mMaximum;

        public LongInRangeComparer(string propertyName, long minimum, long maximum)
        {
            mPropertyName = propertyName;
            mMinimum = minimum;
            mMaximum = maximum;
        }

        public bool Matches(object item)
        {
            if (item == null)
            {
                return false;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(mPropertyName, true);
            if (property == null)
            {
                return false;
            }
            object value = property.GetValue(item);
            if (value == null)
            {
                return false;
            }
            long number;
            try
            {
                number = Convert.ToInt64(value, CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
            return number >= mMinimum && number <= mMaximum;
        }
    }

    /// <summary>
    /// The items of a source list that pass every comparer in Filters, refreshed by ApplyFilter;
    /// binds with the item properties of the source.
    /// </summary>
    public class FilterableCollectionBase : BindingList<object>, ITypedList
    {
        private readonly IBindingList mSource;
        private readonly List<IItemComparer> mFilters = new List<IItemComparer>();

        public FilterableCollectionBase(IList source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            mSource = source as IBindingList ?? new BindingList<object>(new List<object>(Cast(source)));
            AllowNew = false;
            AllowEdit = true;
            AllowRemove = false;
            ApplyFilter();
        }

        private static IEnumerable<object> Cast(IList source)
        {
            foreach (object item in source)
            {
                yield return item;
            }
        }

        /// <summary>The list filtered.</summary>
        public IBindingList Source
        {
            get { return mSource; }
        }

        /// <summary>The tests every shown item passes.</summary>
        public List<IItemComparer> Filters
        {
            get { return mFilters; }
        }

        /// <summary>Fills the collection again with the source items that pass every filter.</summary>
        public void ApplyFilter()
        {
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                Items.Clear();
                foreach (object item in mSource)
                {
                    bool passes = true;
                    foreach (IItemComparer filter in mFilters)
                    {
                        if (!filter.Matches(item))
                        {
                            passes = false;
                            break;
                        }
                    }
                    if (passes)
                    {
                        Items.Add(item);
                    }
                }
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            ResetBindings();
        }

        PropertyDescriptorCollection ITypedList.GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            if (Count > 0 && (listAccessors == null || listAccessors.Length == 0))
            {
                return TypeDescriptor.GetProperties(this[0]);
            }
            return ListBindingHelper.GetListItemProperties(mSource, listAccessors);
        }

        string ITypedList.GetListName(PropertyDescriptor[] listAccessors)
        {
            return GetType().Name;
        }
    }
}
