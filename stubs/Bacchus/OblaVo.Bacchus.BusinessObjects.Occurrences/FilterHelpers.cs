// Stand-in for the application's business objects: the filters the launchpad and task pane lay over cached lists.
using System;
using System.Collections;
using OblaVo.Bacchus.BusinessObjects.Core.Folders;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>Filter providers (item, filter) for filtered views of cached lists.</summary>
    public static class FilterHelpers
    {
        /// <summary>
        /// Summary fields a keyword search can look in: text fields that are not confidential; a non-empty
        /// text filter also keeps only the fields whose name contains it.
        /// </summary>
        public static bool SummaryUIElementFilter(object item, object filter)
        {
            ROSummaryUIElement field = item as ROSummaryUIElement;
            if (field == null || field.IsConfidential || !String.Equals(field.DataType, "string", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            string text = filter as string;
            return String.IsNullOrEmpty(text) || (field.FieldName ?? String.Empty).IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0;
        }

        /// <summary>Occurrence folders whose ID is in the filter's ID list (the folders chosen in the settings).</summary>
        public static bool OccurrenceFoldersFilter(object item, object filter)
        {
            return InIdList(item, filter);
        }

        /// <summary>Incident, stage and action folders whose ID is in the filter's ID list.</summary>
        public static bool IncidentFoldersFilter(object item, object filter)
        {
            return InIdList(item, filter);
        }

        private static bool InIdList(object item, object filter)
        {
            IFolder folder = item as IFolder;
            IEnumerable ids = filter as IEnumerable;
            if (folder == null || ids == null || filter is string)
            {
                return false;
            }
            foreach (object id in ids)
            {
                if (id != null && Convert.ToInt32(id) == folder.ID)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
