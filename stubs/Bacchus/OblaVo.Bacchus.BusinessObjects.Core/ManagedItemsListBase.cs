// Stand-in for the application's business objects: editable lists of managed items, saved item by item.
using System;
using System.Collections.Generic;

namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>A root list of managed items: add, find, browse children; Save writes the changed items.</summary>
    [Serializable]
    public abstract class ManagedItemsListBase<T, C> : BacchusBusinessListBase<T, C>, IBacchusManagedListBase, IBacchusRootListBase
        where T : ManagedItemsListBase<T, C>
        where C : ManagedListItemBase<C>
    {
        /// <summary>A new item for the list (not yet added).</summary>
        protected abstract C CreateItem();

        /// <summary>The stored items the list holds under a parent (-1 = top level).</summary>
        protected abstract IEnumerable<C> StoredChildren(int parentID);

        /// <summary>A new list of the same kind.</summary>
        protected abstract T CreateList();

        public int IndexOf(int itemID)
        {
            C item = FindByID(itemID);
            return item == null ? -1 : IndexOf(item);
        }

        /// <summary>Adds a new item.</summary>
        public C AddNewItem()
        {
            C item = CreateItem();
            item.MarkChild();
            Add(item);
            return item;
        }

        IEditableReferenceItem IBacchusManagedListBase.AddNewItem()
        {
            return AddNewItem();
        }

        /// <summary>
        /// A new item of the list's kind starting with the ID (-1 = new), not put in the list: such as the
        /// "All" root the managed-list window shows above the items, which is never saved.
        /// </summary>
        public IEditableReferenceItem AddNewItem(int initialID)
        {
            C item = CreateItem();
            ((IStoreItem)item).StoreID = initialID;
            return item;
        }

        public IEditableReferenceItem ReferenceItemByID(int id)
        {
            return FindByID(id);
        }

        /// <summary>The stored children of the item with the ID.</summary>
        public IBacchusManagedListBase FetchChildren(int parentID)
        {
            T list = CreateList();
            list.Load(new List<C>(StoredChildren(parentID)));
            return list;
        }

        /// <summary>Writes added, changed and removed items to the store.</summary>
        protected override void DataPortal_Update()
        {
            foreach (C item in DeletedList)
            {
                item.WriteAsListItem(true);
                item.PublishChange("Deleted");
            }
            foreach (C item in this)
            {
                if (item.IsDirty)
                {
                    bool inserted = item.IsNew;
                    item.WriteAsListItem(false);
                    item.PublishChange(inserted ? "Added" : "Updated");
                }
            }
            ((IStoreList)this).AcceptSaved();
        }
    }
}
