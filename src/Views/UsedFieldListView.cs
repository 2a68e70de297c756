/*
 * Shows UIElement rows in a grid grouped and sorted by CategoryName, and when a row is clicked,
 * selects and scrolls into view the matching item in a DataLayoutControl. LayoutControl must be
 * set before any click, because the click handler looks items up through it.
 */
using System;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using OblaVo.Bacchus.BusinessObjects.Occurrences;

using DevExpress.XtraGrid;
using DevExpress.XtraLayout;
using DevExpress.XtraDataLayout;


namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	public partial class UsedFieldListView : OblaVo.Bacchus.Common.Windows.Core.AppViewBase
	{

        public UsedFieldListView()
        {
            InitializeComponent();
        }

        public UIElementCollection DataSource
        {
            set { mFieldGridControl.DataSource = value; }
        }

        public DataLayoutControl LayoutControl
        {
            set { mLayoutControl = value; }
        }

        private void mFieldGridView_Click(object sender, EventArgs e)
        {
            int[] selectedRows = mFieldGridView.GetSelectedRows();
            // Only the first selected row is used, and group header rows return early.
            if (selectedRows.Length > 0)
            {
                int selectedRow = selectedRows[0];
                if (mFieldGridView.IsGroupRow(selectedRow))
                    return;

                UIElement selectedElement = mFieldGridView.GetRow(selectedRow) as UIElement;
                if (selectedElement != null)
                {
                    // The layout control is found by name, so ElementName "Age" looks up
                    // "Agecontrol".
                    Control control = mLayoutControl.GetControlByName(selectedElement.ElementName + "control");
                    LayoutControlItem item = mLayoutControl.GetItemByControl(control);
                    // Earlier selections are cleared first so that only the clicked item stays
                    // selected.
                    ClearSelection();
                    item.Selected = true;
                    mLayoutControl.FocusHelper.PlaceItemIntoView(item);
                }
            }
        }

        private void ClearSelection()
        {

            // Selection is cleared through each visible item's parent, and hidden items or items
            // without a parent are skipped.
            foreach (var item in mLayoutControl.Items)
            {
                LayoutControlItem layoutControlItem = item as LayoutControlItem;
                if ((layoutControlItem != null) && (!layoutControlItem.IsHidden)
                    && (layoutControlItem.Parent != null))
                {
                    layoutControlItem.Parent.ClearSelection();
                }
            }
        }

    }
    
}
