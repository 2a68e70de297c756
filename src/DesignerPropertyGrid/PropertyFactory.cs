/*
 * Builds the lists of property descriptors that a designer property grid shows for layout items on
 * an occurrence form. A custom field gets five read-only basic-information entries, then editable
 * field properties, with extra entries added depending on its control type. A container whose
 * Filter flag is set gets a shorter group list instead. Empty space items get only a label and a
 * minimum height. Every entry is a FieldPropertyDescriptor made through one private helper, and
 * the group flag is set only for the filtered and empty-space lists.
 */
using System;
using System.ComponentModel;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using DevExpress.XtraLayout;


namespace OblaVo.Bacchus.Windows.Occurrences.DesignerPropertyGrid
{
    public static class PropertyFactory
    {
        public static PropertyDescriptorCollection GetProperties(UIElement element, CustomFieldContainer container, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(new PropertyDescriptor[] { });

            // When Filter is set, the element's own fields are skipped and the empty collection
            // made above is left unused; the group list has four editable label and sizing
            // entries.
            if (container.Filter)
            {
                return GetGroupProperties();
            }

            // These entries pass readOnly true, so the grid shows them but they cannot be edited;
            // Default is the only read-only entry in the Field Properties category.
            pdc.Add(GetProperty("Field Name", "Basic Field Information", Strings.SFieldNameTooltip, true));
            pdc.Add(GetProperty("Data Type", "Basic Field Information", Strings.SDataTypeTooltip, true));
            pdc.Add(GetProperty("Control Type", "Basic Field Information", Strings.SControlTypeTooltip, true));
            pdc.Add(GetProperty("For Office Use?", "Basic Field Information", Strings.SOfficeUseTooltip, true));
            pdc.Add(GetProperty("Confidential?", "Basic Field Information", Strings.SConfidentialTooltip, true));

            pdc.Add(GetProperty("Default", "Field Properties", Strings.SDefaultValueTooltip, true));
            pdc.Add(GetProperty("Label", "Field Properties", Strings.SLabelTooltip, false));
            pdc.Add(GetProperty("Label Justification", "Field Properties", Strings.SLabelJustificationTooltip, false));
            pdc.Add(GetProperty("Label Width", "Field Properties", Strings.SLabelWidthTooltip, false));


            // This is an exact, case-sensitive string match; only a control type of "CheckArray"
            // adds Force Single Line, placed before Free re-sizing.
            if (element.ControlType == "CheckArray")
            {
                pdc.Add(GetProperty("Force Single Line", "Field Properties", Strings.SForceSingleLineTooltip, false));
            }

            pdc.Add(GetProperty("Free re-sizing?", "Field Properties", Strings.SFreeSizingTooltip, false));

            // Multi-Select comes last and is added only when ControlFactory reports the element's
            // control type as multi-select.
            if(OblaVo.Bacchus.Windows.Occurrences.Factories.ControlFactory.IsMultiSelect(element.ControlType))
                pdc.Add(GetProperty("Multi-Select?", "Field Properties", Strings.SMultiSelectTooltip, false));

            return pdc;
        }




        public static PropertyDescriptorCollection GetProperties(EmptySpaceItem lci, EmptyLayoutItemContainer container, Attribute[] attributes)
        {
            PropertyDescriptorCollection pdc = new PropertyDescriptorCollection(new PropertyDescriptor[] { });

            if (container.Filter)
            {
                return GetEmptySpaceItemCommonProperties();
            }

            pdc = GetEmptySpaceItemCommonProperties();

            return pdc;
        }


        /// <summary>
        /// Each call builds a new collection, so a caller that changes the returned one does not
        /// affect later calls.
        /// </summary>
        private static PropertyDescriptorCollection GetEmptySpaceItemCommonProperties()
        {
            return
                new PropertyDescriptorCollection(new PropertyDescriptor[] { })

                {
                    GetProperty("Label", "Field Properties", Strings.SLabelTooltip, false, true),
                    GetProperty("Minimum Height", "Field Properties", Strings.SMinimumHeightPropertyLabel, false, true)
                };
        }




        private static PropertyDescriptorCollection GetGroupProperties()
        {
            return
                new PropertyDescriptorCollection(new PropertyDescriptor[] { })

                {
                    GetProperty("Label", "Field Properties", Strings.SLabelTooltip, false, true),
                    GetProperty("Label Justification", "Field Properties", Strings.SLabelJustificationTooltip, false, true),
                    GetProperty("Label Width", "Field Properties", Strings.SLabelWidthTooltip, false, true),
                    GetProperty("Free re-sizing?", "Field Properties", Strings.SFreeSizingTooltip, false, true),
                };
        }

        /// <summary>
        /// Shorthand for non-group fields: forwards with groupField false.
        /// </summary>
        private static PropertyDescriptor GetProperty(string name, string category, string tooltip, bool readOnly)
        {
            return GetProperty(name, category, tooltip, readOnly, false);
        }

        private static PropertyDescriptor GetProperty(string name, string category, string tooltip, bool readOnly, bool groupField)
        {
            return new FieldPropertyDescriptor(name, category, tooltip, readOnly, groupField);
        }

        #region Property Logic

        /// <summary>
        /// Returns false for any name passed in; this is separate from the readOnly flags given to
        /// each descriptor when it is built.
        /// </summary>
        public static bool IsPropertyReadOnly(string propertyName)
        {
            return false;
        }


        #endregion

    }
}
