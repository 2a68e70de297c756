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
    public abstract class BusinessListBase<T, C> : BindingList<C>, IEditableCollection, ISavable, ICloneable, IChildContainer
        where T : BusinessListBase<T, C>
        where C : IEditableBusinessObject
    {
        private List<C> mDeletedList;
        private int mEditLevel;
        private bool mIsChild;
        private bool mCompletelyRemoving;
        [NonSerialized]
        private IParent mParent;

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

        /// <summary>Tells the list who its parent is.</summary>
        void IEditableCollection.SetParent(IParent parent)
        {
            mParent = parent;
        }

        /// <summary>The broken rules of every child.</summary>
        private BrokenRulesCollection GetBrokenRules()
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
            SetChildState(item);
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
            SetChildState(item);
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

        /// <summary>A child added now: this list is its parent and it was added at the current edit level.</summary>
        private void SetChildState(C item)
        {
            SetParentOf(item);
            SetLevelAdded(item, mEditLevel);
        }

        private void SetParentOf(C item)
        {
            IEditableChild state = item as IEditableChild;
            if (state != null)
            {
                state.SetParent(this);
            }
        }

        private static int LevelAdded(C item)
        {
            IEditableChild state = item as IEditableChild;
            return state == null ? 0 : state.EditLevelAdded;
        }

        private static void SetLevelAdded(C item, int level)
        {
            IEditableChild state = item as IEditableChild;
            if (state != null)
            {
                state.EditLevelAdded = level;
            }
        }

        private void DeleteChild(C child)
        {
            if (child == null)
            {
                return;
            }
            IEditableChild state = child as IEditableChild;
            if (state != null)
            {
                state.DeleteChild();
            }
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

        /// <summary>Creates a new child through its non-public parameterless constructor when there is no override.</summary>
        protected override object AddNewCore()
        {
            // A handler of AddingNew may supply the new child.
            AddingNewEventArgs args = new AddingNewEventArgs();
            OnAddingNew(args);
            if (args.NewObject is C)
            {
                Add((C)args.NewObject);
                return args.NewObject;
            }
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
                        if (LevelAdded(child) > mEditLevel)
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
                        if (LevelAdded(child) > mEditLevel)
                        {
                            DeletedList.RemoveAt(index);
                        }
                        else if (!child.IsDeleted)
                        {
                            DeletedList.RemoveAt(index);
                            int level = LevelAdded(child);
                            base.InsertItem(Count, child);
                            SetLevelAdded(child, level);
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
                    if (LevelAdded(child) > mEditLevel)
                    {
                        SetLevelAdded(child, mEditLevel);
                    }
                }
                for (int index = DeletedList.Count - 1; index >= 0; index--)
                {
                    C child = DeletedList[index];
                    child.AcceptChanges(mEditLevel);
                    if (LevelAdded(child) > mEditLevel)
                    {
                        SetLevelAdded(child, mEditLevel);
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
            // Unlike CSLA's BusinessListBase.Save, which also throws a ValidationException while
            // the list is still being edited (its edit level is above zero), this stub never
            // checks the edit level, so a list with an open BeginEdit still goes on to the
            // validity check and the data portal.
            if (!IsValid)
            {
                throw new ValidationException("Object is not valid and can not be saved: " + GetBrokenRules().ToString());
            }
            return IsDirty ? (T)DataPortal.Update(this) : (T)this;
        }

        object ISavable.Save()
        {
            return Save();
        }

        /// <summary>A deep copy of the list and its children.</summary>
        public virtual T Clone()
        {
            return (T)GetClone();
        }

        /// <summary>A deep copy of the list and its children.</summary>
        private object GetClone()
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
                SetParentOf(child);
            }
            if (mDeletedList != null)
            {
                foreach (C child in mDeletedList)
                {
                    SetParentOf(child);
                }
            }
        }

        #endregion

        #region Data portal methods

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

        #endregion
    }
}
