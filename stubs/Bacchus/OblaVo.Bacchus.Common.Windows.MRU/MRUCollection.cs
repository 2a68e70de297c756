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
    /// The last opened records of one type, newest first. Opening a record (MoveToTop) puts it at the top;
    /// Add appends, so a list saved top to bottom is rebuilt in the same order. At most MaxEntries records.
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

        /// <summary>Adds the record below the others (a record already listed keeps its place, with the new text).</summary>
        public MRUEntry Add(string displayName, int key)
        {
            MRUEntry existing = Find(key);
            if (existing != null)
            {
                existing.DisplayName = displayName;
                ResetItem(IndexOf(existing));
                return existing;
            }
            MRUEntry entry = new MRUEntry(displayName, key);
            Add(entry);
            Trim();
            return entry;
        }

        /// <summary>Puts the record at the top of the list, replacing an older entry for the same key.</summary>
        public MRUEntry MoveToTop(string displayName, int key)
        {
            RemoveKey(key);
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
