/*
 * Decides whether a finding can be deleted. Its owning stage must be open, and the permission
 * checked depends on the finding type: observation-delete for observations and finding-delete for
 * every other type.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;


namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class DeleteObservationFindingCommandLogic : CommandLogicBase
  {
    public DeleteObservationFindingCommandLogic()
    {
      CommandLogicID = CommandLogicID.DeleteObservationFindingCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      OccurrenceIncidentFinding finding = obj as OccurrenceIncidentFinding;
      if (finding == null)
        return false;
      // A parent that is not an OccurrenceIncidentStage gives null and disables the command, just
      // as a closed stage does.
      OccurrenceIncidentStage stage = finding.ParentCollection.Parent as OccurrenceIncidentStage;
      if (stage == null || stage.Closed)
      {
        return false;
      }
      if (finding.FindingType == FindingType.Observation)
      {
        return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentStageObservationDelete, finding);
      }

      return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentStageFindingDelete, finding);
    }
  }
}
