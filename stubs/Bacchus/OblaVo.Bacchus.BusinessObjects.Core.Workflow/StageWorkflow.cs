// Stand-in for the application's business objects: the bases of the stage workflows of incidents and templates.
using System;

namespace OblaVo.Bacchus.BusinessObjects.Core.Workflow
{
    /// <summary>The place of a stage (of type S) in a workflow.</summary>
    [Serializable]
    public abstract class StageWorkflowItem<T, S> : WorkflowItem<T>
        where T : StageWorkflowItem<T, S>
        where S : BacchusBusinessBase<S>
    {
        [ReferenceField]
        private S mStage;

        protected StageWorkflowItem()
        {
        }

        protected StageWorkflowItem(S stage, int sortOrder)
        {
            mStage = stage;
            SetSortOrder(sortOrder);
        }

        /// <summary>The stage this item places.</summary>
        public S Stage
        {
            get { return mStage; }
        }

        public int StageID
        {
            get { return mStage == null ? -1 : mStage.ID; }
        }

        public override int RelatedItemID
        {
            get { return StageID; }
        }
    }

    /// <summary>The workflow order of stages of type S.</summary>
    [Serializable]
    public abstract class StageWorkflowCollection<T, C, S> : WorkflowCollection<T, C>
        where T : StageWorkflowCollection<T, C, S>
        where C : StageWorkflowItem<C, S>
        where S : BacchusBusinessBase<S>
    {
        internal C ItemForStage(S stage)
        {
            foreach (C item in this)
            {
                if (ReferenceEquals(item.Stage, stage))
                {
                    return item;
                }
            }
            return null;
        }

        internal void RemoveForStage(S stage)
        {
            C item = ItemForStage(stage);
            if (item != null)
            {
                Remove(item);
                Renumber();
            }
        }
    }
}
