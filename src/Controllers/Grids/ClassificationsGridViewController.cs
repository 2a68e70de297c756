/*
 * Grid controller that only sets the base relation name to "Classifications"; all other behaviour
 * comes from GridViewController.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    public class ClassificationsGridViewController : GridViewController
    {
        public ClassificationsGridViewController(IGridView gridView)
            : base(gridView)
        {
            mRelationName = "Classifications";
        }

    }
}
