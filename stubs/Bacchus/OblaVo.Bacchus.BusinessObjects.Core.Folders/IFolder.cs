// Stand-in for the application's business objects: a folder (a user's own folder or a saved search) of one module.
using System.Collections.Generic;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Core.Folders
{
    /// <summary>
    /// A folder of one module: a user's own folder that records are filed in, or a saved search
    /// (a folder with a search condition).
    /// </summary>
    public interface IFolder
    {
        int ID { get; }

        string Name { get; set; }

        /// <summary>The saved search of a search folder; null for a user's own folder.</summary>
        Condition SearchCondition { get; set; }

        /// <summary>Whether the folder is shared with the other users.</summary>
        bool Published { get; set; }

        /// <summary>Files the records with these IDs in the folder.</summary>
        void AddRecords(IEnumerable<int> recordIDs);

        /// <summary>Takes the records with these IDs out of the folder.</summary>
        void RemoveRecords(IEnumerable<int> recordIDs);
    }
}
