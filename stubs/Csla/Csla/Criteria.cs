// Replacement of the CSLA members this module uses: CriteriaBase and SingleCriteria (criteria naming the object type).
using System;

namespace Csla
{
    /// <summary>Criteria that name the type of business object they load.</summary>
    [Serializable]
    public abstract class CriteriaBase
    {
        private readonly Type mObjectType;

        protected CriteriaBase(Type type)
        {
            mObjectType = type;
        }

        /// <summary>The business object type the criteria load.</summary>
        public Type ObjectType
        {
            get { return mObjectType; }
        }
    }

    /// <summary>Criteria holding one value for business object type B.</summary>
    [Serializable]
    public class SingleCriteria<B, C> : CriteriaBase
    {
        private readonly C mValue;

        public SingleCriteria(C value)
            : base(typeof(B))
        {
            mValue = value;
        }

        /// <summary>The criteria value.</summary>
        public C Value
        {
            get { return mValue; }
        }
    }
}
