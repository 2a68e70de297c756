/*
 * Wraps the stage team members detail grid, adding only the inherited relation name "TeamMembers",
 * set in the constructor.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    public class StageTeamMembersGridViewController : GridViewController
    {
        #region Constructors

        public StageTeamMembersGridViewController(IGridView gridView)
            : base(gridView)
        {
            mRelationName = "TeamMembers";
        }
        #endregion Constructors
    }
}
