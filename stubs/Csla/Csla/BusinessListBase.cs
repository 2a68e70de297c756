// Replacement of the CSLA members this module uses: BusinessListBase<T,C> (editable list of child objects).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
using Csla.Core;
using Csla.Validation;

namespace Csla
{
    /// <summary>
    /// An editable list of child business objects: removed children move to DeletedList, dirtiness and
    /// validity come from the children, n-level undo runs over the children, a root list saves through the data portal.
    /// </summary>
    [Serializable]
    public abstract class BusinessListBase<T, C> : BindingList<C>, IEditableCollection, ISavable, ICloneable, ISupportUndo, IChildContainer
        where T : BusinessListBase<T, C>
        where C : IEditableBusinessObject
    {
        private List<C> mDeletedList;
        private int mEditLevel;
        private bool mIsChild;
        private bool mCompletelyRemoving;
        [NonSerialized]
        private IParent mParent;

        [field: NonSerialized]
        public event EventHandler<SavedEventArgs> Saved;

        protected BusinessListBase()
        {
            AllowNew = HasDefaultConstructor();
        }

        #region State

        /// <summary>The children removed from the list, kept until the list is saved.</summary>
        protected List<C> DeletedList
        {
            get
            {
                if (mDeletedList == null)
                {
                    mDeletedList = new List<C>();
                }
                return mDeletedList;
            }
        }

        /// <summary>True when the item is in the deleted list.</summary>
        public bool ContainsDeleted(C item)
        {
            return mDeletedList != null && mDeletedList.Contains(item);
        }

        bool IChildContainer.ContainsChild(object child)
        {
            foreach (C item in Items)
            {
                if (ReferenceEquals(item, child))
                {
                    return true;
                }
            }
            if (mDeletedList != null)
            {
                foreach (C item in mDeletedList)
                {
                    if (ReferenceEquals(item, child))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>True when a child is dirty or a stored child has been removed.</summary>
        [Browsable(false)]
        public virtual bool IsDirty
        {
            get
            {
                if (mDeletedList != null)
                {
                    foreach (C child in mDeletedList)
                    {
                        if (!child.IsNew)
                        {
                            return true;
                        }
                    }
                }
                foreach (C child in this)
                {
                    if (child.IsDirty)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>True when every child is valid.</summary>
        [Browsable(false)]
        public virtual bool IsValid
        {
            get
            {
                foreach (C child in this)
                {
                    if (!child.IsValid)
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        /// <summary>True when the list is dirty and valid.</summary>
        [Browsable(false)]
        public virtual bool IsSavable
        {
            get { return IsDirty && IsValid; }
        }

        /// <summary>True when the list is a child of another object.</summary>
        [Browsable(false)]
        public bool IsChild
        {
            get { return mIsChild; }
        }

        /// <summary>Makes the list a child: it is saved through its parent.</summary>
        protected void MarkAsChild()
        {
            mIsChild = true;
        }

        /// <summary>The parent of a child list.</summary>
        [Browsable(false)]
        public IParent Parent
        {
            get { return mParent; }
        }

        /// <summary>Tells the list who its parent is.</summary>
        protected internal virtual void SetParent(IParent parent)
        {
            mParent = parent;
        }

        void IEditableCollection.SetParent(IParent parent)
        {
            SetParent(parent);
        }

        /// <summary>The number of snapshots held.</summary>
        [Browsable(false)]
        public int EditLevel
        {
            get { return mEditLevel; }
        }

        /// <summary>The broken rules of every child.</summary>
        public virtual BrokenRulesCollection GetBrokenRules()
        {
            BrokenRulesCollection result = new BrokenRulesCollection();
            foreach (C child in this)
            {
                Core.BusinessBase businessObject = child as Core.BusinessBase;
                if (businessObject != null)
                {
                    result.AddRange(businessObject.BrokenRulesCollection);
                }
            }
            return result;
        }

        #endregion

        #region Adding and removing children

        protected override void InsertItem(int index, C item)
        {
            item.SetParent(this);
            item.EditLevelAdded = mEditLevel;
            if (item.EditLevel < mEditLevel)
            {
                item.CopyState(mEditLevel);
            }
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            C child = this[index];
            base.RemoveItem(index);
            if (!mCompletelyRemoving)
            {
                DeleteChild(child);
            }
        }

        protected override void SetItem(int index, C item)
        {
            C old = this[index];
            item.SetParent(this);
            item.EditLevelAdded = mEditLevel;
            if (item.EditLevel < mEditLevel)
            {
                item.CopyState(mEditLevel);
            }
            base.SetItem(index, item);
            if (!ReferenceEquals(old, item))
            {
                DeleteChild(old);
            }
        }

        protected override void ClearItems()
        {
            while (Count > 0)
            {
                RemoveItem(Count - 1);
            }
        }

        private void DeleteChild(C child)
        {
            if (child == null)
            {
                return;
            }
            child.DeleteChild();
            if (!DeletedList.Contains(child))
            {
                DeletedList.Add(child);
            }
        }

        /// <summary>Removes a child from the list (it moves to the deleted list).</summary>
        void IParent.RemoveChild(IEditableBusinessObject child)
        {
            if (child is C)
            {
                Remove((C)child);
            }
        }

        IParent IParent.Parent
        {
            get { return mParent; }
        }

        /// <summary>Creates a new child through its non-public parameterless constructor when there is no override.</summary>
        protected override object AddNewCore()
        {
            ConstructorInfo constructor = typeof(C).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            if (constructor == null)
            {
                return base.AddNewCore();
            }
            C item = (C)constructor.Invoke(null);
            Add(item);
            return item;
        }

        private static bool HasDefaultConstructor()
        {
            return typeof(C).GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null;
        }

        #endregion

        #region Undo

        /// <summary>Takes a snapshot of every child; CancelEdit goes back to it.</summary>
        public void BeginEdit()
        {
            CopyState(mEditLevel + 1);
        }

        /// <summary>Restores every child, brings back removed children and drops the ones added since BeginEdit.</summary>
        public void CancelEdit()
        {
            UndoChanges(mEditLevel - 1);
        }

        /// <summary>Keeps the changes made since BeginEdit.</summary>
        public void ApplyEdit()
        {
            AcceptChanges(mEditLevel - 1);
        }

        int IUndoableObject.EditLevel
        {
            get { return mEditLevel; }
        }

        void IUndoableObject.CopyState(int parentEditLevel)
        {
            CopyState(parentEditLevel);
        }

        void IUndoableObject.UndoChanges(int parentEditLevel)
        {
            UndoChanges(parentEditLevel);
        }

        void IUndoableObject.AcceptChanges(int parentEditLevel)
        {
            AcceptChanges(parentEditLevel);
        }

        private void CopyState(int parentEditLevel)
        {
            while (mEditLevel < parentEditLevel)
            {
                mEditLevel++;
                foreach (C child in this)
                {
                    child.CopyState(mEditLevel);
                }
                foreach (C child in DeletedList)
                {
                    child.CopyState(mEditLevel);
                }
            }
        }

        private void UndoChanges(int parentEditLevel)
        {
            if (parentEditLevel < 0)
            {
                parentEditLevel = 0;
            }
            if (mEditLevel <= parentEditLevel)
            {
                return;
            }
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            try
            {
                while (mEditLevel > parentEditLevel)
                {
                    mEditLevel--;
                    for (int index = Count - 1; index >= 0; index--)
                    {
                        C child = this[index];
                        child.UndoChanges(mEditLevel);
                        if (child.EditLevelAdded > mEditLevel)
                        {
                            mCompletelyRemoving = true;
                            try
                            {
                                RemoveAt(index);
                            }
                            finally
                            {
                                mCompletelyRemoving = false;
                            }
                        }
                    }
                    for (int index = DeletedList.Count - 1; index >= 0; index--)
                    {
                        C child = DeletedList[index];
                        child.UndoChanges(mEditLevel);
                        if (child.EditLevelAdded > mEditLevel)
                        {
                            DeletedList.RemoveAt(index);
                        }
                        else if (!child.IsDeleted)
                        {
                            DeletedList.RemoveAt(index);
                            int level = child.EditLevelAdded;
                            base.InsertItem(Count, child);
                            child.EditLevelAdded = level;
                        }
                    }
                }
            }
            finally
            {
                RaiseListChangedEvents = raise;
            }
            ResetBindings();
        }

        private void AcceptChanges(int parentEditLevel)
        {
            if (parentEditLevel < 0)
            {
                parentEditLevel = 0;
            }
            while (mEditLevel > parentEditLevel)
            {
                mEditLevel--;
                foreach (C child in this)
                {
                    child.AcceptChanges(mEditLevel);
                    if (child.EditLevelAdded > mEditLevel)
                    {
                        child.EditLevelAdded = mEditLevel;
                    }
                }
                for (int index = DeletedList.Count - 1; index >= 0; index--)
                {
                    C child = DeletedList[index];
                    child.AcceptChanges(mEditLevel);
                    if (child.EditLevelAdded > mEditLevel)
                    {
                        child.EditLevelAdded = mEditLevel;
                    }
                }
            }
        }

        #endregion

        #region Save and clone

        /// <summary>Saves a root list through the data portal (its DataPortal_Update) and returns it.</summary>
        public virtual T Save()
        {
            if (mIsChild)
            {
                throw new NotSupportedException("A child list is saved through its parent.");
            }
            if (!IsValid)
            {
                throw new ValidationException("Object is not valid and can not be saved: " + GetBrokenRules().ToString());
            }
            T result = IsDirty ? (T)DataPortal.Update(this) : (T)this;
            OnSaved(result);
            return result;
        }

        object ISavable.Save()
        {
            return Save();
        }

        /// <summary>Raises Saved.</summary>
        protected virtual void OnSaved(T newObject)
        {
            EventHandler<SavedEventArgs> handler = Saved;
            if (handler != null)
            {
                handler(this, new SavedEventArgs(newObject));
            }
        }

        /// <summary>Saves the children the way the data portal saves objects: deleted ones deleted, new ones inserted, changed ones updated; the list is then clean.</summary>
        protected void UpdateChildren(params object[] parameters)
        {
            foreach (C child in DeletedList)
            {
                DataPortal.UpdateChild(child, parameters);
            }
            DeletedList.Clear();
            foreach (C child in this)
            {
                if (child.IsDirty)
                {
                    DataPortal.UpdateChild(child, parameters);
                }
            }
        }

        /// <summary>A deep copy of the list and its children.</summary>
        public virtual T Clone()
        {
            return (T)GetClone();
        }

        /// <summary>A deep copy of the list and its children.</summary>
        protected virtual object GetClone()
        {
            return ObjectCloner.Clone(this);
        }

        object ICloneable.Clone()
        {
            return GetClone();
        }

        [OnDeserialized]
        private void OnDeserializedHandler(StreamingContext context)
        {
            foreach (C child in this)
            {
                child.SetParent(this);
            }
            if (mDeletedList != null)
            {
                foreach (C child in mDeletedList)
                {
                    child.SetParent(this);
                }
            }
        }

        #endregion

        #region Data portal methods

        /// <summary>Fills a new list; by default nothing to do.</summary>
        protected virtual void DataPortal_Create(object criteria)
        {
        }

        /// <summary>Loads the list from the store; override it.</summary>
        protected virtual void DataPortal_Fetch(object criteria)
        {
            throw new NotSupportedException(GetType().Name + " does not support fetching.");
        }

        /// <summary>Saves the list's changes; override it.</summary>
        protected virtual void DataPortal_Update()
        {
            throw new NotSupportedException(GetType().Name + " does not support updating.");
        }

        /// <summary>Deletes the data the criteria name; override it.</summary>
        protected virtual void DataPortal_Delete(object criteria)
        {
            throw new NotSupportedException(GetType().Name + " does not support deleting.");
        }

        /// <summary>Called before each data portal method.</summary>
        protected virtual void DataPortal_OnDataPortalInvoke(DataPortalEventArgs e)
        {
        }

        /// <summary>Called after each data portal method.</summary>
        protected virtual void DataPortal_OnDataPortalInvokeComplete(DataPortalEventArgs e)
        {
        }

        /// <summary>Called when a data portal method throws.</summary>
        protected virtual void DataPortal_OnDataPortalException(DataPortalEventArgs e, Exception ex)
        {
        }

        #endregion
    }
}
