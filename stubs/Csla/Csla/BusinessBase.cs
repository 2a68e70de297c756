// Replacement of the CSLA members this module uses: BusinessBase<T> (typed Clone and Save through the data portal).
using System;
using Csla.Core;
using Csla.Validation;

namespace Csla
{
    /// <summary>An editable root or child business object of type T.</summary>
    [Serializable]
    public abstract class BusinessBase<T> : Core.BusinessBase, ISavable where T : BusinessBase<T>
    {
        [field: NotUndoable, NonSerialized]
        public event EventHandler<SavedEventArgs> Saved;

        protected BusinessBase()
        {
        }

        /// <summary>A deep copy of the object.</summary>
        public virtual T Clone()
        {
            return (T)GetClone();
        }

        /// <summary>
        /// Saves a root object through the data portal (insert when new, update when old, delete when
        /// marked deleted) and returns the saved object; an object that is not dirty is returned as it is.
        /// </summary>
        public virtual T Save()
        {
            if (IsChild)
            {
                throw new NotSupportedException("A child object is saved through its parent.");
            }
            if (!IsValid && !IsDeleted)
            {
                throw new ValidationException("Object is not valid and can not be saved: " + BrokenRulesCollection.ToString());
            }
            T result;
            if (IsDirty)
            {
                result = (T)DataPortal.Update(this);
            }
            else
            {
                result = (T)this;
            }
            OnSaved(result);
            return result;
        }

        /// <summary>Saves; with forceUpdate a new object is updated instead of inserted.</summary>
        public T Save(bool forceUpdate)
        {
            if (forceUpdate && IsNew)
            {
                MarkOld();
                MarkDirty(true);
            }
            return Save();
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

        /// <summary>The identity of the object, used by ToString; override to give it.</summary>
        protected virtual object GetIdValue()
        {
            return null;
        }

        public override string ToString()
        {
            object id = GetIdValue();
            return id == null ? base.ToString() : id.ToString();
        }
    }
}
