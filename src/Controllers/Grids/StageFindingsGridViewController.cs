/*
 * Wraps the stage findings detail grid, adding only the inherited relation name "Findings", set in
 * the constructor.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    public class StageFindingsGridViewController : GridViewController
    {
        #region Constructors

        public StageFindingsGridViewController(IGridView gridView)
            : base(gridView)
        {
            mRelationName = "Findings";
        }
        #endregion Constructors
    }
}
