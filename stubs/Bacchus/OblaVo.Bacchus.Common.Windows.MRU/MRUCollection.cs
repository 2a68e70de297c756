// Stand-in for the host application's framework: the most-recently-used list of opened records.
using System.ComponentModel;

namespace OblaVo.Bacchus.Common.Windows.MRU
{
    /// <summary>One recently opened record: the text shown and the record's key (its ID).</summary>
    public class MRUEntry
    {
        public MRUEntry(string displayName, int key)
        {
            DisplayName = displayName;
            Key = key;
        }

        /// <summary>The text shown in recent-items menus.</summary>
        public string DisplayName { get; set; }

        /// <summary>The ID of the record.</summary>
        public int Key { get; private set; }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    /// <summary>
    /// The last opened records of one type, newest first. Adding a record that is already in the list
    /// moves it to the top; the list keeps at most MaxEntries records.
    /// </summary>
    public class MRUCollection : BindingList<MRUEntry>
    {
        private int mMaxEntries = 10;

        /// <summary>The most entries the list keeps; older ones drop off the end.</summary>
        public int MaxEntries
        {
            get { return mMaxEntries; }
            set
            {
                mMaxEntries = value < 1 ? 1 : value;
                Trim();
            }
        }

        /// <summary>Puts the record at the top of the list, replacing an older entry for the same key.</summary>
        public MRUEntry Add(string displayName, int key)
        {
            MRUEntry existing = Find(key);
            if (existing != null)
            {
                Remove(existing);
            }
            MRUEntry entry = new MRUEntry(displayName, key);
            Insert(0, entry);
            Trim();
            return entry;
        }

        /// <summary>The entry for the key, or null.</summary>
        public MRUEntry Find(int key)
        {
            foreach (MRUEntry entry in this)
            {
                if (entry.Key == key)
                {
                    return entry;
                }
            }
            return null;
        }

        /// <summary>Removes the entry for the key, if present.</summary>
        public bool RemoveKey(int key)
        {
            MRUEntry entry = Find(key);
            return entry != null && Remove(entry);
        }

        private void Trim()
        {
            while (Count > mMaxEntries)
            {
                RemoveAt(Count - 1);
            }
        }
    }
}
