/*
 * Grid controller for the team-members detail view; it only sets the relation name "TeamMembers"
 * and inherits all other behaviour.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    public class TeamMembersGridViewController : GridViewController
    {
        public TeamMembersGridViewController(IGridView gridView)
            : base(gridView)
        {
            mRelationName = "TeamMembers";
        }
    }
}
