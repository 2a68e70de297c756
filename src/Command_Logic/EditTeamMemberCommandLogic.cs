/*
 * Enables editing a team member when the argument is a TeamMember and the user holds the
 * update-team-member permission for it. Unlike adding or removing members, this does not check
 * whether the owning stage is closed.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;


namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class EditTeamMemberCommandLogic : CommandLogicBase
  {
    public EditTeamMemberCommandLogic()
    {
      CommandLogicID = CommandLogicID.EditTeamMemberCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      TeamMember member = obj as TeamMember;
      if (member == null)
        return false;
      return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentStageTeamUpdateTeamMember, member);
    }
  }
}
