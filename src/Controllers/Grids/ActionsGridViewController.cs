/*
 * Grid controller that only sets the base relation name to "Actions"; all behaviour comes from
 * GridViewController.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    public class ActionsGridViewController : GridViewController
    {
        public ActionsGridViewController(IGridView gridView)
            : base(gridView)
        {
            mRelationName = "Actions";
        }
    }
}
