/*
 * Allows adding team members only to a stage that is still open and for which the user holds the
 * add-team-members permission.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
    class AddTeamMemberCommandLogic : CommandLogicBase
    {
        public AddTeamMemberCommandLogic()
        {
            CommandLogicID = CommandLogicID.AddTeamMemberCommandLogic;
        }

        public override bool CanExecuteCommand(object obj)
        {
            OccurrenceIncidentStage owner = obj as OccurrenceIncidentStage;
            // Null or a non-stage object fails the as-cast and disables the command, and so does a
            // closed stage.
            if (owner == null || owner.Closed)
                return false;
            return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentStageTeamAddTeamMembers, owner);
        }
    }
}
