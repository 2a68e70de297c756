/*
 * Holds string keys and names shared by the occurrences screens. Most are keys for fetching lookup
 * lists from the caches; the rest are an object context name and a property path.
 */
namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class Constants
    {
        #region Constants

        /// <summary>
        /// Each value must match the key its list is stored under exactly, and the compiler cannot
        /// check these strings.
        /// </summary>
        public const string ReportTypeLookupListKey = "ReportType";
        public const string IncidentStatusLookupListKey = "OccurrenceIncidentStatus";
        public const string StageTypeLookupListKey = "OccurrenceIncidentStageType";
        public const string DefaultActionLookupListKey = "DefaultAction";
        public const string FieldCategoryLookupListKey = "FieldCategory";
        public const string ReportFormLookupListKey = "ReportForm";
        public const string IncidentPriorityLookupListKey = "OccurrenceIncidentPriority";

        public const string SummaryUIElementLookupListName = "SummaryUIElementLookupList";
        public const string IncidentTemplateLookupListName = "OccurrenceIncidentTemplateLookupList";
        public const string OccurrenceObjectContext = "Occurrence";
        public const string FieldCategoryLookupListName = "FieldCategory";
        public const string IncidentCostCategoryLookupListName = "IncidentCostCategory";

        /// <summary>
        /// Dot-separated property path from an incident through its folder link down to the folder
        /// ID.
        /// </summary>
        public const string OccurrenceIncidentVirtualFolderIDPath =
            "OccurrenceIncident.OccurrenceIncidentFolderIncident.OccurrenceIncidentFolderID";

        public const string ClassificationListTypesLookupListKey = "ClassificationListType";
        public const string StandardEventsLookupListKey = "StandardEventTemplatesLookupList";
        #endregion
    }
}
