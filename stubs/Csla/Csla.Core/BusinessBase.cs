// Replacement of the CSLA members this module uses: the non-generic editable business object base (Csla.Core.BusinessBase).
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using Csla.Validation;

namespace Csla.Core
{
    /// <summary>
    /// An editable business object: new/old, dirty, deleted and child state, validation rules,
    /// n-level undo, property change notification and the data portal methods it may override.
    /// </summary>
    [Serializable]
    public abstract class BusinessBase : UndoableBase, IEditableBusinessObject, IEditableChild, IEditableObject, ICloneable, IDataErrorInfo, IParent, IChildContainer
    {
        [ThreadStatic]
        private static HashSet<object> mVisiting;
        private static readonly Dictionary<Type, FieldInfo[]> mChildFields = new Dictionary<Type, FieldInfo[]>();

        private bool mIsNew = true;
        private bool mIsDeleted;
        private bool mIsDirty = true;

        [NotUndoable]
        private bool mIsChild;
        [NotUndoable]
        private int mEditLevelAdded;
        [NotUndoable]
        private int mBindingEditLevel = -1;
        [NotUndoable]
        private ValidationRules mValidationRules;
        [NotUndoable, NonSerialized]
        private IParent mParent;

        [field: NotUndoable, NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected BusinessBase()
        {
        }

        #region State

        /// <summary>True while the object has not been saved to the store.</summary>
        [Browsable(false)]
        public virtual bool IsNew
        {
            get { return mIsNew; }
        }

        /// <summary>True when the object is marked for deletion.</summary>
        [Browsable(false)]
        public virtual bool IsDeleted
        {
            get { return mIsDeleted; }
        }

        /// <summary>True when the object or one of its child objects has changed since it was loaded or saved.</summary>
        [Browsable(false)]
        public virtual bool IsDirty
        {
            get { return mIsDirty || AnyChild(true); }
        }

        /// <summary>True when no rule of the object or of its child objects is broken.</summary>
        [Browsable(false)]
        public virtual bool IsValid
        {
            get { return ValidationRules.IsValid && !AnyChild(false); }
        }

        /// <summary>True when the object is dirty and valid, so it may be saved.</summary>
        [Browsable(false)]
        public virtual bool IsSavable
        {
            get { return IsDirty && IsValid; }
        }

        /// <summary>True when the object is a child of another object or collection.</summary>
        [Browsable(false)]
        public bool IsChild
        {
            get { return mIsChild; }
        }

        /// <summary>Marks the object new (and dirty, not deleted).</summary>
        protected virtual void MarkNew()
        {
            mIsNew = true;
            mIsDeleted = false;
            MarkDirty();
        }

        /// <summary>Marks the object as stored (and clean).</summary>
        protected virtual void MarkOld()
        {
            mIsNew = false;
            MarkClean();
        }

        /// <summary>Marks the object for deletion (and dirty).</summary>
        protected void MarkDeleted()
        {
            mIsDeleted = true;
            MarkDirty();
        }

        /// <summary>Marks the object changed and tells the listeners.</summary>
        protected void MarkDirty()
        {
            MarkDirty(false);
        }

        /// <summary>Marks the object changed; tells the listeners unless suppressEvent.</summary>
        private void MarkDirty(bool suppressEvent)
        {
            mIsDirty = true;
            if (!suppressEvent)
            {
                OnUnknownPropertyChanged();
            }
        }

        /// <summary>Marks the object unchanged.</summary>
        protected void MarkClean()
        {
            bool changed = mIsDirty;
            mIsDirty = false;
            if (changed)
            {
                OnUnknownPropertyChanged();
            }
        }

        /// <summary>Makes the object a child: it is saved through its parent.</summary>
        protected void MarkAsChild()
        {
            mIsChild = true;
        }

        /// <summary>Marks the object for deletion; a child in a collection is removed from it (and kept in its deleted list).</summary>
        public virtual void Delete()
        {
            if (mIsChild && mParent is IEditableCollection)
            {
                mParent.RemoveChild(this);
                if (mIsDeleted)
                {
                    return;
                }
            }
            MarkDeleted();
        }

        /// <summary>Marks the object deleted as a child of a collection.</summary>
        void IEditableChild.DeleteChild()
        {
            mBindingEditLevel = -1;
            MarkDeleted();
        }

        /// <summary>Tells the child who its parent is.</summary>
        void IEditableChild.SetParent(IParent parent)
        {
            mParent = parent;
        }

        /// <summary>The edit level of the parent collection when the child was added.</summary>
        int IEditableChild.EditLevelAdded
        {
            get { return mEditLevelAdded; }
            set { mEditLevelAdded = value; }
        }

        /// <summary>True when a collection or object holds this child.</summary>
        internal bool HasParent
        {
            get { return mParent != null; }
        }

        /// <summary>Internal state changes made by the data portal.</summary>
        internal void DataPortalMarkNew()
        {
            MarkNew();
        }

        internal void DataPortalMarkOld()
        {
            MarkOld();
        }

        #endregion

        #region Child objects

        /// <summary>True when a child object or child collection is dirty (dirty) or invalid (!dirty).</summary>
        private bool AnyChild(bool dirty)
        {
            if (mVisiting == null)
            {
                mVisiting = new HashSet<object>(ReferenceEqualityComparer.Instance);
            }
            if (!mVisiting.Add(this))
            {
                return false;
            }
            try
            {
                foreach (object child in GetChildren())
                {
                    IEditableBusinessObject businessObject = child as IEditableBusinessObject;
                    if (businessObject != null)
                    {
                        if (mVisiting.Contains(businessObject))
                        {
                            continue;
                        }
                        if (dirty ? businessObject.IsDirty : !businessObject.IsValid)
                        {
                            return true;
                        }
                        continue;
                    }
                    IEditableCollection collection = (IEditableCollection)child;
                    if (mVisiting.Contains(collection))
                    {
                        continue;
                    }
                    if (dirty ? collection.IsDirty : !collection.IsValid)
                    {
                        return true;
                    }
                }
                return false;
            }
            finally
            {
                mVisiting.Remove(this);
            }
        }

        /// <summary>The child objects (marked as child) and editable collections held in the object's fields, not its parent.</summary>
        internal IEnumerable<object> GetChildren()
        {
            foreach (FieldInfo field in GetChildFields(GetType()))
            {
                object value = field.GetValue(this);
                if (value == null || ReferenceEquals(value, this) || IsParentReference(value))
                {
                    continue;
                }
                IEditableBusinessObject businessObject = value as IEditableBusinessObject;
                if (businessObject != null && businessObject.IsChild)
                {
                    yield return value;
                    continue;
                }
                if (value is IEditableCollection)
                {
                    yield return value;
                }
            }
        }

        /// <summary>
        /// True when the value, held in one of this object's fields, is this object's parent rather than its
        /// child: the parent set on it, a collection holding it, or, when two objects hold each other, the
        /// one that is the root, that is already placed under a parent, or that the other holds in a loosely
        /// typed (object or interface) field. A value found to be a child learns that this object is its parent.
        /// </summary>
        private bool IsParentReference(object value)
        {
            if (ReferenceEquals(value, mParent))
            {
                return true;
            }
            BusinessBase other = value as BusinessBase;
            IChildContainer container = value as IChildContainer;
            if (container == null || !container.ContainsChild(this))
            {
                AdoptIfOrphan(other);
                return false;
            }
            if (other == null)
            {
                return true;
            }
            bool parent;
            if (ReferenceEquals(other.mParent, this))
            {
                parent = false;
            }
            else if (!other.IsChild || !IsChild)
            {
                parent = !other.IsChild;
            }
            else if ((mParent == null) != (other.mParent == null))
            {
                parent = mParent == null;
            }
            else
            {
                parent = IsLooseField(FieldHolding(this, other)) && !IsLooseField(FieldHolding(other, this));
            }
            if (!parent)
            {
                AdoptIfOrphan(other);
            }
            return parent;
        }

        private void AdoptIfOrphan(BusinessBase child)
        {
            if (child != null && child.IsChild && child.mParent == null)
            {
                child.mParent = this;
            }
        }

        private static FieldInfo FieldHolding(BusinessBase holder, object value)
        {
            foreach (FieldInfo field in GetChildFields(holder.GetType()))
            {
                if (ReferenceEquals(field.GetValue(holder), value))
                {
                    return field;
                }
            }
            return null;
        }

        private static bool IsLooseField(FieldInfo field)
        {
            return field != null && (field.FieldType == typeof(object) || field.FieldType.IsInterface);
        }

        bool IChildContainer.ContainsChild(object child)
        {
            foreach (FieldInfo field in GetChildFields(GetType()))
            {
                if (ReferenceEquals(field.GetValue(this), child))
                {
                    return true;
                }
            }
            return false;
        }

        private protected override bool IsUndoChild(IUndoableObject value)
        {
            return !IsParentReference(value);
        }

        private static FieldInfo[] GetChildFields(Type type)
        {
            lock (mChildFields)
            {
                FieldInfo[] fields;
                if (!mChildFields.TryGetValue(type, out fields))
                {
                    List<FieldInfo> list = new List<FieldInfo>();
                    for (Type current = type; current != null && current != typeof(BusinessBase); current = current.BaseType)
                    {
                        foreach (FieldInfo field in current.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            Type fieldType = field.FieldType;
                            if (fieldType.IsValueType || fieldType == typeof(string) || typeof(Delegate).IsAssignableFrom(fieldType) ||
                                field.IsDefined(typeof(NotUndoableAttribute), false))
                            {
                                continue;
                            }
                            if (fieldType == typeof(object) || fieldType.IsInterface || typeof(IEditableBusinessObject).IsAssignableFrom(fieldType) ||
                                typeof(IEditableCollection).IsAssignableFrom(fieldType))
                            {
                                list.Add(field);
                            }
                        }
                    }
                    fields = list.ToArray();
                    mChildFields[type] = fields;
                }
                return fields;
            }
        }

        /// <summary>A deleted child reached its parent object: nothing is kept for it here.</summary>
        void IParent.RemoveChild(IEditableBusinessObject child)
        {
        }

        [OnDeserialized]
        private void OnDeserializedHandler(StreamingContext context)
        {
            foreach (object child in GetChildren())
            {
                IEditableChild businessObject = child as IEditableChild;
                if (businessObject != null)
                {
                    businessObject.SetParent(this);
                }
                else
                {
                    ((IEditableCollection)child).SetParent(this);
                }
            }
        }

        #endregion

        #region Property changes

        /// <summary>Checks the property's rules, marks the object dirty and raises PropertyChanged.</summary>
        protected virtual void PropertyHasChanged(string propertyName)
        {
            ValidationRules.CheckRules(propertyName);
            MarkDirty(true);
            OnPropertyChanged(propertyName);
        }

        /// <summary>Raises PropertyChanged for the property.</summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>Raises PropertyChanged with no property name: every property may have changed.</summary>
        private void OnUnknownPropertyChanged()
        {
            OnPropertyChanged(string.Empty);
        }

        #endregion

        #region Validation

        /// <summary>The object's validation rules; AddBusinessRules runs when they are first used.</summary>
        protected ValidationRules ValidationRules
        {
            get
            {
                if (mValidationRules == null)
                {
                    mValidationRules = new ValidationRules(this);
                    AddBusinessRules();
                }
                return mValidationRules;
            }
        }

        /// <summary>Override to add the object's rules through ValidationRules.AddRule.</summary>
        protected virtual void AddBusinessRules()
        {
        }

        /// <summary>The rules the object currently breaks.</summary>
        [Browsable(false)]
        public virtual BrokenRulesCollection BrokenRulesCollection
        {
            get { return ValidationRules.GetBrokenRules(); }
        }

        string IDataErrorInfo.Error
        {
            get
            {
                return ValidationRules.IsValid ? string.Empty : ValidationRules.GetBrokenRules().ToString();
            }
        }

        string IDataErrorInfo.this[string columnName]
        {
            get
            {
                BrokenRule rule = ValidationRules.GetBrokenRules().GetFirstBrokenRule(columnName);
                return rule == null ? string.Empty : rule.Description;
            }
        }

        #endregion

        #region Undo

        /// <summary>Takes a snapshot of the object and its children; CancelEdit goes back to it. An open data-binding edit is kept first.</summary>
        public void BeginEdit()
        {
            EndBindingEdit(true);
            CopyState(EditLevel + 1);
        }

        /// <summary>Restores the object and its children to the last BeginEdit (an open data-binding edit is undone with it).</summary>
        public void CancelEdit()
        {
            EndBindingEdit(false);
            UndoChanges(EditLevel - 1);
        }

        /// <summary>Keeps the changes made since the last BeginEdit (an open data-binding edit is kept with it).</summary>
        public void ApplyEdit()
        {
            EndBindingEdit(true);
            AcceptChanges(EditLevel - 1);
        }

        /// <summary>Closes an open data-binding edit: its snapshot is discarded (accept) or restored.</summary>
        private void EndBindingEdit(bool accept)
        {
            int level = mBindingEditLevel;
            mBindingEditLevel = -1;
            if (level > 0 && EditLevel >= level)
            {
                if (accept)
                {
                    AcceptChanges(level - 1);
                }
                else
                {
                    UndoChanges(level - 1);
                }
            }
        }

        private protected override void UndoChangesComplete()
        {
            if (EditLevel < mBindingEditLevel)
            {
                mBindingEditLevel = -1;
            }
            if (mValidationRules != null)
            {
                mValidationRules.CheckRules();
            }
            OnUnknownPropertyChanged();
            base.UndoChangesComplete();
        }

        private protected override void AcceptChangesComplete()
        {
            if (EditLevel < mBindingEditLevel)
            {
                mBindingEditLevel = -1;
            }
            if (mEditLevelAdded > EditLevel)
            {
                mEditLevelAdded = EditLevel;
            }
            base.AcceptChangesComplete();
        }

        /// <summary>A data-binding edit (a grid row or bound controls): one snapshot on top of any explicit edit.</summary>
        void IEditableObject.BeginEdit()
        {
            if (mBindingEditLevel < 0)
            {
                CopyState(EditLevel + 1);
                mBindingEditLevel = EditLevel;
            }
        }

        /// <summary>Undoes the data-binding edit; a new child whose adding is cancelled leaves its collection.</summary>
        void IEditableObject.CancelEdit()
        {
            if (mBindingEditLevel < 0)
            {
                return;
            }
            EndBindingEdit(false);
            if (IsNew && mIsChild && mParent != null && EditLevel <= mEditLevelAdded)
            {
                mParent.RemoveChild(this);
            }
        }

        /// <summary>Keeps the data-binding edit.</summary>
        void IEditableObject.EndEdit()
        {
            EndBindingEdit(true);
        }

        #endregion

        #region Clone

        /// <summary>A deep copy of the object and its children.</summary>
        internal object GetClone()
        {
            return ObjectCloner.Clone(this);
        }

        object ICloneable.Clone()
        {
            return GetClone();
        }

        #endregion

        #region Data portal methods

        /// <summary>Fills a new object: by default checks its rules.</summary>
        protected virtual void DataPortal_Create(object criteria)
        {
            ValidationRules.CheckRules();
        }

        /// <summary>Loads the object from the store; override it.</summary>
        protected virtual void DataPortal_Fetch(object criteria)
        {
            throw new NotSupportedException(GetType().Name + " does not support fetching.");
        }

        /// <summary>Inserts the new object into the store; override it.</summary>
        protected virtual void DataPortal_Insert()
        {
            throw new NotSupportedException(GetType().Name + " does not support inserting.");
        }

        /// <summary>Updates the stored object; override it.</summary>
        protected virtual void DataPortal_Update()
        {
            throw new NotSupportedException(GetType().Name + " does not support updating.");
        }

        /// <summary>Deletes the object from the store; override it.</summary>
        protected virtual void DataPortal_DeleteSelf()
        {
            throw new NotSupportedException(GetType().Name + " does not support deleting itself.");
        }

        /// <summary>Deletes the object the criteria name from the store; override it.</summary>
        protected virtual void DataPortal_Delete(object criteria)
        {
            throw new NotSupportedException(GetType().Name + " does not support deleting.");
        }

        #endregion
    }

    /// <summary>Compares objects by reference.</summary>
    internal sealed class ReferenceEqualityComparer : IEqualityComparer<object>
    {
        public static readonly ReferenceEqualityComparer Instance = new ReferenceEqualityComparer();

        public new bool Equals(object x, object y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(object obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }
}
