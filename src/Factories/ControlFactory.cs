/*
 * Static registry that builds editor controls and their controllers from string control names.
 * RegisterControls fills two dictionaries keyed by the same names, and it has to run before
 * GetController. GetController looks up both types for a UIElement, creates the control, and wraps
 * it in its controller. It then tags the controller with the element name and the object context.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Collections.Generic;
using DevExpress.XtraGrid;
using DevExpress.Data;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.EditControllers;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.Windows.OccurrencesControls;
using OblaVo.XtraControls;
using OblaVo.Utilities;

namespace OblaVo.Bacchus.Windows.Occurrences.Factories
{
    public static class ControlFactory
    {
        /// <summary>
        /// Kept in step with the controller map by RegisterController, so each name is a key in
        /// both.
        /// </summary>
        private static Dictionary<string, Type> mControlNamesToControlTypes = new Dictionary<string, Type>();
        private static Dictionary<string, Type> mControlNamesToControllerType = new Dictionary<string, Type>();

        public static void RegisterControls()
        {
            RegisterController("TextEdit", typeof(TextEdit), typeof(TextEditController));
            RegisterController("MemoEdit", typeof(MemoEdit), typeof(MemoEditController));
            RegisterController("DateEdit", typeof(GaelDateEdit), typeof(DateEditController));
            RegisterController("CheckEdit", typeof(CheckEdit), typeof(CheckEditController));
            RegisterController("CheckArray", typeof(CheckArray), typeof(CheckArrayController));
            RegisterController("ComboBoxEdit", typeof(ComboBoxEdit), typeof(ComboBoxEditController));
            RegisterController("TimeEdit", typeof(GaelTimeEdit), typeof(TimeEditController));
            RegisterController("SpinEdit", typeof(SpinEdit), typeof(SpinEditController));
			RegisterController("TreeViewLookupEdit", typeof(TreeViewLookupEdit), typeof(TreeViewLookupEditController));
			RegisterController("DateTimeEdit", typeof(DateTimeEdit), typeof(DateTimeEditController));
            RegisterController("SearchEdit", typeof(SearchEdit), typeof(SearchEditController));
            RegisterController("MultiSelectListEdit", typeof(MultiSelectListEdit), typeof(MultiSelectListEditController));
            // This entry reuses the TreeViewLookupEdit control type with a different controller,
            // so the control type alone does not identify the controller.
            RegisterController("SearchTreeViewLookupEdit", typeof(TreeViewLookupEdit), typeof(SearchTreeViewLookupEditController));
        }

        public static void RegisterController(string controlName, Type controlType, Type controllerType)
        {
            // Dictionary.Add throws ArgumentException on a duplicate name, so calling
            // RegisterControls twice fails on its first entry.
            mControlNamesToControlTypes.Add(controlName, controlType);
            mControlNamesToControllerType.Add(controlName, controllerType);
        }

        public static BaseEditController GetController(string objectContext, UIElement element)
        {
            // An empty ControlType returns null without any lookup. An unregistered name throws
            // KeyNotFoundException from the indexer.
            if (element.ControlType != string.Empty)
            {
                Type uiControlType = mControlNamesToControlTypes[element.ControlType];
                Type uiControllerType = mControlNamesToControllerType[element.ControlType];

                // For ListID 3 or below, a tree lookup becomes a flat LookUpEdit driven by
                // LookupEditController. This includes "SearchTreeViewLookupEdit", whose control
                // type is TreeViewLookupEdit. For example, ListID 2 gives LookUpEdit, while ListID
                // 5 keeps the tree view.
                if (uiControlType == typeof(TreeViewLookupEdit) && element.ListID <= 3)
                {
                    uiControlType = typeof(LookUpEdit);
                    if (element.ListID == 1)
                    {
                        uiControllerType = typeof(LookupEditController);
                    }
                    else
                    {
                        uiControllerType = typeof(LookupEditController);
                    }
                }

                if (uiControlType != null || uiControllerType != null)
                {
                    // Activator uses the control type's parameterless constructor.
                    Control uiControl = Activator.CreateInstance(uiControlType) as Control;

                    BaseEditController uiController;

                    // Every other controller is built by reflection through a constructor taking
                    // the control as its only argument.
                    if (uiControllerType == typeof(MemoEditController))
                    {
                        uiController = new MemoEditController(uiControl);
                    }
                    else
                    {
                        uiController = Activator.CreateInstance(uiControllerType, new object[] { uiControl }) as BaseEditController;
                    }
                    
                    // The element name becomes the controller's ControlName, and the object
                    // context is passed through unchanged.
                    uiController.ControlName = element.ElementName;
                    uiController.ObjectContext = objectContext;
                    return uiController;
                }
            }
            return null;
        }

        /// <summary>
        /// The match is exact and case-sensitive. Any other string, including null, falls to the
        /// default and returns false.
        /// </summary>
        public static bool IsMultiSelect(string controlType)
        {
            switch (controlType)
            {
                case "CheckArray":
                case "ListBoxControl":
                    return true;
                default:
                    return false;
            }
        }
    }
}
