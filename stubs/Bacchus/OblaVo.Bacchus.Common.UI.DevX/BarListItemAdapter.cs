// Stand-in for the host application's framework: fills a bar list item (a menu of names) from a list.
using System;
using System.Collections;
using System.ComponentModel;
using DevExpress.XtraBars;

namespace OblaVo.Bacchus.Common.UI.DevX
{
    /// <summary>
    /// Shows the DisplayMember of each item of DataSource as an entry of a BarListItem, follows the
    /// list's changes, and gives back the ValueMember of a clicked entry (ValueOfIndex). With
    /// HideMenuIfEmpty the menu (and list item) disappear while the list is empty; otherwise an empty
    /// list shows EmptyPlaceHolderText.
    /// </summary>
    public class BarListItemAdapter
    {
        private readonly BarItem mMenuItem;
        private readonly BarListItem mListItem;
        private IList mDataSource;
        private bool mHideMenuIfEmpty;
        private bool mShowNumbers;
        private string mEmptyPlaceHolderText = string.Empty;

        public BarListItemAdapter(BarItem menuItem, BarListItem listItem)
        {
            mMenuItem = menuItem;
            mListItem = listItem;
            DisplayMember = string.Empty;
            ValueMember = string.Empty;
            DescriptionMember = string.Empty;
            Refill();
        }

        public BarListItem ListItem
        {
            get { return mListItem; }
        }

        public string DisplayMember { get; set; }

        public string ValueMember { get; set; }

        public string DescriptionMember { get; set; }

        public bool HideMenuIfEmpty
        {
            get { return mHideMenuIfEmpty; }
            set
            {
                mHideMenuIfEmpty = value;
                Refill();
            }
        }

        public bool ShowNumbers
        {
            get { return mShowNumbers; }
            set
            {
                mShowNumbers = value;
                if (mListItem != null)
                {
                    mListItem.ShowNumbers = value;
                }
            }
        }

        public string EmptyPlaceHolderText
        {
            get { return mEmptyPlaceHolderText; }
            set
            {
                mEmptyPlaceHolderText = value ?? string.Empty;
                Refill();
            }
        }

        /// <summary>The list shown; the entries follow its changes.</summary>
        public IList DataSource
        {
            get { return mDataSource; }
            set
            {
                IBindingList old = mDataSource as IBindingList;
                if (old != null)
                {
                    old.ListChanged -= DataSource_ListChanged;
                }
                mDataSource = value;
                IBindingList current = mDataSource as IBindingList;
                if (current != null)
                {
                    current.ListChanged += DataSource_ListChanged;
                }
                Refill();
            }
        }

        /// <summary>True when the list is missing or empty.</summary>
        public bool DataSourceEmpty
        {
            get { return mDataSource == null || mDataSource.Count == 0; }
        }

        /// <summary>The ValueMember of the item at the index (the item itself when no ValueMember is set).</summary>
        public object ValueOfIndex(int index)
        {
            if (mDataSource == null || index < 0 || index >= mDataSource.Count)
            {
                return null;
            }
            return MemberValue(mDataSource[index], ValueMember);
        }

        /// <summary>The item at the index.</summary>
        public object ItemOfIndex(int index)
        {
            return mDataSource != null && index >= 0 && index < mDataSource.Count ? mDataSource[index] : null;
        }

        /// <summary>Fills the list item again from the list.</summary>
        public void Refill()
        {
            if (mListItem == null)
            {
                return;
            }
            mListItem.Strings.Clear();
            if (!DataSourceEmpty)
            {
                foreach (object item in mDataSource)
                {
                    mListItem.Strings.Add(Convert.ToString(MemberValue(item, DisplayMember)));
                }
            }
            else if (!mHideMenuIfEmpty && mEmptyPlaceHolderText.Length > 0)
            {
                mListItem.Strings.Add(mEmptyPlaceHolderText);
            }
            bool visible = !(mHideMenuIfEmpty && DataSourceEmpty);
            BarItemVisibility visibility = visible ? BarItemVisibility.Always : BarItemVisibility.Never;
            mListItem.Visibility = visibility;
            if (mMenuItem != null)
            {
                mMenuItem.Visibility = visibility;
            }
        }

        private void DataSource_ListChanged(object sender, ListChangedEventArgs e)
        {
            Refill();
        }

        internal static object MemberValue(object item, string member)
        {
            if (item == null || string.IsNullOrEmpty(member))
            {
                return item;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(item).Find(member, true);
            return property != null ? property.GetValue(item) : item;
        }
    }
}
