// Stand-in for the application's business objects: bases of the editable and read-only lists.
using System;
using System.Collections;
using System.Collections.Generic;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>What the store needs of a child list.</summary>
    public interface IStoreList
    {
        void SetOwner(object owner);
        void AcceptSaved();
    }

    /// <summary>An editable list of child objects (or a root list of objects).</summary>
    [Serializable]
    public abstract class BacchusBusinessListBase<T, C> : Csla.BusinessListBase<T, C>, IBacchusBusinessListBase, IStoreList
        where T : BacchusBusinessListBase<T, C>
        where C : Csla.Core.IEditableBusinessObject
    {
        private object mOwner;

        protected BacchusBusinessListBase()
        {
        }

        /// <summary>The object that owns the list.</summary>
        public IBacchusGenericBusinessBase Parent
        {
            get { return mOwner as IBacchusGenericBusinessBase; }
        }

        void IStoreList.SetOwner(object owner)
        {
            mOwner = owner;
            foreach (C child in this)
            {
                SetChildParent(child);
            }
        }

        /// <summary>Makes the list a child of an object.</summary>
        protected internal void SetOwner(object owner)
        {
            ((IStoreList)this).SetOwner(owner);
        }

        void IStoreList.AcceptSaved()
        {
            DeletedList.Clear();
            foreach (C child in this)
            {
                IStoreItem item = child as IStoreItem;
                if (item != null)
                {
                    item.AcceptSaved();
                }
            }
        }

        private void SetChildParent(C child)
        {
            IStoreItem item = child as IStoreItem;
            if (item != null)
            {
                item.StoreParent = this;
            }
        }

        protected override void InsertItem(int index, C item)
        {
            SetChildParent(item);
            base.InsertItem(index, item);
        }

        protected override void SetItem(int index, C item)
        {
            SetChildParent(item);
            base.SetItem(index, item);
        }

        protected override void OnListChanged(System.ComponentModel.ListChangedEventArgs e)
        {
            base.OnListChanged(e);
            IChildOwner owner = mOwner as IChildOwner;
            if (owner != null)
            {
                owner.ChildChanged();
            }
        }

        /// <summary>The item with the ID, or null.</summary>
        protected C FindByID(int id)
        {
            foreach (C item in this)
            {
                IStoreItem storeItem = item as IStoreItem;
                if (storeItem != null && storeItem.StoreID == id)
                {
                    return item;
                }
            }
            return default(C);
        }

        /// <summary>Adds an item loaded from the store without marking anything dirty.</summary>
        protected void Load(IEnumerable<C> items)
        {
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            foreach (C item in items)
            {
                Add(item);
            }
            RaiseListChangedEvents = raise;
            ResetBindings();
        }

        /// <summary>Puts a fresh copy in place of the item at the index (or at the top when index is -1), without deleting anything.</summary>
        protected void ReplaceItemNoDelete(int index, C item)
        {
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            if (index >= 0)
            {
                Items.RemoveAt(index);
            }
            Insert(Math.Max(index, 0), item);
            RaiseListChangedEvents = raise;
            if (index >= 0)
            {
                ResetItem(index);
            }
            else
            {
                OnListChanged(new System.ComponentModel.ListChangedEventArgs(System.ComponentModel.ListChangedType.ItemAdded, 0));
            }
        }

        /// <summary>Removes a child without deleting it (it moves elsewhere).</summary>
        public void RemoveItemNoDelete(C item)
        {
            int index = IndexOf(item);
            if (index < 0)
            {
                return;
            }
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            Items.RemoveAt(index);
            RaiseListChangedEvents = raise;
            ResetBindings();
        }
    }

    /// <summary>A read-only list filled from the store.</summary>
    [Serializable]
    public abstract class BacchusReadOnlyListBase<T, C> : Csla.ReadOnlyListBase<T, C>, IBacchusReadOnlyListBase, OblaVo.Bacchus.Core.Components.Interfaces.ICachableLookupList,
        OblaVo.Bacchus.Core.Components.IRefillableLookupList
        where T : BacchusReadOnlyListBase<T, C>
    {
        void OblaVo.Bacchus.Core.Components.IRefillableLookupList.Refill(System.Collections.IList items)
        {
            Fill(System.Linq.Enumerable.Cast<C>(items));
        }

        /// <summary>Replaces the content.</summary>
        protected void Fill(IEnumerable<C> items)
        {
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            IsReadOnly = false;
            Clear();
            foreach (C item in items)
            {
                Add(item);
            }
            IsReadOnly = true;
            RaiseListChangedEvents = raise;
            ResetBindings();
        }

        /// <summary>Items that meet a condition (all when null).</summary>
        protected static IEnumerable<X> Where<X>(IEnumerable<X> items, Condition condition)
        {
            foreach (X item in items)
            {
                if (condition == null || condition.Evaluate(item))
                {
                    yield return item;
                }
            }
        }
    }
}
