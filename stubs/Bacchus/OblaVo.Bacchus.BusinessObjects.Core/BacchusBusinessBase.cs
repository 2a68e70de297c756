// Stand-in for the application's business objects: the base of every editable business object, saved to the in-memory store.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using Csla.Validation;
using OblaVo.ActiveObjects;
using OblaVo.Observer;

namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>Marks a field that refers to an object owned elsewhere (not a child of the object).</summary>
    [AttributeUsage(AttributeTargets.Field)]
    internal sealed class ReferenceFieldAttribute : Attribute
    {
    }

    /// <summary>What the store needs of an object: its table and ID.</summary>
    public interface IStoreItem
    {
        string StoreTable { get; }
        int StoreID { get; set; }
        void AcceptSaved();
        object StoreParent { get; set; }
    }

    /// <summary>An object told that the children of one of its lists changed.</summary>
    internal interface IChildOwner
    {
        void ChildChanged();
    }

    /// <summary>
    /// Base of the application's editable objects: an ID, observers, rule helpers and the
    /// DataPortal_* methods that write the object graph to the in-memory store.
    /// </summary>
    [Serializable]
    public abstract class BacchusBusinessBase<T> : Csla.BusinessBase<T>, IBacchusGenericBusinessBase, IStoreItem, OblaVo.Bacchus.Security.Common.ISecurable, IPublisher, IChildOwner
        where T : BacchusBusinessBase<T>
    {
        protected int mID = -1;
        private int mStoreVersion;
        [NonSerialized]
        private List<IObserver> mObservers;
        [NonSerialized]
        private Dictionary<IObserver, List<string>> mObserverFilters;
        [NonSerialized]
        private bool mOverwriteOnSave;
        private object mParent;
        private readonly BrokenRulesCollection mWarnings = new BrokenRulesCollection();
        private readonly List<UpdatedObject> mUpdatedObjects = new List<UpdatedObject>();
        private ArrayList mManagedDeletePaths = new ArrayList();

        protected BacchusBusinessBase()
        {
        }

        #region Identity

        /// <summary>The ID; -1 until the object is first saved.</summary>
        public virtual int ID
        {
            get { return mID; }
        }

        /// <summary>Two saved objects of the same type with the same ID are the same record (a clone equals its original).</summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(this, obj))
            {
                return true;
            }
            BacchusBusinessBase<T> other = obj as BacchusBusinessBase<T>;
            return other != null && other.GetType() == GetType() && ID > 0 && other.ID == ID;
        }

        /// <summary>By type only: the ID changes when a new object is saved.</summary>
        public override int GetHashCode()
        {
            return GetType().GetHashCode();
        }

        /// <summary>The parent's ID, -1 when none.</summary>
        public virtual int ParentID
        {
            get
            {
                IBacchusGenericBusinessBase parent = mParent as IBacchusGenericBusinessBase;
                return parent == null ? -1 : parent.ID;
            }
        }

        /// <summary>A name the user recognises the object by.</summary>
        public virtual string FriendlyName
        {
            get { return GetType().Name + " " + ID; }
        }

        public virtual bool IsReadOnly
        {
            get { return false; }
        }

        string IStoreItem.StoreTable
        {
            get { return StoreTable; }
        }

        int IStoreItem.StoreID
        {
            get { return mID; }
            set { mID = value; }
        }

        object IStoreItem.StoreParent
        {
            get { return mParent; }
            set { mParent = value; }
        }

        /// <summary>Name of the store table of this type.</summary>
        protected virtual string StoreTable
        {
            get { return typeof(T).Name; }
        }

        /// <summary>The object (or list) this child belongs to.</summary>
        protected object OwnerObject
        {
            get { return mParent; }
        }

        internal void SetStoreParent(object parent)
        {
            mParent = parent;
        }

        /// <summary>The list that holds this child, if any.</summary>
        public virtual IBacchusBusinessListBase ParentCollection
        {
            get { return mParent as IBacchusBusinessListBase; }
        }

        /// <summary>The nearest owner of the given type up the parent chain.</summary>
        protected TOwner FindOwner<TOwner>() where TOwner : class
        {
            object current = mParent;
            while (current != null)
            {
                TOwner owner = current as TOwner;
                if (owner != null)
                {
                    return owner;
                }
                IStoreItem item = current as IStoreItem;
                IBacchusBusinessListBase list = current as IBacchusBusinessListBase;
                current = item != null ? item.StoreParent : list != null ? list.Parent : null;
            }
            return null;
        }

        #endregion

        #region Property helpers

        /// <summary>Sets a field and reports the change when the value differs.</summary>
        protected bool SetField<V>(ref V field, V value, [CallerMemberName] string propertyName = null)
        {
            if (EqualityComparer<V>.Default.Equals(field, value))
            {
                return false;
            }
            field = value;
            PropertyHasChanged(propertyName);
            Notify(propertyName);
            Notify("IsDirty");
            return true;
        }

        /// <summary>Sets a string field (null read as empty).</summary>
        protected bool SetField(ref string field, string value, [CallerMemberName] string propertyName = null)
        {
            return SetField<string>(ref field, value ?? String.Empty, propertyName);
        }

        /// <summary>A date kept as text as a DateTime, for the grids' date columns (DateTime.MinValue, shown blank, when none).</summary>
        protected static DateTime AsDateTime(string date)
        {
            DateTime value;
            return DateTime.TryParse(date, out value) ? value : DateTime.MinValue;
        }

        #endregion

        #region Security

        private OblaVo.Bacchus.Security.Common.SecurableCommandID[] mExtendedSecurityInfo;

        /// <summary>Commands the object itself is secured by (none unless set).</summary>
        public OblaVo.Bacchus.Security.Common.SecurableCommandID[] ExtendedSecurityInfo
        {
            get { return mExtendedSecurityInfo ?? new OblaVo.Bacchus.Security.Common.SecurableCommandID[0]; }
            set { mExtendedSecurityInfo = value; }
        }

        /// <summary>True when the object secures the command itself.</summary>
        public bool HasSecurableCommand(OblaVo.Bacchus.Security.Common.SecurableCommandID command)
        {
            return Array.IndexOf(ExtendedSecurityInfo, command) >= 0;
        }

        /// <summary>Records are visible to the signed-in user (the security stand-in allows everything).</summary>
        public virtual bool CanView
        {
            get { return true; }
        }

        #endregion

        #region Observers

        public void Register(IObserver observer)
        {
            if (mObservers == null)
            {
                mObservers = new List<IObserver>();
            }
            if (observer != null && !mObservers.Contains(observer))
            {
                mObservers.Add(observer);
            }
        }

        /// <summary>Registers an observer told only about changes of the named property.</summary>
        public void Register(IObserver observer, string propertyName)
        {
            Register(observer);
            if (observer != null)
            {
                if (mObserverFilters == null)
                {
                    mObserverFilters = new Dictionary<IObserver, List<string>>();
                }
                List<string> names;
                if (!mObserverFilters.TryGetValue(observer, out names))
                {
                    names = new List<string>();
                    mObserverFilters[observer] = names;
                }
                if (!names.Contains(propertyName))
                {
                    names.Add(propertyName);
                }
            }
        }

        public void Unregister(IObserver observer)
        {
            if (mObservers != null)
            {
                mObservers.Remove(observer);
            }
            if (mObserverFilters != null && observer != null)
            {
                mObserverFilters.Remove(observer);
            }
        }

        /// <summary>A child added, removed or changed changes whether the root is dirty: the root's observers hear "IsDirty".</summary>
        void IChildOwner.ChildChanged()
        {
            IBacchusBusinessListBase list = mParent as IBacchusBusinessListBase;
            IChildOwner owner = (list != null ? list.Parent : mParent) as IChildOwner;
            if (owner != null)
            {
                owner.ChildChanged();
                return;
            }
            Notify("IsDirty");
        }

        /// <summary>Tells the observers that a property changed.</summary>
        protected void Notify(string name)
        {
            if (mObservers == null)
            {
                return;
            }
            foreach (IObserver observer in mObservers.ToArray())
            {
                List<string> names;
                if (mObserverFilters != null && mObserverFilters.TryGetValue(observer, out names) && !names.Contains(name))
                {
                    continue;
                }
                observer.Notification(this, new ObserverEventArgs(name));
            }
        }

        #endregion

        #region Rules

        /// <summary>Adds a rule that a text property is not empty.</summary>
        protected void AddRequiredRule(string propertyName, string description)
        {
            ValidationRules.AddRule(delegate(object target, RuleArgs e)
            {
                object value = target.GetType().GetProperty(e.PropertyName).GetValue(target, null);
                if (value == null || (value is string && ((string)value).Trim().Length == 0) || (value is int && (int)value <= 0 && !(value is bool)))
                {
                    e.Description = description;
                    return false;
                }
                return true;
            }, propertyName);
        }

        /// <summary>Adds a rule from a test and its message.</summary>
        protected void AddRule(string propertyName, Func<bool> isValid, string description)
        {
            ValidationRules.AddRule(delegate(object target, RuleArgs e)
            {
                if (isValid())
                {
                    return true;
                }
                e.Description = description;
                return false;
            }, propertyName);
        }

        public virtual bool CheckAllRules()
        {
            ValidationRules.CheckRules();
            foreach (object child in OwnedChildren())
            {
                IBacchusGenericBusinessBase bo = child as IBacchusGenericBusinessBase;
                if (bo != null && !bo.IsDeleted)
                {
                    bo.CheckAllRules();
                }
            }
            return IsValid;
        }

        public void ClearAllRules()
        {
            BrokenRulesCollection.Clear();
        }

        public virtual bool CheckAllWarnings()
        {
            return mWarnings.Count == 0;
        }

        public void ClearAllWarnings()
        {
            mWarnings.Clear();
        }

        public bool ContainsWarnings
        {
            get { return mWarnings.Count > 0; }
        }

        /// <summary>Broken rules of the object and its children.</summary>
        public BrokenRulesCollection GetAllBrokenRules()
        {
            BrokenRulesCollection all = new BrokenRulesCollection();
            AddMyBrokenRules(all);
            return all;
        }

        public virtual void AddMyBrokenRules(BrokenRulesCollection rulesCollection)
        {
            rulesCollection.AddRange(BrokenRulesCollection);
            foreach (object child in OwnedChildren())
            {
                IBacchusGenericBusinessBase bo = child as IBacchusGenericBusinessBase;
                if (bo != null && !bo.IsDeleted)
                {
                    bo.AddMyBrokenRules(rulesCollection);
                }
            }
        }

        public BrokenRulesCollection GetAllWarnings()
        {
            BrokenRulesCollection all = new BrokenRulesCollection();
            AddMyWarnings(all);
            return all;
        }

        public virtual void AddMyWarnings(BrokenRulesCollection warningsColl)
        {
            warningsColl.AddRange(mWarnings);
        }

        /// <summary>Warnings of this object (rules that do not stop a save).</summary>
        public BrokenRulesCollection MyWarningsCollection
        {
            get { return mWarnings; }
        }

        /// <summary>Broken rules of this object alone.</summary>
        public BrokenRulesCollection ErrorCollection
        {
            get { return BrokenRulesCollection; }
        }

        public BrokenRule GetConcurrencyRule()
        {
            foreach (BrokenRule rule in BrokenRulesCollection)
            {
                if (rule.RuleName.IndexOf("Concurrency", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return rule;
                }
            }
            return null;
        }

        public BrokenRule GetAllSignatureRules()
        {
            foreach (BrokenRule rule in GetAllBrokenRules())
            {
                if (rule.RuleName.IndexOf("Signature", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    return rule;
                }
            }
            return null;
        }

        /// <summary>Removes a broken rule; removing a concurrency rule means the user keeps their changes, so the next save overwrites.</summary>
        public void RemoveRule(BrokenRule rule)
        {
            BrokenRulesCollection.Remove(rule);
            if (rule != null && rule.RuleName != null && rule.RuleName.IndexOf("Concurrency", StringComparison.OrdinalIgnoreCase) >= 0)
            {
                mOverwriteOnSave = true;
            }
        }

        #endregion

        #region State

        public void SetUnDeleted()
        {
            bool wasNew = IsNew;
            MarkNew();
            if (!wasNew)
            {
                MarkOld();
                MarkDirty();
            }
        }

        public void SetNew()
        {
            MarkNew();
        }

        public void SetOld()
        {
            MarkOld();
        }

        /// <summary>Marks the object a child of another object.</summary>
        public void MarkChild()
        {
            MarkAsChild();
        }

        /// <summary>Undoes all pending edits.</summary>
        public void RollbackObject()
        {
            while (EditLevel > 0)
            {
                CancelEdit();
            }
        }

        public void DeletePromoteChildren()
        {
            Delete();
        }

        public void DeleteWithChildren()
        {
            Delete();
        }

        public virtual Hashtable OwnedCollections
        {
            get
            {
                Hashtable owned = new Hashtable();
                foreach (FieldInfo info in StoreFields(GetType()))
                {
                    object value = info.GetValue(this);
                    if (value is IBacchusBusinessListBase)
                    {
                        owned[info.Name] = value;
                    }
                }
                return owned;
            }
        }

        public virtual Hashtable OwnedObjects
        {
            get
            {
                Hashtable owned = new Hashtable();
                foreach (FieldInfo info in StoreFields(GetType()))
                {
                    object value = info.GetValue(this);
                    if (value is IBacchusGenericBusinessBase && info.Name != "mParent")
                    {
                        owned[info.Name] = value;
                    }
                }
                return owned;
            }
        }

        public virtual SignatureData SignatureData
        {
            get { return null; }
        }

        /// <summary>Managed files to delete when the object is deleted.</summary>
        public virtual ArrayList ManagedDeletePaths
        {
            get { return mManagedDeletePaths; }
            set { mManagedDeletePaths = value ?? new ArrayList(); }
        }

        public void AddUpdatedObject(UpdatedObject obj)
        {
            mUpdatedObjects.Add(obj);
        }

        IBacchusGenericBusinessBase IBacchusGenericBusinessBase.Clone()
        {
            return Clone();
        }

        /// <summary>Copies the values (not the identity) of another object of the same type.</summary>
        public virtual bool CopyFrom(IBacchusGenericBusinessBase item)
        {
            T source = item as T;
            if (source == null)
            {
                return false;
            }
            T copy = (T)Csla.Core.ObjectCloner.Clone(source);
            foreach (FieldInfo info in StoreFields(GetType()))
            {
                if (info.Name == "mID" || info.Name == "mParent" || info.Name == "mObservers" || info.Name == "mObserverFilters" || info.Name == "mStoreVersion")
                {
                    continue;
                }
                info.SetValue(this, info.GetValue(copy));
            }
            foreach (object child in OwnedChildren())
            {
                AdoptChild(child);
            }
            MarkDirty();
            return true;
        }

        /// <summary>Makes this object the parent of a child object or list.</summary>
        protected void AdoptChild(object child)
        {
            IStoreItem item = child as IStoreItem;
            if (item != null)
            {
                item.StoreParent = this;
            }
            IStoreList list = child as IStoreList;
            if (list != null)
            {
                list.SetOwner(this);
            }
        }

        #endregion

        #region Store

        /// <summary>Child objects and lists held in fields of this object.</summary>
        protected IEnumerable<object> OwnedChildren()
        {
            foreach (FieldInfo info in StoreFields(GetType()))
            {
                if (info.Name == "mParent" || info.IsDefined(typeof(ReferenceFieldAttribute), false))
                {
                    continue;
                }
                object value = info.GetValue(this);
                if (value is IStoreList || (value is IStoreItem && value != mParent))
                {
                    yield return value;
                }
            }
        }

        static readonly Dictionary<Type, FieldInfo[]> mFieldCache = new Dictionary<Type, FieldInfo[]>();

        static FieldInfo[] StoreFields(Type type)
        {
            lock (mFieldCache)
            {
                FieldInfo[] fields;
                if (!mFieldCache.TryGetValue(type, out fields))
                {
                    List<FieldInfo> list = new List<FieldInfo>();
                    for (Type t = type; t != null && t.Assembly == typeof(ObjectStore).Assembly; t = t.BaseType)
                    {
                        list.AddRange(t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly));
                    }
                    fields = list.ToArray();
                    mFieldCache[type] = fields;
                }
                return fields;
            }
        }

        /// <summary>Gives IDs to this object and its new children.</summary>
        protected void AssignIds()
        {
            AssignIds(this, new HashSet<object>(ReferenceEqualityComparer.Instance));
        }

        static void AssignIds(object node, HashSet<object> visited)
        {
            if (node == null || !visited.Add(node))
            {
                return;
            }
            IStoreItem item = node as IStoreItem;
            if (item != null)
            {
                if (item.StoreID <= 0)
                {
                    item.StoreID = ObjectStore.NextId(item.StoreTable);
                }
                BacchusBusinessBaseHelper.Children(node, c => AssignIds(c, visited));
                return;
            }
            IStoreList list = node as IStoreList;
            if (list != null)
            {
                foreach (object child in (IEnumerable)list)
                {
                    AssignIds(child, visited);
                }
            }
        }

        /// <summary>After a save: this object and its children are clean and old.</summary>
        public virtual void AcceptSaved()
        {
            MarkOld();
            foreach (object child in OwnedChildren())
            {
                IStoreItem item = child as IStoreItem;
                if (item != null)
                {
                    item.AcceptSaved();
                }
                IStoreList list = child as IStoreList;
                if (list != null)
                {
                    list.AcceptSaved();
                }
            }
        }

        /// <summary>Called before the object is written: set computed values, numbers, dates.</summary>
        protected virtual void OnSaving()
        {
        }

        /// <summary>Called after the object was written.</summary>
        protected virtual void OnSaved()
        {
        }

        /// <summary>Called before the object is removed from the store.</summary>
        protected virtual void OnDeleting()
        {
        }

        protected override void DataPortal_Insert()
        {
            WriteToStore();
        }

        protected override void DataPortal_Update()
        {
            if (IsDeleted)
            {
                DataPortal_DeleteSelf();
                return;
            }
            WriteToStore();
        }

        protected override void DataPortal_DeleteSelf()
        {
            OnDeleting();
            if (mID > 0)
            {
                ObjectStore.Remove(StoreTable, mID);
            }
            MarkNew();
            Publish("Deleted");
        }

        private void WriteToStore()
        {
            bool inserted = mID <= 0;
            if (mOverwriteOnSave)
            {
                // The user chose to keep their changes over the stored ones.
                mOverwriteOnSave = false;
                T current = inserted ? null : ObjectStore.Get<T>(StoreTable, mID);
                if (current != null)
                {
                    mStoreVersion = current.mStoreVersion;
                }
            }
            else
            {
                if (!inserted && ChecksConcurrency && !IsChild)
                {
                    T stored = ObjectStore.Get<T>(StoreTable, mID);
                    if (stored != null && stored.mStoreVersion != mStoreVersion)
                    {
                        FailConcurrency("Concurrency", "The record was changed by someone else after it was opened.");
                    }
                }
                CheckBeforeSave();
            }
            OnSaving();
            AssignIds();
            AcceptSaved();
            mStoreVersion++;
            ObjectStore.Put(StoreTable, mID, StoreRow());
            OnSaved();
            Publish(inserted ? "Added" : UpdatedEventName);
        }

        /// <summary>
        /// The row written for the object. A child written to its own table (a managed list's item, a detached
        /// clone) is stored as a record of its own, without its owner and child mark, so that a fetched copy
        /// saves on its own.
        /// </summary>
        private object StoreRow()
        {
            if (!IsChild)
            {
                return this;
            }
            T row = (T)Activator.CreateInstance(typeof(T), true);
            row.CopyStoreFieldsFrom((T)Csla.Core.ObjectCloner.Clone(this));
            row.MarkOld();
            return row;
        }

        /// <summary>True for types whose saves are refused when the stored record changed since the object was read.</summary>
        protected virtual bool ChecksConcurrency
        {
            get { return false; }
        }

        /// <summary>Counts a write of the object made by its owner (not through its own save).</summary>
        internal void CountStoreWrite()
        {
            mStoreVersion++;
        }

        /// <summary>Checks against the store made before anything is written; they call FailConcurrency to refuse the save.</summary>
        protected virtual void CheckBeforeSave()
        {
        }

        /// <summary>Refuses the save: adds a broken rule named after the conflict (GetConcurrencyRule finds it) and throws.</summary>
        protected void FailConcurrency(string ruleName, string description)
        {
            BrokenRulesCollection.Remove(ruleName);
            BrokenRulesCollection.Add(new BrokenRule(ruleName, description, "ID"));
            throw new Csla.DataPortalException(description, null, this);
        }

        /// <summary>The event name published on the type's channel when a stored object was saved again.</summary>
        protected virtual string UpdatedEventName
        {
            get { return "Updated"; }
        }

        /// <summary>Lookup lists (by cache name) that show objects of this type.</summary>
        protected virtual string[] LookupListNames
        {
            get { return new string[0]; }
        }

        /// <summary>Tells the type's event channel (its type name) about the change, and drops cached lookup lists of the type.</summary>
        private void Publish(string eventName)
        {
            if (!IsChild)
            {
                PublishChange(eventName);
            }
        }

        /// <summary>Publishes a change of the object (also for items saved by their list).</summary>
        internal void PublishChange(string eventName)
        {
            string[] lists = LookupListNames;
            if (lists.Length > 0)
            {
                OblaVo.Bacchus.Core.Components.LookupListCache.Instance.UpdateLists(this, lists);
            }
            EventChannels.Publish(this, typeof(T).Name, new ObserverEventArgs(eventName, this));
        }

        /// <summary>Removes the stored row with the ID of this type.</summary>
        protected static void DeleteFromStore(string table, int id)
        {
            ObjectStore.Remove(table, id);
        }

        /// <summary>Fetches the stored object with the ID through the data portal; its ID stays -1 when there is none.</summary>
        protected static T FetchByID(int id)
        {
            return Csla.DataPortal.Fetch<T>(new Csla.SingleCriteria<T, int>(id));
        }

        /// <summary>Creates a new object through the data portal.</summary>
        protected static T CreateNew()
        {
            return Csla.DataPortal.Create<T>();
        }

        /// <summary>A new object with its rules checked.</summary>
        protected static T CreateChecked()
        {
            T item = CreateNew();
            item.ValidationRules.CheckRules();
            return item;
        }

        /// <summary>Fresh copies of all stored objects of this type.</summary>
        protected internal static List<T> FetchAllFromStore()
        {
            return FetchAllFromStore(item => true);
        }

        /// <summary>Fresh copies of the stored objects of this type that match accepts (it reads the stored rows).</summary>
        protected internal static List<T> FetchAllFromStore(Func<T, bool> match)
        {
            List<T> items = ObjectStore.All<T>(typeof(T).Name, match);
            foreach (T item in items)
            {
                item.AfterFetch();
            }
            return items;
        }

        /// <summary>A fresh copy of one stored object as lists hold it, or null.</summary>
        protected static T FetchOneFromStore(int id)
        {
            T item = ObjectStore.Get<T>(typeof(T).Name, id);
            if (item != null)
            {
                item.AfterFetch();
            }
            return item;
        }

        /// <summary>Loads the stored object named by a SingleCriteria of its ID.</summary>
        protected override void DataPortal_Fetch(object criteria)
        {
            Csla.SingleCriteria<T, int> byId = criteria as Csla.SingleCriteria<T, int>;
            if (byId == null)
            {
                throw new ArgumentException("Unknown criteria for " + typeof(T).Name, "criteria");
            }
            LoadFromStore(byId.Value);
        }

        /// <summary>Copies the stored fields (identity included) of another object of the type into this one.</summary>
        protected void CopyStoreFieldsFrom(T source)
        {
            foreach (FieldInfo info in StoreFields(GetType()))
            {
                if (info.Name == "mObservers" || info.Name == "mParent" || info.IsNotSerialized)
                {
                    continue;
                }
                info.SetValue(this, info.GetValue(source));
            }
            foreach (object child in OwnedChildren())
            {
                AdoptChild(child);
            }
        }

        /// <summary>Copies the stored row with the ID into this object; false when there is none.</summary>
        protected bool LoadFromStore(int id)
        {
            T stored = ObjectStore.Get<T>(StoreTable, id);
            if (stored == null)
            {
                mID = -1;
                return false;
            }
            foreach (FieldInfo info in StoreFields(GetType()))
            {
                if (info.Name == "mObservers" || info.Name == "mParent" || info.IsNotSerialized)
                {
                    continue;
                }
                info.SetValue(this, info.GetValue(stored));
            }
            foreach (object child in OwnedChildren())
            {
                AdoptChild(child);
            }
            AfterFetch();
            ValidationRules.CheckRules();
            return true;
        }

        /// <summary>Called on a copy just taken from the store.</summary>
        protected virtual void AfterFetch()
        {
            mObservers = null;
            mObserverFilters = null;
        }

        #endregion
    }

    /// <summary>Identity comparison for graph walks.</summary>
    internal sealed class ReferenceEqualityComparer : IEqualityComparer<object>
    {
        public static readonly ReferenceEqualityComparer Instance = new ReferenceEqualityComparer();

        bool IEqualityComparer<object>.Equals(object x, object y)
        {
            return ReferenceEquals(x, y);
        }

        int IEqualityComparer<object>.GetHashCode(object obj)
        {
            return RuntimeHelpers.GetHashCode(obj);
        }
    }

    /// <summary>Walks the child objects and lists held in fields of a store item.</summary>
    internal static class BacchusBusinessBaseHelper
    {
        public static void Children(object node, Action<object> visit)
        {
            for (Type t = node.GetType(); t != null && t.Assembly == typeof(ObjectStore).Assembly; t = t.BaseType)
            {
                foreach (FieldInfo info in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (info.Name == "mParent" || info.IsDefined(typeof(ReferenceFieldAttribute), false))
                    {
                        continue;
                    }
                    object value = info.GetValue(node);
                    if (value is IStoreList || value is IStoreItem)
                    {
                        visit(value);
                    }
                }
            }
        }
    }
}
