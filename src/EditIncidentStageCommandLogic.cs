/*
 * Enables editing an incident stage while the stage is open and the user holds the stage
 * permission for it.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class EditIncidentStageCommandLogic : CommandLogicBase
  {
    public EditIncidentStageCommandLogic()
    {
      CommandLogicID = CommandLogicID.EditIncidentStageCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      // This is a direct cast, not an as-cast, so the argument must be an OccurrenceIncidentStage;
      // there is no null check.
      OccurrenceIncidentStage owner = (OccurrenceIncidentStage)obj;
      if (owner.Closed)
      {
        return false;
      }
      return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentStage, owner);
    }
  }
}
