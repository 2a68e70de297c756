// Stand-in for the host application's framework: the client's cache of lookup lists by name.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Core.Components.Interfaces;

namespace OblaVo.Bacchus.Core.Components
{
    /// <summary>Names of the lists that were refreshed.</summary>
    public class LookupListsUpdatedEventArgs : EventArgs
    {
        public LookupListsUpdatedEventArgs(string[] listNames)
        {
            ListNames = listNames;
        }

        public string[] ListNames { get; private set; }
    }

    /// <summary>Tells a caller of GetList whether the list was complete when GetList returned.</summary>
    public class FetchLookupListArgs
    {
        /// <summary>True when the list was filled before GetList returned (always, for this cache).</summary>
        public bool CompletedSynchronously { get; internal set; }
    }

    /// <summary>A cached list that takes the items of a newer fetch in place, so that its binders show them.</summary>
    internal interface IRefillableLookupList
    {
        void Refill(System.Collections.IList items);
    }

    /// <summary>
    /// Lookup lists by name: fetched once through LookupListFactory (or added by a caller) and then shared.
    /// UpdateLists fetches the named lists again (a name X also names list XLookupList, as for the factory):
    /// in place where the list can take the new items, else dropped so the next GetList fetches it; then it
    /// raises ListsUpdated.
    /// </summary>
    public class LookupListCache
    {
        private static readonly LookupListCache sInstance = new LookupListCache();
        private readonly Dictionary<string, ICachableLookupList> mLists = new Dictionary<string, ICachableLookupList>(StringComparer.OrdinalIgnoreCase);

        public static LookupListCache Instance
        {
            get { return sInstance; }
        }

        /// <summary>Raised after UpdateLists; sender is whoever asked for the update.</summary>
        public event EventHandler<LookupListsUpdatedEventArgs> ListsUpdated;

        /// <summary>As GetList(listName); args tells whether the list was complete on return.</summary>
        public ICachableLookupList GetList(string listName, FetchLookupListArgs args)
        {
            ICachableLookupList list = GetList(listName);
            if (args != null)
            {
                args.CompletedSynchronously = list != null;
            }
            return list;
        }

        /// <summary>The list of that name; fetched on first use. Null when no list has the name.</summary>
        public ICachableLookupList GetList(string listName)
        {
            lock (mLists)
            {
                ICachableLookupList list;
                if (mLists.TryGetValue(listName, out list))
                {
                    return list;
                }
            }
            ICachableLookupList fetched = LookupListFactory.Instance.GetLookupList(listName) as ICachableLookupList;
            if (fetched != null)
            {
                lock (mLists)
                {
                    mLists[listName] = fetched;
                }
            }
            return fetched;
        }

        /// <summary>The name a list is cached under (the list a lookup shows names its item type), or null.</summary>
        public string GetListName(object list)
        {
            lock (mLists)
            {
                foreach (KeyValuePair<string, ICachableLookupList> pair in mLists)
                {
                    if (ReferenceEquals(pair.Value, list))
                    {
                        return pair.Key;
                    }
                }
            }
            return null;
        }

        public bool ContainsList(string listName)
        {
            lock (mLists)
            {
                return listName != null && mLists.ContainsKey(listName);
            }
        }

        /// <summary>Adds (or replaces) a list under a name.</summary>
        public void AddList(ICachableLookupList list, string listName)
        {
            if (list == null || listName == null)
            {
                throw new ArgumentNullException(list == null ? "list" : "listName");
            }
            lock (mLists)
            {
                mLists[listName] = list;
            }
        }

        /// <summary>The item of a list whose ID property equals id, or null.</summary>
        public object GetItemByID(string listName, int id)
        {
            ICachableLookupList list = GetList(listName);
            if (list == null)
            {
                return null;
            }
            foreach (object item in list)
            {
                System.Reflection.PropertyInfo property = item != null ? item.GetType().GetProperty("ID") : null;
                if (property != null && Equals(Convert.ToInt32(property.GetValue(item, null)), id))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>Fetches the named lists again (in place, else on the next GetList), and tells the listeners.</summary>
        public void UpdateLists(object sender, string[] listNames)
        {
            if (listNames == null)
            {
                return;
            }
            foreach (string name in listNames)
            {
                foreach (string key in name == null ? new string[0] : new[] { name, name + "LookupList" })
                {
                    ICachableLookupList cached;
                    lock (mLists)
                    {
                        if (!mLists.TryGetValue(key, out cached))
                        {
                            continue;
                        }
                    }
                    ICachableLookupList fresh = LookupListFactory.Instance.GetLookupList(key) as ICachableLookupList;
                    if (fresh != null && fresh.GetType() == cached.GetType() && cached is IRefillableLookupList)
                    {
                        ((IRefillableLookupList)cached).Refill(fresh);
                        continue;
                    }
                    lock (mLists)
                    {
                        mLists.Remove(key);
                    }
                }
            }
            EventHandler<LookupListsUpdatedEventArgs> handler = ListsUpdated;
            if (handler != null)
            {
                handler(sender, new LookupListsUpdatedEventArgs(listNames));
            }
        }

        /// <summary>Empties the cache.</summary>
        public void Clear()
        {
            lock (mLists)
            {
                mLists.Clear();
            }
        }
    }
}
