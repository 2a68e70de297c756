// Stand-in for the host application's framework: the registry of managed lists the administration edits.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;

namespace OblaVo.Bacchus.CommonTypes
{
    /// <summary>Describes a managed list: its item and list types, module and name.</summary>
    public class ManagedListDescriptor
    {
        public ManagedListDescriptor(string displayName, Type itemType, Type listType, ModuleKey moduleKey,
            bool editable, int listTypeID, bool canDelete)
        {
            DisplayName = displayName;
            ItemType = itemType;
            ListType = listType;
            ModuleKey = moduleKey;
            Editable = editable;
            ListTypeID = listTypeID;
            CanDelete = canDelete;
        }

        /// <summary>The name the administration shows.</summary>
        public string DisplayName { get; set; }

        /// <summary>The type of the list's items.</summary>
        public Type ItemType { get; private set; }

        /// <summary>Name of the item type (the key of its editor).</summary>
        public string TypeName
        {
            get { return ItemType.Name; }
        }

        /// <summary>The list class (it offers the static Get... fetch method).</summary>
        public Type ListType { get; private set; }

        public ModuleKey ModuleKey { get; private set; }

        /// <summary>True when users may edit the list.</summary>
        public bool Editable { get; set; }

        /// <summary>ID of the list definition (user-defined and classification lists), -1 otherwise.</summary>
        public int ListTypeID { get; private set; }

        /// <summary>True when the list may be deleted.</summary>
        public bool CanDelete { get; set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    /// <summary>Managed lists by key, registered by the modules.</summary>
    public class ListFactory
    {
        private static readonly ListFactory sInstance = new ListFactory();
        private readonly List<KeyValuePair<string, ManagedListDescriptor>> mDescriptors = new List<KeyValuePair<string, ManagedListDescriptor>>();

        public static ListFactory Instance
        {
            get { return sInstance; }
        }

        /// <summary>Raised when a list is registered, renamed, changed or removed.</summary>
        public event EventHandler DescriptorsChanged;

        public ManagedListDescriptor Register(string displayName, Type itemType, Type listType, ModuleKey moduleKey, bool editable, string key)
        {
            return Register(displayName, itemType, listType, moduleKey, editable, key, -1, true);
        }

        /// <summary>Registers (or replaces) the list under the key.</summary>
        public ManagedListDescriptor Register(string displayName, Type itemType, Type listType, ModuleKey moduleKey, bool editable,
            string key, int listTypeID, bool canDelete)
        {
            if (key == null || itemType == null || listType == null)
            {
                throw new ArgumentNullException(key == null ? "key" : itemType == null ? "itemType" : "listType");
            }
            ManagedListDescriptor descriptor = new ManagedListDescriptor(displayName, itemType, listType, moduleKey, editable, listTypeID, canDelete);
            lock (mDescriptors)
            {
                mDescriptors.RemoveAll(p => p.Key == key);
                mDescriptors.Add(new KeyValuePair<string, ManagedListDescriptor>(key, descriptor));
            }
            OnDescriptorsChanged();
            return descriptor;
        }

        /// <summary>Removes the descriptor (and whatever is registered under the key).</summary>
        public void Unregister(ManagedListDescriptor descriptor, string key)
        {
            int removed;
            lock (mDescriptors)
            {
                removed = mDescriptors.RemoveAll(p => (descriptor != null && p.Value == descriptor) || p.Key == key);
            }
            if (removed > 0)
            {
                OnDescriptorsChanged();
            }
        }

        public ManagedListDescriptor GetManagedListDescriptorByKey(string key)
        {
            lock (mDescriptors)
            {
                foreach (KeyValuePair<string, ManagedListDescriptor> pair in mDescriptors)
                {
                    if (pair.Key == key)
                    {
                        return pair.Value;
                    }
                }
            }
            return null;
        }

        public string GetManagedListKeyForDescriptor(ManagedListDescriptor descriptor)
        {
            lock (mDescriptors)
            {
                foreach (KeyValuePair<string, ManagedListDescriptor> pair in mDescriptors)
                {
                    if (pair.Value == descriptor)
                    {
                        return pair.Key;
                    }
                }
            }
            return null;
        }

        /// <summary>Renames a list in the administration.</summary>
        public void UpdateAdminDescriptor(ManagedListDescriptor descriptor, string displayName)
        {
            if (descriptor == null)
            {
                return;
            }
            descriptor.DisplayName = displayName;
            OnDescriptorsChanged();
        }

        /// <summary>Tells the administration that a descriptor's state changed.</summary>
        public void ForceDescriptorUpdate(ManagedListDescriptor descriptor)
        {
            if (descriptor != null)
            {
                OnDescriptorsChanged();
            }
        }

        /// <summary>The registered lists by key, in registration order.</summary>
        public IList<KeyValuePair<string, ManagedListDescriptor>> GetDescriptors()
        {
            lock (mDescriptors)
            {
                return mDescriptors.ToArray();
            }
        }

        private void OnDescriptorsChanged()
        {
            EventHandler handler = DescriptorsChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
