// Stand-in for the application's business objects: the one in-memory store of this process, behind the DataPortal_* methods.
using System;
using System.Collections.Generic;
using System.Linq;

namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>
    /// The in-memory store: one table per record type, each row a deep-copied snapshot of a saved object
    /// graph, so that fetched objects are independent copies until saved again.
    /// </summary>
    public static class ObjectStore
    {
        static readonly object mLock = new object();
        static readonly Dictionary<string, SortedDictionary<int, object>> mTables = new Dictionary<string, SortedDictionary<int, object>>();
        static readonly Dictionary<string, int> mLastIds = new Dictionary<string, int>();
        static readonly Dictionary<string, DateTime> mChanged = new Dictionary<string, DateTime>();

        static ObjectStore()
        {
            FieldPaths.Register();
        }

        /// <summary>Raised after a row was written or removed (table name).</summary>
        public static event EventHandler<StoreChangedEventArgs> Changed;

        /// <summary>A new ID for a table (1, 2, 3...).</summary>
        public static int NextId(string table)
        {
            lock (mLock)
            {
                int last;
                mLastIds.TryGetValue(table, out last);
                mLastIds[table] = ++last;
                return last;
            }
        }

        /// <summary>Writes a snapshot of the object under its ID.</summary>
        public static void Put(string table, int id, object item)
        {
            object data = Serialize(item);
            lock (mLock)
            {
                Table(table)[id] = data;
                int last;
                mLastIds.TryGetValue(table, out last);
                if (id > last)
                {
                    mLastIds[table] = id;
                }
                mChanged[table] = DateTime.Now;
            }
            OnChanged(table, id);
        }

        /// <summary>A fresh copy of the stored row, or default when absent.</summary>
        public static T Get<T>(string table, int id)
        {
            object data;
            lock (mLock)
            {
                if (!Table(table).TryGetValue(id, out data))
                {
                    return default(T);
                }
            }
            return (T)Deserialize(data);
        }

        /// <summary>True when the table holds the ID.</summary>
        public static bool Contains(string table, int id)
        {
            lock (mLock)
            {
                return Table(table).ContainsKey(id);
            }
        }

        /// <summary>Fresh copies of all rows of a table, in ID order.</summary>
        public static List<T> All<T>(string table)
        {
            return All<T>(table, row => true);
        }

        /// <summary>Fresh copies of the rows that match accepts, in ID order; match only reads the stored rows.</summary>
        public static List<T> All<T>(string table, Func<T, bool> match)
        {
            List<object> rows;
            lock (mLock)
            {
                rows = Table(table).Values.Where(r => match((T)r)).ToList();
            }
            return rows.Select(r => (T)Deserialize(r)).ToList();
        }

        /// <summary>Removes a row.</summary>
        public static bool Remove(string table, int id)
        {
            bool removed;
            lock (mLock)
            {
                removed = Table(table).Remove(id);
                mChanged[table] = DateTime.Now;
            }
            if (removed)
            {
                OnChanged(table, id);
            }
            return removed;
        }

        /// <summary>When a table last changed (DateTime.MinValue if never).</summary>
        public static DateTime LastChanged(string table)
        {
            lock (mLock)
            {
                DateTime when;
                return mChanged.TryGetValue(table, out when) ? when : DateTime.MinValue;
            }
        }

        /// <summary>Empties every table (the seed is loaded again on next use).</summary>
        public static void Clear()
        {
            lock (mLock)
            {
                mTables.Clear();
                mLastIds.Clear();
                mChanged.Clear();
            }
        }

        /// <summary>A deep copy of an object graph.</summary>
        public static T Copy<T>(T item)
        {
            return (T)Deserialize(Serialize(item));
        }

        static SortedDictionary<int, object> Table(string table)
        {
            SortedDictionary<int, object> rows;
            if (!mTables.TryGetValue(table, out rows))
            {
                rows = new SortedDictionary<int, object>();
                mTables[table] = rows;
            }
            return rows;
        }

        static object Serialize(object item)
        {
            return Csla.Core.ObjectCloner.Clone(item);
        }

        static object Deserialize(object data)
        {
            return Csla.Core.ObjectCloner.Clone(data);
        }

        static void OnChanged(string table, int id)
        {
            EventHandler<StoreChangedEventArgs> handler = Changed;
            if (handler != null)
            {
                handler(null, new StoreChangedEventArgs(table, id));
            }
        }
    }

    /// <summary>Which row of the store changed.</summary>
    public class StoreChangedEventArgs : EventArgs
    {
        public StoreChangedEventArgs(string table, int id)
        {
            Table = table;
            ID = id;
        }

        public string Table { get; private set; }

        public int ID { get; private set; }
    }
}
