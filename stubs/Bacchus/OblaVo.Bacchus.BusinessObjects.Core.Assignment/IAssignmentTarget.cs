// Stand-in for the application's business objects: an object that reference items (occurrence types) can be assigned to.
using System.Collections;

namespace OblaVo.Bacchus.BusinessObjects.Core.Assignment
{
    /// <summary>An object holding a list of assigned reference items (by their IDs).</summary>
    public interface IAssignmentTarget
    {
        /// <summary>The assigned items.</summary>
        IList AssignedItems { get; }

        /// <summary>True when the reference item with the ID is assigned.</summary>
        bool IsAssigned(int referenceItemID);

        /// <summary>Assigns a reference item (an item of the source lookup list).</summary>
        void AssignItem(object referenceItem);

        /// <summary>Removes the assignment of the reference item with the ID.</summary>
        void UnassignItem(int referenceItemID);
    }
}
