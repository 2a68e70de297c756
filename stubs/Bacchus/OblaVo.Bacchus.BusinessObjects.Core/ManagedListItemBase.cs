// Stand-in for the application's business objects: the base of items of managed (reference) lists.
using System;
using OblaVo.Bacchus.BusinessObjects.Common;

namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>An item of a managed list: a name, an optional parent, visibility and sort order.</summary>
    [Serializable]
    public abstract class ManagedListItemBase<T> : BacchusBusinessBase<T>, ISortableReferenceItem where T : ManagedListItemBase<T>
    {
        private string mName = String.Empty;
        private string mDescription = String.Empty;
        private int mParentItemID = -1;
        private bool mIsVisible = true;
        private int mSortOrder;
        private int mCreatedByPersonID = SeedData.CurrentUserID;

        protected ManagedListItemBase()
        {
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Name", "A name is required.");
        }

        public virtual string Name
        {
            get { return mName; }
            set { SetField(ref mName, value); }
        }

        public virtual string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }

        public override string FriendlyName
        {
            get { return mName; }
        }

        /// <summary>The full name (the path of names for a hierarchy).</summary>
        public virtual string FullName
        {
            get { return mName; }
        }

        public virtual bool IsHierarchical
        {
            get { return false; }
        }

        public override int ParentID
        {
            get { return mParentItemID; }
        }

        int IEditableReferenceItem.ParentID
        {
            get { return mParentItemID; }
            set { SetParentItemID(value); }
        }

        protected void SetParentItemID(int value)
        {
            SetField(ref mParentItemID, value, "ParentID");
        }

        public virtual bool HasChildren
        {
            get { return false; }
        }

        public bool IsVisible
        {
            get { return mIsVisible; }
            set { SetField(ref mIsVisible, value); }
        }

        public int SortOrder
        {
            get { return mSortOrder; }
            set { SetField(ref mSortOrder, value); }
        }

        public int CreatedByPersonID
        {
            get { return mCreatedByPersonID; }
        }

        public virtual string DisplayValue
        {
            get { return Name; }
            set { Name = value; }
        }

        /// <summary>Copies the name (and parent) of another item.</summary>
        public virtual void ApplyValues(IReferenceItem fromItem)
        {
            if (fromItem == null)
            {
                return;
            }
            Name = fromItem.Name;
            SetParentItemID(fromItem.ParentID);
        }

        /// <summary>Writes the item of a saved list (or removes it when deleted).</summary>
        internal void WriteAsListItem(bool deleted)
        {
            if (deleted)
            {
                if (!IsNew)
                {
                    DataPortal_DeleteSelf();
                }
                return;
            }
            if (IsNew)
            {
                DataPortal_Insert();
            }
            else
            {
                DataPortal_Update();
            }
        }

        /// <summary>Saves the item (root items only).</summary>
        public new T Save()
        {
            return base.Save();
        }
    }

    /// <summary>A job role (from the people kept by the host).</summary>
    [Serializable]
    public class ROJobRole
    {
        public ROJobRole(int id, string name)
        {
            ID = id;
            Name = name;
        }

        public int ID { get; private set; }

        public string Name { get; private set; }

        /// <summary>The job role's description, as the host keeps it.</summary>
        public string Description
        {
            get
            {
                string description;
                return SeedData.JobRoleDescriptions.TryGetValue(ID, out description) ? description : String.Empty;
            }
        }

        public override string ToString()
        {
            return Name;
        }

        /// <summary>The job roles of the seeded people.</summary>
        public static System.Collections.Generic.List<ROJobRole> All()
        {
            System.Collections.Generic.List<ROJobRole> roles = new System.Collections.Generic.List<ROJobRole>();
            foreach (SeedPerson person in SeedData.People)
            {
                if (!roles.Exists(r => r.ID == person.JobRoleID))
                {
                    roles.Add(new ROJobRole(person.JobRoleID, person.JobRole));
                }
            }
            return roles;
        }
    }
}
