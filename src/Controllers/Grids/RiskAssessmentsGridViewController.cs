/*
 * Wraps the risk assessments grid view, adding only the inherited relation name "RiskAssessments",
 * set in the constructor.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    public class RiskAssessmentsGridViewController : GridViewController
    {
        #region Constructors

        public RiskAssessmentsGridViewController(IGridView gridView)
            : base(gridView)
        {
            mRelationName = "RiskAssessments";
        }

        #endregion Constructors
    }
}
