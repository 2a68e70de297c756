/*
 * Runs the incident export. ExportIncidents opens an export dialog over freshly loaded copies of
 * the selected incidents and gives it DocumentExporterGetPropertyValue as the per-property
 * callback. That callback blanks reporter properties and confidential field values on confidential
 * occurrences unless the export includes confidential data, and otherwise defers to
 * GetPropertyValue, which fills in field names, reference-list items, classification codes and the
 * confidential flag. A reference-list value becomes a set of ListItem rows, and AddItem fills each
 * row's columns from the lookup that matches the list type. IdentityUtilsWrapper passes each
 * IIdentityUtils call through to the static IdentityUtils.
 */
using System;
using System.Collections;
using System.Linq;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Windows.Occurrences.Schema;
using ImportExport;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    public static class ExportHelper
    {

        /// <summary>
        /// Returns whatever the dialog's Execute returns. The using block disposes the dialog only
        /// after Execute has returned.
        /// </summary>
        public static bool ExportIncidents(BusinessObjectSelection selection, EventHandler<BusinessObjectExportedEventArgs> businessObjectExportedEventHandler)
        {
            // The result of the ExportEmployee permission check is passed to the dialog
            // constructor as ExportAllCols.
            bool ExportAllCols = AuthorisationManager.Instance.IsAllowed((Bacchus.Security.Common.SecurableCommandID)OblaVo.Bacchus.Security.Common.SecurableCommandID.ExportEmployee);
            using (var exportDialog = new ImportExportUI.ExportDialog(ExportAllCols))
            {
                exportDialog.HelpRequested += exportDialog_HelpRequested;
                
                var schema = Schemas.GetOccurrenceIncidentObjectSchema();
                // Selected items that are not OccurrenceIncident are skipped, and each incident is
                // reloaded by its ID. Select is deferred, so these loads run when the dialog
                // enumerates the sequence, not at this point.
                var occurrenceSelection = selection.OfType<OccurrenceIncident>().Select(i => (object)OccurrenceIncident.GetOccurrenceIncident(i.ID));

                string dialogTitle = TokenCustomiser.ResolveTokens("Export {Incidents}");

                // The dialog calls DocumentExporterGetPropertyValue for property values and raises
                // the caller's handler for exported objects.
                return exportDialog.Execute(null, dialogTitle, schema, occurrenceSelection, DocumentExporterGetPropertyValue, businessObjectExportedEventHandler);
            }
        }

        /// <summary>
        /// Casts sender to ExportDialog, so this handler only fits that dialog's HelpRequested
        /// event.
        /// </summary>
        static void exportDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            var exportDialog = (ImportExportUI.ExportDialog)sender;
            ApplicationHelp.DisplayHelpForKeyword(exportDialog, @"Help_File/Incidents module/EXPORTING_INCIDENTS.htm");
        }

        /// <summary>
        /// Export callback. It decides whether a value must be withheld before any default value is
        /// filled in.
        /// </summary>
        static void DocumentExporterGetPropertyValue(object sender, GetPropertyValueEventArgs e)
        {
            var wrapper = e.Wrapper;
            var wrappedObj = wrapper.InnerObject;

            //only exports that include confidential data keep the reporter of confidential occurrences.
            var occObj = wrappedObj as Occurrence;
            if (!e.IncludeConfidential)
            {
                // Any property whose name starts with ReportedByPerson is nulled here, not only a
                // property with exactly that name.
                if (occObj != null && occObj.IsConfidential
                && e.PropertyName.StartsWith("ReportedByPerson"))
                {
                    e.PropertyValue = null;
                    return;
                }
                // A data field carries its confidential flag on its UI element. The occurrence
                // that owns it is taken from GetInnerObject(2), and the value is nulled only when
                // both the element and that occurrence are confidential.
                var field = wrappedObj as BaseDataField;
                if (field != null)
                {
                    //if field is confidential and incident is confidential, exclude data from export.
                    var uiElement = field.GetUIElement();
                    if (uiElement.IsConfidential)
                    {
                        occObj = wrapper.GetInnerObject(2) as Occurrence;
                        if (occObj != null && occObj.IsConfidential)
                        {
                            e.PropertyValue = null;
                            return;
                        }
                    }
                }
            }

            //if data is not confidential, use default logic.
            GetPropertyValue(sender, e);
        }

        /// <summary>
        /// Sets PropertyValue only for FieldName, ReferenceListItems, Code and IsConfidential, and
        /// only when the wrapped object has the matching type. Any other name or type leaves
        /// e.PropertyValue unchanged.
        /// </summary>
        static void GetPropertyValue(object sender, GetPropertyValueEventArgs e)
        {
            var wrapper = e.Wrapper;
            var wrappedObj = wrapper.InnerObject;
            var field = wrappedObj as BaseDataField;
            if (wrappedObj != null)
            {
                var classificationItem = wrappedObj as OccurrenceIncidentClassification;
                switch (e.PropertyName)
                {
                    case "FieldName":
                        if (field != null)
                            e.PropertyValue = field.GetFieldName();
                        break;
                    case "ReferenceListItems":
                        var referenceListDataField = field as ReferenceListDataField;
                        if (referenceListDataField != null)
                            e.PropertyValue = referenceListDataField.GetReferenceListItems();
                        break;
                    case "Code":
                        if (classificationItem != null)
                            e.PropertyValue = classificationItem.GetCode();
                        break;
                    case "IsConfidential":
                        if (field != null)
                        {
                            //flag confidential fields.
                            var uiElement = field.GetUIElement();
                            // Only ever sets true. A non-confidential field keeps whatever value e
                            // already held.
                            if (uiElement.IsConfidential)
                            {
                                e.PropertyValue = true;
                            }
                        }
                        break;
                }
            }

        }
        /// <summary>
        /// Loads the classification item with the same ID and returns its Code.
        /// </summary>
        static string GetCode(this IBacchusGenericBusinessBase classification)
        {
            var item = ClassificationItem.GetClassificationItem(classification.ID);
            return item.Code;
        }
        /// <summary>
        /// Returns an empty string for a null field. Otherwise it returns the FieldName of the UI
        /// element found by the field's Name.
        /// </summary>
        static string GetFieldName(this IDataField dataField)
        {
            if (dataField == null) return string.Empty;
            return GetUIElement(dataField).FieldName;

        }
        /// <summary>
        /// Splits the stored value on commas, converts each part to an int and keeps only IDs above
        /// zero. For example, "12,0,7" gives two ListItems, for IDs 12 and 7, each filled by
        /// AddItem from the element's ListID. An empty part makes Convert.ToInt32 throw a
        /// FormatException.
        /// </summary>
        static object GetReferenceListItems(this IDataField dataField)
        {
            var items = new ArrayList();
            var element = dataField.GetUIElement();
            var listID = element.ListID;
            var values = dataField.Value.ToString().Split(',');
            foreach (var itemID in values.Select(s => Convert.ToInt32(s)).Where(i => i > 0))
            {
                var item = new ListItem();
                items.Add(item);
                item.ReferenceListItemColumns.AddItem(listID, itemID);
            }
            return items;
        }
        /// <summary>
        /// Looks the element up by the field's Name in the module's cached UI element list.
        /// </summary>
        static UIElement GetUIElement(this IDataField dataField)
        {
            return OccurrencesModule.OccurrencesModuleListCache.UIElementList.GetUIElementByName(dataField.Name);
        }
        /// <summary>
        /// Appends an anonymous object whose two properties, name and value, take the arguments'
        /// names.
        /// </summary>
        static void Add(this IList properties, string name, object value)
        {
            properties.Add(new
            {
                name,
                value
            });
        }
        /// <summary>
        /// Adds the Name only when the lookup finds a record. This method and the other Add helpers
        /// return true whether or not anything was added.
        /// </summary>
        static bool AddCountry(this IList properties, int itemID)
        {
            var data = Country.GetCountry(itemID);
            if (data != null)
            {
                Add(properties, "Name", data.Name);
            }
            return true;
        }
        static bool AddCustomer(this IList properties, int itemID)
        {
            var data = CustomerLookupList.GetCustomerLookupList(itemID).ROCustomerByID(itemID);
            if (data != null)
            {
                Add(properties, "Name", data.Name);
            }
            return true;
        }
        static bool AddDepartment(this IList properties, int itemID)
        {
            var data = Department.GetDepartment(itemID);
            if (data != null)
            {
                Add(properties, "Name", data.Name);
            }
            return true;
        }
        static bool AddEquipmentItem(this IList properties, int itemID)
        {
            var data = EquipmentItemLookupList.GetEquipmentItemLookupList(
                new Filters.Conditions.SimpleCondition("EquipmentItem.ID", '=', itemID)).EquipmentItemByID(itemID);
            if (data != null)
            {
                Add(properties, "Name", data.Name);
            }
            return true;
        }
        /// <summary>
        /// The listID comes from the UI element's ListID. Values 1 to 6 use a dedicated lookup, and
        /// every other ID is treated as a generic reference list item.
        /// </summary>
        static bool AddItem(this IList properties, int listID, int itemID)
        {
            switch (listID)
            {
                case 1: //People
                    return AddPerson(properties, itemID);
                case 2: //EquipmentItem
                    return AddEquipmentItem(properties, itemID);
                case 3: //Country
                    return AddCountry(properties, itemID);
                case 4: //Customer
                    return AddCustomer(properties, itemID);
                case 5: //Department
                    return AddDepartment(properties, itemID);
                case 6: //Supplier
                    return AddSupplier(properties, itemID);
                default: //All Others
                    return AddReferenceListItem(properties, itemID);
            }
        }
        static bool AddPerson(this IList properties, int itemID)
        {
            var data = PersonLookupList.GetPersonLookupList(new Filters.Conditions.SimpleCondition("Person.ID", '=', itemID))
                .ROPersonByID(itemID);
            if (data != null)
            {
                Add(properties, "Name", data.Name);
            }
            return true;
        }
        /// <summary>
        /// Adds the item's Name, then one name/value entry for each AdditionalData column when that
        /// collection is not null.
        /// </summary>
        static bool AddReferenceListItem(this IList properties, int itemID)
        {
            var data = BusinessObjects.Core.ReferenceLists.ReferenceListItem.GetReferenceListItem(itemID);
            Add(properties, "Name", data.Name);
            var columns = data.AdditionalData;
            if (columns != null)
                foreach (var column in columns)
                {
                    Add(properties, column.ColumnName, column.ColumnValue);
                }
            return true;
        }
        static bool AddSupplier(this IList properties, int itemID)
        {
            var data = SupplierLookupList.GetSupplierLookupList(itemID).ROSupplierByID(itemID);
            if (data != null)
            {
                Add(properties, "Name", data.Name);
            }
            return true;
        }
        /// <summary>
        /// Row object for one reference-list item. AddItem fills its ReferenceListItemColumns with
        /// name/value entries.
        /// </summary>
        class ListItem
        {
            public ListItem()
            {
                ReferenceListItemColumns = new ArrayList();
            }
            public ArrayList ReferenceListItemColumns { get; set; }
        }
    }

    /// <summary>
    /// Passes each IIdentityUtils member straight through to the static IdentityUtils method of the
    /// same name.
    /// </summary>
    public class IdentityUtilsWrapper : IIdentityUtils
    {
        #region IIdentityUtils Members

        public  string GetCurrentDBVersion()
        {
            return IdentityUtils.GetCurrentDBVersion();
        }

        public  string GetCurrentLicenceType()
        {
            return IdentityUtils.GetCurrentLicenceType();
        }

        public  int GetCurrentUserID()
        {
            return IdentityUtils.GetCurrentUserID();
        }

        public  int GetCurrentUserDepartmentID()
        {
            return IdentityUtils.GetCurrentUserDepartmentID();
        }

        public  string GetCurrentUserFullName()
        {
            return IdentityUtils.GetCurrentUserFullName();
        }

        public  string GetCurrentUserName()
        {
            return IdentityUtils.GetCurrentUserName();
        }

        public  string GetCurrentuserCulture()
        {
            return IdentityUtils.GetCurrentuserCulture();
        }

        public  string GetCurrentUserConnectionString()
        {
            return IdentityUtils.GetCurrentUserConnectionString();
        }

        public  string GetCurrentUserConnectionID()
        {
            return IdentityUtils.GetCurrentUserConnectionID();
        }

        public  string GetCurrentUserDBType()
        {
            return IdentityUtils.GetCurrentUserDBType();
        }

        public  string GetCurrentUserDBProvider()
        {
            return IdentityUtils.GetCurrentUserDBProvider();
        }

        public  ConnectionInfo GetCurrentConnectionInfo()
        {
            return IdentityUtils.GetCurrentConnectionInfo();
        }

        public  string GetCurrentUserSessionID()
        {
            return IdentityUtils.GetCurrentUserSessionID();
        }

        public  OblaVo.Bacchus.Security.Common.ClientType GetCurrentUserClientType()
        {
            return IdentityUtils.GetCurrentUserClientType();
        }

        public  OblaVo.Bacchus.Security.Common.ServiceCallerArgs GetServiceCallerArgs()
        {
            return IdentityUtils.GetServiceCallerArgs();
        }

        #endregion
    }
}
