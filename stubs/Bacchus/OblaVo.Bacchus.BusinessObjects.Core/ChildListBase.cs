// Stand-in for the application's business objects: the base of the child collections of an object.
using System;

namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>An editable list of the child objects of one object, found by ID.</summary>
    [Serializable]
    public abstract class ChildListBase<T, C> : BacchusBusinessListBase<T, C>
        where T : ChildListBase<T, C>
        where C : Csla.Core.IEditableBusinessObject
    {
        protected ChildListBase()
        {
            MarkAsChild();
        }

        public C ItemByID(int id)
        {
            return FindByID(id);
        }
    }
}
