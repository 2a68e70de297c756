namespace OblaVo.Bacchus.Windows.Occurrences.ManagedLists
{
    using System;
    using System.Collections.Generic;
    using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
    using OblaVo.Bacchus.BusinessObjects.Core;
    using OblaVo.Bacchus.BusinessObjects.Occurrences;
    using System.ComponentModel;

    /// <summary>
    /// Class that wraps Managed List Definition into a instance that is displayable
    /// by <see cref="UserDefinedListPickerControl"/>
    /// </summary>
    public class UserDefinedManagedListWrapper : BindingList<UserDefinedListItemWrapper>, IBacchusManagedListBase
    {
        /// <summary>
        /// The source list; this wrapper list mirrors it one wrapper per item in the same order.
        /// </summary>
        ReferenceListItemsList mList;

        ListDefinition mListDef;

        /// <summary>
        /// Ctor
        /// </summary>
        public UserDefinedManagedListWrapper(ReferenceListItemsList referenceList, ListDefinition def)
        {
            // The list definition must be set before the loop below, which reads its display
            // column for every wrapper.
            mListDef = def;
            mList = referenceList;

            foreach (ReferenceListItem refItem in referenceList)
            {
                Add(new UserDefinedListItemWrapper(refItem, mListDef.DisplayColumn));
            }

            // Subscribing after the initial fill keeps items already present from being wrapped a
            // second time.
            mList.ListChanged += new ListChangedEventHandler(mList_ListChanged);
        }

        private void mList_ListChanged(object sender, ListChangedEventArgs e)
        {
            switch (e.ListChangedType)
            {
                // Appended at the end, not at NewIndex, so order matches the source only while
                // items are added at its end.
                case ListChangedType.ItemAdded:
                    Add(new UserDefinedListItemWrapper(mList[e.NewIndex],mListDef.DisplayColumn));
                    break;
                // The deleted item is gone from the source by now, so the wrapper to drop is found
                // by comparing both lists rather than by index.
                case ListChangedType.ItemDeleted:
                    int itemToRemove = GetMissingWrapper();

                    if (itemToRemove > -1)
                    {
                        RemoveAt(itemToRemove);
                    }
                    
                    break;
                // A reset means the source may have been cleared or reloaded, so every wrapper is
                // rebuilt from it before the notification is passed on.
                case ListChangedType.Reset:
                    bool raiseEvents = RaiseListChangedEvents;
                    RaiseListChangedEvents = false;
                    Clear();
                    foreach (ReferenceListItem refItem in mList)
                    {
                        Add(new UserDefinedListItemWrapper(refItem, mListDef.DisplayColumn));
                    }
                    RaiseListChangedEvents = raiseEvents;
                    OnListChanged(e);
                    break;
                // Other changes are passed on unchanged, so their indexes refer to the source list
                // and are valid here only while both stay aligned.
                default:
                    OnListChanged(e);
                    break;
            }
        }

        /// <summary>
        /// Returns the index of the first wrapper whose item is no longer in the source list by
        /// reference, or -1 when all are present.
        /// </summary>
        private int GetMissingWrapper()
        {
            bool located;
            foreach (UserDefinedListItemWrapper wrapper in this)
            {
                located = false;
                foreach (ReferenceListItem refItem in mList)
                {
                    if (wrapper.Item == refItem)
                    {
                        located = true;
                    }
                }

                if (!located)
                {
                    return IndexOf(wrapper);
                }
            }

            return -1;
        }


        #region IBacchusManagedListBase Members

        /// <summary>
        /// Find index of item by ID in this list.
        /// </summary>
        /// <param name="itemID">Item ID</param>
        /// <returns>
        /// Index of item if found or -1 if item not found.
        /// </returns>
        public int IndexOf(int itemID)
        {
            // Searches the source list, so the index matches this list only while both are in
            // step.
            return mList.IndexOf(itemID);
        }

        /// <summary>
        /// Add new item to the list
        /// </summary>
        public IEditableReferenceItem AddNewItem()
        {
            // The item is added to the source list, which raises ItemAdded and so also appends a
            // wrapper to this list; the returned wrapper is a separate instance.
            ReferenceListItem handler = mList.AddNewItem();

            // Every column except "Name" gets an empty additional row so the item has a value slot
            // for each defined column.
            foreach (string col in mListDef.Columns)
            {
                if (col != "Name")
                {
                    handler.AdditionalData.Add(new AdditionalColumnRow() { ColumnName = col, ColumnValue = String.Empty });
                }
            }

            return new UserDefinedListItemWrapper(handler, mListDef.DisplayColumn);
        }

        
        public IEditableReferenceItem AddNewItem(int initialID)
        {
            
            // If the source returns something other than a ReferenceListItem, the cast gives null
            // and the loop below throws.
            ReferenceListItem handler = mList.AddNewItem(initialID) as ReferenceListItem;

            foreach (string col in mListDef.Columns)
            {
                if (col != "Name")
                {
                    handler.AdditionalData.Add(new AdditionalColumnRow() { ColumnName = col, ColumnValue = String.Empty });
                }
            }

            return new UserDefinedListItemWrapper(handler,mListDef.DisplayColumn);
        }

        /// <summary>
        /// Find list item by ID
        /// </summary>
        public IEditableReferenceItem ReferenceItemByID(int id)
        {
            // Returns the source item itself, not its wrapper.
            return mList.ReferenceItemByID(id);
        }

        public IBacchusManagedListBase FetchChildren(int parentID)
        {
            return mList.FetchChildren(parentID);
        }

        /// <summary>
        /// Factory method to create a new reference list item.
        /// </summary>
        /// <param name="listID">ID of the List to create the new reference list item for.</param>
        /// <returns><see cref="ReferenceListItem"/> instance.</returns>
        public ReferenceListItem AddNewReferenceListItem(int listID)
        {
            return mList.AddNewReferenceListItem(listID);
        }

        #endregion
    }
}
