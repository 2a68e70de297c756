using OblaVo.Bacchus.Common.UI.DevX;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using OblaVo.Bacchus.Common.Customisation;

namespace OblaVo.Bacchus.Windows.Occurrences.QuickAdd
{
    /// <summary>
    /// A controller for quickly adding incident stage types
    /// </summary>
    public class IncidentStageTypeLookupEditController : TreeViewLookupEditController
    {
        #region Constructors

        /// <summary>
        /// overloaded constructor
        /// </summary>
        /// <param name="control">The DevExpress.XtraEditors.TreeListLookupEdit control</param>
        public IncidentStageTypeLookupEditController(Control control)
            : base(control)
        {

        }

        #endregion

        /// <summary>
        /// Add New <see cref="OccurrenceIncidentStageType"/>
        /// </summary>
        /// <param name="referenceTypeName">referenceTypeName</param>
        /// <param name="e">ProcessNewValueEventArgs</param>
        /// <returns></returns>
        protected override bool AddNewItem(string referenceTypeName, ProcessNewValueEventArgs e)
        {
            // The descriptor is looked up by name, so referenceTypeName must match a name held in
            // ObjectDescriptorStore.
            BusinessObjectDescriptor boDescriptor = ObjectDescriptorStore.Instance.GetObjectDescriptor(referenceTypeName);
           
            // The control's form is used as the dialog's owner; it is null if the control is not
            // yet placed on a form.
            return QuickAddIncidentStageTypeDialog.QuickAddNewStageType(boDescriptor, e, mControl.FindForm());
        }
    }
}
