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
            return IsDirty ? (T)DataPortal.Update(this) : (T)this;
        }

        object ISavable.Save()
        {
            return Save();
        }
    }
}
