/*
 * Builds the field tree that occurrence filters offer and supplies lookup lists and extra verbs
 * for those fields. AddFieldsTo adds a fixed Details group, one group per UIElement category
 * holding its dynamic fields, searchable-column sub-fields for list-reference elements, and
 * Attachments and Notes groups. A parent and prefix let the same fields be nested under another
 * entity's path. OccurrenceFieldDefCollection, when asked for a lookup list, delegates to
 * OccurrenceFieldsUtils, which adds a ReferenceListContains verb for multi-select fields and
 * resolves Status and UIElement lists.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using OblaVo.ActiveObjects;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.ManagedLists;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Customisation;


namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// Class OccurrenceFields
    /// </summary>
    public class OccurrenceFields
    {
        /// <summary>
        /// Static and replaced by each Get() call, so it holds the most recent collection for all
        /// callers.
        /// </summary>
        private static OccurrenceFieldDefCollection mOccurrenceFields;

        /// <summary>
        /// Gets the fields.
        /// </summary>
        /// <returns>FieldDefCollection.</returns>
        public static FieldDefCollection Get()
        {
            mOccurrenceFields = new OccurrenceFieldDefCollection();
            Get(mOccurrenceFields);
            return mOccurrenceFields;
        }

        /// <summary>
        /// Gets the fields to the specified fields collection.
        /// </summary>
        /// <param name="fields">The fields.</param>
        public static void Get(FieldDefCollection fields)
        {
            // Clearing first lets the same collection be refilled without duplicate fields.
            fields.Clear();
            // Root use: no parent and no prefix, so paths look like "Occurrence.Number".
            AddFieldsTo(fields, null, string.Empty);
        }

        /// <summary>
        /// Adds the fields to the specified collection.
        /// </summary>
        /// <param name="fields">The fields.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="prefix">The prefix.</param>
        public static void AddFieldsTo(FieldDefCollection fields, FieldDef parent, string prefix)
        {
            AddFieldsTo(fields, parent, prefix, false);
        }

        /// <summary>
        /// Adds the fields to the specified collection, optionally excluding incidents.
        /// </summary>
        /// <param name="fields">The fields.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="prefix">The prefix.</param>
        public static void AddFieldsTo(FieldDefCollection fields, FieldDef parent, string prefix, bool excludeIncidentFields)
        {
            // The prefix is concatenated as is, so it must carry its own separator, e.g. "Action."
            // gives "Action.Occurrence.Title". The two branches differ only in whether
            // Occurrence.Status is included.
            FieldDef details = new FieldDef(parent, "Details");
            if (excludeIncidentFields)
            {
                fields.Add(details,
                    new FieldDef(details, prefix + "Occurrence.ReportTypeID", OblaVo.Metadata.DataType.ReferenceNumber),
                    new FieldDef(details, prefix + "Occurrence.ReportTypeID.Name", OblaVo.Metadata.DataType.String),
                    new FieldDef(details, prefix + "Occurrence.Number", OblaVo.Metadata.DataType.String),
                    new FieldDef(details, prefix + "Occurrence.ReportedByPersonID", OblaVo.Metadata.DataType.ReferenceNumber),
                    new FieldDef(details, prefix + "Occurrence.ReportedByPersonID.FullName", OblaVo.Metadata.DataType.String),
                    new FieldDef(details, prefix + "Occurrence.ReportedDate", OblaVo.Metadata.DataType.Date),
                    new FieldDef(details, prefix + "Occurrence.IsMOR", OblaVo.Metadata.DataType.Boolean),
                    new FieldDef(details, prefix + "Occurrence.IsConfidential", OblaVo.Metadata.DataType.Boolean),
                    new FieldDef(details, prefix + "Occurrence.LocationID", OblaVo.Metadata.DataType.VariableReference),
                    new FieldDef(details, prefix + "Occurrence.LocationID.Name", OblaVo.Metadata.DataType.String),
                    new FieldDef(details, prefix + "Occurrence.Title", OblaVo.Metadata.DataType.String));
            }
            else
            {
                fields.Add(details,
                    new FieldDef(details, prefix + "Occurrence.ReportTypeID", OblaVo.Metadata.DataType.ReferenceNumber),
                    new FieldDef(details, prefix + "Occurrence.ReportTypeID.Name", OblaVo.Metadata.DataType.String),
                    new FieldDef(details, prefix + "Occurrence.Number", OblaVo.Metadata.DataType.String),
                    new FieldDef(details, prefix + "Occurrence.ReportedByPersonID", OblaVo.Metadata.DataType.ReferenceNumber),
                    new FieldDef(details, prefix + "Occurrence.ReportedByPersonID.FullName", OblaVo.Metadata.DataType.String),
                    new FieldDef(details, prefix + "Occurrence.ReportedDate", OblaVo.Metadata.DataType.Date),
                    new FieldDef(details, prefix + "Occurrence.Status", OblaVo.Metadata.DataType.ReferenceNumber),
                    new FieldDef(details, prefix + "Occurrence.IsMOR", OblaVo.Metadata.DataType.Boolean),
                    new FieldDef(details, prefix + "Occurrence.IsConfidential", OblaVo.Metadata.DataType.Boolean),
                    new FieldDef(details, prefix + "Occurrence.LocationID", OblaVo.Metadata.DataType.VariableReference),
                    new FieldDef(details, prefix + "Occurrence.LocationID.Name", OblaVo.Metadata.DataType.String),
                    new FieldDef(details, prefix + "Occurrence.Title", OblaVo.Metadata.DataType.String));
            }

            // === fields from UIElement
            try
            {
                // If anything in this block throws, the exception is swallowed; the fields added
                // so far stay, and the Attachments and Notes groups below are still built.
                ROTableInfoList rotables = ROTableInfoList.GetROTableInfoList();
                // Sorting by category and then label fixes the order of the category groups and of
                // the fields inside each group.
                foreach (UIElement elem in UIElementList.GetUIElementList().Cast<UIElement>()
                                                                            .OrderBy(e => e.CategoryName).ThenBy(e =>  e.DefaultLabel))
                {
                    string category = elem.CategoryName;
                    // A category group is created under the parent the first time one of its
                    // elements appears and reused after that.
                    FieldDef categoryField = fields[category];
                    if (categoryField == null)
                    {
                        fields.Add(categoryField = new FieldDef(parent, category));
                    }

                    // e.g. an empty prefix and ElementName "Severity" give "Occurrence.Severity",
                    // titled by the element's FieldName.
                    string field = string.Format("{0}Occurrence.{1}", prefix, elem.ElementName);
                    string title = elem.FieldName;
                    OblaVo.Metadata.DataType dataType = GetDataType(elem);
                    FieldDef fieldDef = new FieldDef(categoryField, field, title, dataType);
                    fields.Add(fieldDef);
                    // List-reference elements get one String child field per searchable column of
                    // their table, e.g. "Occurrence.Severity.Code", titled "<FieldName> Code".
                    if (elem.DataType == "list-reference" && elem.DataType == "list-reference")
                    {
                        ROTableInfo rotable = rotables.ItemByID(elem.ListID);
                        foreach (string colName in rotable.SearchableColumnNames)
                        {
                            fields.Add(new FieldDef(fieldDef,
                                string.Format("{0}Occurrence.{1}.{2}", prefix, elem.ElementName, colName),
                                string.Format("{0} {1}", elem.FieldName, colName),
                                colName,
                                OblaVo.Metadata.DataType.String));
                        }
                    }
                }
            }
            catch (Exception) { }

            // === attachments field(s)
            FieldDef attachments = new FieldDef(parent, "Attachments", true);
            fields.Add(
                attachments,
                new FieldDef(attachments, prefix + "Occurrence.OccurrenceAttachment.Name", OblaVo.Metadata.DataType.String));

            // === notes field(s)
            FieldDef notes = new FieldDef(parent, "Notes", true);
            fields.Add(
                notes,
                new FieldDef(notes, prefix + "Occurrence.OccurrenceNote.NoteText", OblaVo.Metadata.DataType.String),
                new FieldDef(notes, prefix + "Occurrence.OccurrenceNote.CreatedByPersonID", OblaVo.Metadata.DataType.ReferenceNumber),
                new FieldDef(notes, prefix + "Occurrence.OccurrenceNote.CreatedByPersonID.FullName", OblaVo.Metadata.DataType.String));
        }

        /// <summary>
        /// Map metadata datatypes to active object datatypes
        /// </summary>
        /// <param name="uiElement">the ui element whose datatype we want to be mapped to an activeobject datatype</param>
        /// <returns>a data type meetadata object</returns>
        private static OblaVo.Metadata.DataType GetDataType(UIElementBase<UIElement> uiElement)
        {
            // Unrecognised type strings map to DataType.None.
            switch (uiElement.DataType)
            {
                case "boolean":
                    {
                        return OblaVo.Metadata.DataType.Boolean;
                    }
                case "date":
                    {
                        return OblaVo.Metadata.DataType.Date;
                    }
                case "string":
                    {
                        return OblaVo.Metadata.DataType.String;
                    }
                case "numeric":
                    {
                        return OblaVo.Metadata.DataType.Number;
                    }
                case "list":
                    {
                        return OblaVo.Metadata.DataType.ReferenceNumber;
                    }
                case "list-reference":
                    {
                        // For list-reference, a ListID above 3 maps to VariableReference, and 3 or
                        // below to ReferenceNumber.
                        if (uiElement.ListID > 3)
                        {
                            return OblaVo.Metadata.DataType.VariableReference;
                        }
                        else
                        {
                            return OblaVo.Metadata.DataType.ReferenceNumber;
                        }
                    }
                
            }
            return OblaVo.Metadata.DataType.None;
        }
    }


    /// <summary>
    /// Class OccurrenceFieldDefCollection
    /// </summary>
    [Subscribe("UIElement")]
    public class OccurrenceFieldDefCollection : FieldDefCollection
    {
        /// <summary>
        /// Initializes the lookup list.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="list">The list.</param>
        public override void InitLookupList(SimpleFilter sender, string fieldName, ref IList list)
        {
            // The base may fill the list; verbs are updated in every case, and the occurrence
            // lookup is tried only when the list is still null.
            base.InitLookupList(sender, fieldName, ref list);

            OccurrenceFieldsUtils.UpdateVerbs(sender, fieldName);

            if (list == null)
            {
                OccurrenceFieldsUtils.InitLookupList(fieldName, ref list);
            }
        }
    }

    /// <summary>
    /// Class OccurrenceFieldsUtils
    /// </summary>
    public static class OccurrenceFieldsUtils
    {
        /// <summary>
        /// Initializes the lookup list.
        /// </summary>
        /// <param name="fieldName">Name of the field.</param>
        /// <param name="list">The list.</param>
        public static void InitLookupList(string fieldName, ref IList list)
        {
            // Only exact two-part "Occurrence.X" paths are handled; prefixed or sub-column paths
            // such as "Occurrence.Severity.Code" leave the list as it is.
            string[] parts = fieldName.Split('.');
            if (parts.Length != 2 || parts[0] != "Occurrence")
            {
                return;
            }

            // Status is not a UIElement, so it takes the customised status list directly.
            if (parts[1].Equals("Status"))
            {
                list = CustomisedOccurrenceStatusList.GetOccurrenceStatusList();
                return;
            }

            UIElementList uiElements = UIElementList.GetUIElementList(
                new SimpleCondition("UIElement.ElementName", '=', parts[1]));

            // No match or an ambiguous match leaves the list unset.
            if (uiElements == null || uiElements.Count != 1)
            {
                return;
            }

            UIElement elem = uiElements[0];
            // "list" elements use their CheckList, "list-reference" elements their reference-list
            // lookup; any other type gets no list.
            switch (elem.DataType)
            {
                case "list":
                    {
                        list = elem.CheckList;
                        return;
                    }
                case "list-reference":
                    {
                        list = ReferenceListItemLookupList.GetReferenceListItemLookupList(elem.ListID);
                        return;
                    }
            }
        }

        /// <summary>
        /// Updates the verbs.
        /// </summary>
        /// <param name="filter">The filter.</param>
        /// <param name="fieldName">Name of the field.</param>
        public static void UpdateVerbs(SimpleFilter filter, string fieldName)
        {
            string[] parts = fieldName.Split('.');
            // Uses the second-to-last part, so prefixed paths qualify:
            // "Action.Occurrence.Severity" gives len 1, checks "Occurrence" and field "Severity",
            // while "Occurrence.Severity.Code" does not qualify.
            int len = parts.Length - 2;
            if (len >= 0 && parts[len] == "Occurrence")
            {
                BusinessObjectFieldDescriptor desc = BacchusClientMetadata.GetFieldDescriptor(parts[len], parts[len + 1]);
                if (desc != null && desc.IsMultiSelect)
                {
                    VerbCollection verbs = filter.GetVerbs();
                    int count = verbs.Count;
                    // A filter with no verbs is left unchanged.
                    if (count <= 0)
                    {
                        return;
                    }

                    // Returning when the verb is already present makes repeated calls add nothing.
                    foreach (Verb verb in verbs)
                    {
                        if (verb.Code == Operator.ReferenceListContains)
                        {
                            return;
                        }
                    }

                    // The inserted verbs take the data type of the first existing verb.
                    OblaVo.Metadata.DataType dataType = verbs[0].DataType;

                    VerbCollection newVerbs = new VerbCollection();
                    // Copies each verb, adding ReferenceListContains after the first and Break
                    // after index count/2; e.g. count 4 gives v0, Contains, v1, v2, Break, v3,
                    // while count 1 gives v0, Contains with no Break, because index 0 takes the
                    // first branch.
                    for (int i = 0; i < count; i++)
                    {
                        newVerbs.Add(verbs[i]);
                        if (i == 0) // add operator to list
                        {
                            newVerbs.Add(dataType, Operator.ReferenceListContains);
                        }
                        else if (i == count / 2) // add break to list
                        {
                            newVerbs.Add(dataType, Operator.Break);
                        }
                    }
                    // The rebuilt collection replaces the filter's verbs.
                    filter.SetVerbs(newVerbs);
                }
            }
        }
    }
}
