/*
 * Enables editing a finding when the user holds the update permission that matches its type:
 * observation-update for observations and finding-update for any other type. Unlike deletion, this
 * does not check whether the owning stage is closed.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;


namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class EditObservationFindingCommandLogic : CommandLogicBase
  {
    public EditObservationFindingCommandLogic()
    {
      CommandLogicID = CommandLogicID.EditObservationFindingCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      OccurrenceIncidentFinding finding = obj as OccurrenceIncidentFinding;
      // Null or a non-finding argument disables the command.
      if (finding == null)
        return false;
      if (finding.FindingType == FindingType.Observation)
      {
        return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentStageObservationUpdate, finding);
      }

      return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentStageFindingUpdate, finding);
    }
  }
}
