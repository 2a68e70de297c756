/*
 * Wraps the stage actions detail grid, adding only the inherited relation name "Actions", set in
 * the constructor.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    public class StageActionsGridViewController : GridViewController
    {
        #region Constructors

        public StageActionsGridViewController(IGridView gridView)
            : base(gridView)
        {
            mRelationName = "Actions";
        }
        #endregion Constructors
    }
}
