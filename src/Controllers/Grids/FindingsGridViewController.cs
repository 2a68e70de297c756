/*
 * Grid controller for findings that sets the base controller's relation name to "Findings" in its
 * constructor.
 */
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
  public class FindingsGridViewController : GridViewController
  {
    public FindingsGridViewController(IGridView gridView)
      : base(gridView)
    {
      mRelationName = "Findings";
    }
  }
}
