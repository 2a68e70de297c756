/*
 * Allows removing a team member only while its owning stage is open and the user holds the
 * remove-team-member permission for that member.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class RemoveTeamMemberCommandLogic : CommandLogicBase
  {
    public RemoveTeamMemberCommandLogic()
    {
      CommandLogicID = CommandLogicID.RemoveTeamMemberCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      
      // The owner is found through the member's parent collection. If that parent is not an
      // OccurrenceIncidentStage, the as-cast yields null and the command is disabled.
      OccurrenceIncidentStage owner = ((TeamMember)obj).ParentCollection.Parent as OccurrenceIncidentStage;
      if (owner == null)
          return false;
      if (owner.Closed)
        return false;
      TeamMember member = obj as TeamMember;
      return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentStageTeamRemoveTeamMember, member);
    }
  }
}
