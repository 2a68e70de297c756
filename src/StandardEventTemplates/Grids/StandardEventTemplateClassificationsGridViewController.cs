/*
 * Grid view controller for standard event template classifications, with no behaviour of its own.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates.Grids
{
    public class StandardEventTemplateClassificationsGridViewController : GridViewController
    {
        /// <summary>
        /// Only passes the grid view to the GridViewController base.
        /// </summary>
        public StandardEventTemplateClassificationsGridViewController(IGridView gridView)
            : base(gridView)
        {
        }
    }
}
