// Stand-in for the application's business objects: the bases of the numbered children of an incident stage (actions, findings).
using System;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A numbered child of an incident stage with a description.</summary>
    [Serializable]
    public abstract class StageChildBase<T> : BacchusBusinessBase<T>
        where T : StageChildBase<T>
    {
        private int mNumber;
        private string mDescription = String.Empty;

        protected StageChildBase()
        {
            MarkAsChild();
        }

        /// <summary>The number within its stage ("1", "2"...), empty until numbered.</summary>
        public string Number
        {
            get { return mNumber > 0 ? mNumber.ToString() : String.Empty; }
        }

        internal int NumberValue
        {
            get { return mNumber; }
            set { mNumber = value; }
        }

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }

        public int StageID
        {
            get
            {
                OccurrenceIncidentStage stage = GetParentStage();
                return stage == null ? -1 : stage.ID;
            }
        }

        public int IncidentID
        {
            get
            {
                OccurrenceIncidentStage stage = GetParentStage();
                return stage == null ? -1 : stage.IncidentID;
            }
        }

        public override int ParentID
        {
            get { return StageID; }
        }

        public OccurrenceIncidentStage GetParentStage()
        {
            return FindOwner<OccurrenceIncidentStage>();
        }
    }

    /// <summary>The numbered children of a stage: a new child takes the next number (numbers of removed children are not reused).</summary>
    [Serializable]
    public abstract class StageChildrenBase<T, C> : ChildListBase<T, C>
        where T : StageChildrenBase<T, C>
        where C : StageChildBase<C>
    {
        protected int NextNumber()
        {
            int max = 0;
            foreach (C child in this)
            {
                max = Math.Max(max, child.NumberValue);
            }
            foreach (C child in DeletedList)
            {
                max = Math.Max(max, child.NumberValue);
            }
            return max + 1;
        }

        internal void NumberItems()
        {
            foreach (C child in this)
            {
                if (child.NumberValue <= 0)
                {
                    child.NumberValue = NextNumber();
                }
            }
        }
    }
}
