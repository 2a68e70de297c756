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
        protected BusinessBase()
        {
        }

        /// <summary>A deep copy of the object.</summary>
        public virtual T Clone()
        {
            return (T)GetClone();
        }

        /// <summary>
        /// Saves the object through the data portal (insert when new, update when old, delete when marked
        /// deleted) and returns the saved object; an object that is not dirty is returned as it is. A child
        /// held by its parent is saved through the parent; a detached one (a clone) saves on its own.
        /// </summary>
        public virtual T Save()
        {
            if (IsChild && HasParent)
            {
                throw new NotSupportedException("A child object is saved through its parent.");
            }
            if (!IsValid && !IsDeleted)
            {
                throw new ValidationException("Object is not valid and can not be saved: " + BrokenRulesCollection.ToString());
            }
            if (IsDeleted && IsDirty)
            {
                // The delete is done on a copy, so the caller's object still reads as deleted afterwards.
                return (T)DataPortal.Update(Clone());
            }
            return IsDirty ? (T)DataPortal.Update(this) : (T)this;
        }

        object ISavable.Save()
        {
            return Save();
        }
    }
}
