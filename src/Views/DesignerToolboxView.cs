/*
 * Shows three fixed toolbox entries in a grid and lets the user drag one out. Mouse-down stores
 * the row object under the cursor in a shared field, mouse-move with the left button held starts a
 * move-or-copy drag of it, and mouse-up clears it, so a drag starts only after pressing on a row.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public partial class DesignerToolboxView : AppViewBase
	{
        /// <summary>
        /// Row object picked at mouse-down; while null, mouse-move starts no drag.
        /// </summary>
        private Object mDragObject = null;

        public DesignerToolboxView()
		{
			InitializeComponent();

            System.Collections.ArrayList nItemsList = new System.Collections.ArrayList();

            nItemsList.Add(new ToolboxItem("Label"));
            nItemsList.Add(new ToolboxItem("Expandable Section"));
            nItemsList.Add(new ToolboxItem("Spacer"));

            // The grid's single column shows each item's DisplayName.
            mToolboxGridControl.DataSource = nItemsList;
        }

        #region "EVENT HANDLERS"


        private void mToolboxGridControl_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == System.Windows.Forms.MouseButtons.Left && mDragObject != null)
            {
                mToolboxGridControl.DoDragDrop(mDragObject, DragDropEffects.Move | DragDropEffects.Copy);
            }
        }

        private void mToolboxGridControl_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            GridHitInfo nGridHitInfo = mToolboxGridView.CalcHitInfo(new System.Drawing.Point(e.X, e.Y));
            object nCurrent = mToolboxGridView.GetRow(nGridHitInfo.RowHandle);

            // Stored even when GetRow returns null, which then blocks the drag.
            mDragObject = nCurrent;
        }

        private void mToolboxGridControl_MouseUp(object sender, MouseEventArgs e)
        {
            mDragObject = null;
        }


        #endregion
    }
}
