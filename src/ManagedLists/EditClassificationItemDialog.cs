using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.Common.Windows.ManagedLists;
using OblaVo.Bacchus.BusinessObjects.Attributes;

namespace OblaVo.Bacchus.Windows.Occurrences.ManagedLists
{
    /// <summary>
    /// Dialog for editing the properties of a 'classification item' - usually a managed list or part of a managed list.
    /// This dialog allows you to edit the code (for codified lists), the name and the description.
    /// </summary>
    [ManagedListEditor(typeof(ClassificationItem))]
    public partial class EditClassificationItemDialog : BaseManagedListItemDialog
    {
        private ClassificationItem mItem;
        private bool mFirstBind = true;

        public EditClassificationItemDialog()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Provide a managedListItemBase so we can edit it
        /// </summary>
        /// <param name="managedItem"></param>
        public override void BindObject(IEditableReferenceItem managedItem)
        {
            // Bindings are added on every bind, so UnbindObject must run between binds or Add will
            // fail on the duplicate "EditValue" binding.
            mItem = managedItem as ClassificationItem;
            if (mItem.CodifiedList)
                mCodeEdit.DataBindings.Add("EditValue", mItem, "Code");
            else if (mFirstBind)
            {
                // The code panel is hidden and the dialog shrunk only on the first bind. Otherwise
                // each rebind would subtract the panel height again.
                mCodePanel.Visible = false;
                MinimumSize = new System.Drawing.Size(Width, Height - mCodePanel.Height);
                Size = MinimumSize;
            }
            mNameEdit.DataBindings.Add("EditValue", mItem, "Name");
            mDescriptionEdit.DataBindings.Add("EditValue", mItem, "Description");
            mFirstBind = false;
        }

        /// <summary>
        /// Clear out the databindings to help get go of the managed list association
        /// </summary>
        public override void UnbindObject()
        {
            // The code binding is cleared even for non-codified items, where it was never added.
            mNameEdit.DataBindings.Clear();
            mCodeEdit.DataBindings.Clear();
            mDescriptionEdit.DataBindings.Clear();
        }

        #region Events

        private void EditClassificationItemDialog_Load(object sender, System.EventArgs e)
        {
            // Focus goes to the first visible editor: Code for codified lists, otherwise Name.
            if (mItem.CodifiedList)
                mCodeEdit.Select();
            else
                mNameEdit.Select();
        }

        #endregion
    }
}
