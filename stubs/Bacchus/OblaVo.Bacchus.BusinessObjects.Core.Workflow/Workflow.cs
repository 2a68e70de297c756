// Stand-in for the application's business objects: workflow items (the order in which stages run).
using System;
using System.Collections.Generic;

namespace OblaVo.Bacchus.BusinessObjects.Core.Workflow
{
    /// <summary>The place of an item (a stage) in a workflow.</summary>
    [Serializable]
    public abstract class WorkflowItem<T> : BacchusBusinessBase<T> where T : WorkflowItem<T>
    {
        private int mWorkflowSortOrder;

        protected WorkflowItem()
        {
            MarkAsChild();
        }

        /// <summary>Position in the workflow (1, 2, 3...).</summary>
        public int WorkflowSortOrder
        {
            get { return mWorkflowSortOrder; }
            set { SetField(ref mWorkflowSortOrder, value); }
        }

        protected void SetSortOrder(int value)
        {
            mWorkflowSortOrder = value;
        }

        /// <summary>The ID of the item placed (the stage).</summary>
        public abstract int RelatedItemID { get; }

        /// <summary>The text shown for the item.</summary>
        public abstract string DisplayText { get; }

        public override string FriendlyName
        {
            get { return DisplayText; }
        }
    }

    /// <summary>The items of a workflow, numbered 1..n in order.</summary>
    [Serializable]
    public abstract class WorkflowCollection<T, C> : BacchusBusinessListBase<T, C>
        where T : WorkflowCollection<T, C>
        where C : WorkflowItem<C>
    {
        protected WorkflowCollection()
        {
            MarkAsChild();
        }

        /// <summary>The item placing the related item with the ID, or null.</summary>
        public C GetWorkflowItemByRelatedItemID(int relatedItemID)
        {
            foreach (C item in this)
            {
                if (item.RelatedItemID == relatedItemID)
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>The items in workflow order.</summary>
        public List<C> InOrder()
        {
            List<C> items = new List<C>(this);
            items.Sort((a, b) => a.WorkflowSortOrder.CompareTo(b.WorkflowSortOrder));
            return items;
        }

        /// <summary>Inserts an item at a workflow position (0-based; -1 or beyond the end = last).</summary>
        protected void InsertAt(C item, int position)
        {
            List<C> ordered = InOrder();
            if (position < 0 || position > ordered.Count)
            {
                position = ordered.Count;
            }
            ordered.Insert(position, item);
            Add(item);
            for (int i = 0; i < ordered.Count; i++)
            {
                if (ordered[i].WorkflowSortOrder != i + 1)
                {
                    ordered[i].WorkflowSortOrder = i + 1;
                }
            }
        }

        /// <summary>Numbers the items 1..n keeping their order.</summary>
        public void Renumber()
        {
            List<C> ordered = InOrder();
            for (int i = 0; i < ordered.Count; i++)
            {
                if (ordered[i].WorkflowSortOrder != i + 1)
                {
                    ordered[i].WorkflowSortOrder = i + 1;
                }
            }
        }
    }
}
