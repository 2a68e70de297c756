/*
 * Allows deleting an incident action only while its parent stage is open and the authorisation
 * manager permits the delete-action command for that action.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class DeleteActionCommandLogic : CommandLogicBase
  {
    public DeleteActionCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.DeleteActionCommandLogic;
    }

    #region ICommandLogic Members
    public override bool CanExecuteCommand(object obj)
    {
      OccurrenceIncidentAction action = (OccurrenceIncidentAction)obj;
      // The parent stage's state decides here, not the action's own, so an action under a closed
      // stage cannot be deleted; the direct cast above needs an OccurrenceIncidentAction.
      if (action.GetParentStage().Closed)
      {
        return false;
      }
      return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.DELETE_INCIDENT_ACTION_COMMAND), action));
    }
    #endregion
  }
}
