// Stand-in for the host application's framework: maps form-field data types to storage kinds.
using Alsavia.SQL.Metadata;

namespace Gael.SQL.Bacchus
{
    /// <summary>The storage kind of a designed form field.</summary>
    public static class DataKindHelper
    {
        /// <summary>
        /// "string" and "boolean" are stored as strings, "numeric" as decimals, "date" as date-times,
        /// "list"/"list-reference" as list keys (several when multi-select); anything else is Unknown.
        /// </summary>
        public static DataKind GetElementDataKind(string dataType, int listID, bool isMultiSelect)
        {
            switch (dataType)
            {
                case "string":
                case "boolean":
                    return DataKind.String;
                case "numeric":
                    return DataKind.Decimal;
                case "date":
                    return DataKind.DateTime;
                case "list":
                case "list-reference":
                    return isMultiSelect ? DataKind.MultiList : DataKind.List;
                default:
                    return DataKind.Unknown;
            }
        }
    }
}
