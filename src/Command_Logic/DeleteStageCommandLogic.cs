/*
 * Enables deleting an incident stage only when the argument is a stage that is still open and the
 * delete-stage permission is granted for it.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class DeleteStageCommandLogic : CommandLogicBase
  {
    public DeleteStageCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.DeleteStageCommandLogic;
    }

    #region ICommandLogic Members
    public override bool CanExecuteCommand(object obj)
    {
      OccurrenceIncidentStage stage = obj as OccurrenceIncidentStage;
      if(stage == null)
      {
        return false;
      }
      // The && short-circuits, so a closed stage returns false without the authorisation manager
      // being consulted; a null or non-stage argument has already returned false above.
      return (!(stage.Closed) && (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.DELETE_INCIDENT_STAGE_COMMAND), stage)));
    }
    #endregion
  }
}
