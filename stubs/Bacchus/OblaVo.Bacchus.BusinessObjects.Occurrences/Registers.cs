// Stand-in for the application's business objects: shared bases of the registers fetched by condition that follow the store.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A register of records that meet a condition, following the store.</summary>
    [Serializable]
    public abstract class LiveRegister<T, C> : BacchusBusinessListBase<T, C>, IBacchusRootListBase, ILiveList
        where T : LiveRegister<T, C>
        where C : class, Csla.Core.IEditableBusinessObject, IStoreItem
    {
        [NonSerialized]
        private Condition mCondition;
        [NonSerialized]
        private bool mAddsNew;

        protected LiveRegister()
        {
        }

        /// <summary>With addsNew, records that newly meet the condition join; a page (follow false) is not followed itself: the list it is merged into follows the store.</summary>
        protected LiveRegister(Condition condition, bool addsNew, bool follow)
        {
            mCondition = condition;
            mAddsNew = addsNew;
            if (follow)
            {
                LiveLists.Register(this);
            }
        }

        /// <summary>All records that meet the condition, in register order.</summary>
        protected abstract List<C> Fetch(Condition condition);

        /// <summary>Follows a change of the store.</summary>
        protected abstract void StoreChanged(string table, int id);

        void ILiveList.StoreChanged(string table, int id)
        {
            StoreChanged(table, id);
        }

        /// <summary>Loads a page of the records that meet the condition (all with pageSize 0).</summary>
        protected T Fetched(int pageIndex, int pageSize)
        {
            Load(Paging.Page(Fetch(mCondition), pageIndex, pageSize));
            return (T)this;
        }

        /// <summary>Puts the stored copy of a record in place of its row; drops the row when the record is gone or no longer meets the condition; with joins a record that newly meets it is added.</summary>
        protected void Refresh(int id, C stored, bool joins)
        {
            C current = FindByID(id);
            int index = current == null ? -1 : IndexOf(current);
            if (stored == null || (mCondition != null && !mCondition.Evaluate(stored)))
            {
                if (current != null)
                {
                    RemoveItemNoDelete(current);
                }
            }
            else if (index >= 0 || (joins && mAddsNew))
            {
                ReplaceItemNoDelete(index, stored);
            }
        }

        /// <summary>Adds the records of a fetched page (not those already there) and takes over its condition, so new records that meet it join.</summary>
        public void ApplyList(T page)
        {
            if (page.mAddsNew)
            {
                mCondition = page.mCondition;
                mAddsNew = true;
            }
            Load(new List<C>(page).FindAll(o => FindByID(o.StoreID) == null));
        }

        public C ItemByID(int id)
        {
            return FindByID(id);
        }
    }

    /// <summary>A row of an incident register.</summary>
    public interface IIncidentRow
    {
        int ID { get; }
        int IncidentID { get; }
    }

    /// <summary>A read-only register of rows of the incidents (stages, actions) that meet a condition, following the store.</summary>
    [Serializable]
    public abstract class IncidentRowRegister<T, C> : BacchusReadOnlyListBase<T, C>, ILiveList
        where T : IncidentRowRegister<T, C>
        where C : class, IIncidentRow
    {
        [NonSerialized]
        private Condition mCondition;
        [NonSerialized]
        private bool mAddsNew;

        protected IncidentRowRegister()
        {
        }

        /// <summary>With addsNew, rows that newly meet the condition join; a page (follow false) is not followed itself: the list it is merged into follows the store.</summary>
        protected IncidentRowRegister(Condition condition, bool addsNew, bool follow)
        {
            mCondition = condition;
            mAddsNew = addsNew;
            if (follow)
            {
                LiveLists.Register(this);
            }
        }

        /// <summary>Adds the rows of the incident that meet the condition.</summary>
        protected abstract void AddRows(OccurrenceIncident incident, Condition condition, List<C> rows);

        /// <summary>Fills the register with a page of the rows that meet the condition (all with pageSize 0).</summary>
        protected T Fetched(int pageIndex, int pageSize)
        {
            List<C> found = new List<C>();
            foreach (OccurrenceIncident incident in OccurrenceIncident.AllIncidents())
            {
                AddRows(incident, mCondition, found);
            }
            Fill(Paging.Page(found, pageIndex, pageSize));
            return (T)this;
        }

        /// <summary>Follows the store: the rows of a changed incident are built again.</summary>
        void ILiveList.StoreChanged(string table, int id)
        {
            if (table != "OccurrenceIncident")
            {
                return;
            }
            List<C> fresh = new List<C>();
            OccurrenceIncident incident = OccurrenceIncident.FetchStored(id);
            if (incident != null)
            {
                AddRows(incident, mCondition, fresh);
            }
            List<C> rows = new List<C>(this);
            if (!mAddsNew)
            {
                fresh = fresh.FindAll(f => rows.Exists(r => r.ID == f.ID));
            }
            Fill(LiveLists.ReplaceIncidentRows(rows, r => r.IncidentID, id, fresh));
        }

        /// <summary>Adds the rows of a fetched page (not those already there) and takes over its condition, so new rows that meet it join.</summary>
        public void MergeList(T page)
        {
            if (page.mAddsNew)
            {
                mCondition = page.mCondition;
                mAddsNew = true;
            }
            List<C> items = new List<C>(this);
            foreach (C item in page)
            {
                if (!items.Exists(i => i.ID == item.ID))
                {
                    items.Add(item);
                }
            }
            Fill(items);
        }
    }
}
