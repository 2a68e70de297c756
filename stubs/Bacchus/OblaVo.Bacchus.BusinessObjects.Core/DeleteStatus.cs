// Stand-in for the application's business objects: what deleting an object removes.
using System.Collections;

namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>The outcome of checking an object before it is deleted.</summary>
    public interface IDeleteStatusCheckResult
    {
        /// <summary>Managed attachment files that go with the object.</summary>
        ArrayList DeletableManagedAttachments { get; }
    }
}
