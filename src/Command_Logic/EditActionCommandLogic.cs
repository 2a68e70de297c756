/*
 * Decides whether an incident action can be edited: the argument must be an
 * OccurrenceIncidentAction whose parent stage is open, and the edit-action permission must be
 * granted for the action.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class EditActionCommandLogic : CommandLogicBase
  {
    public EditActionCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.EditActionCommandLogic;
    }

    #region ICommandLogic Members
    public override bool CanExecuteCommand(object obj)
    {
      OccurrenceIncidentAction stageAction = obj as OccurrenceIncidentAction;
      if(stageAction == null)
      {
        return false;
      }
      // Editing follows the parent stage's state, so once a stage is closed no action under it
      // passes; the null check above keeps GetParentStage from being called on null.
      if(stageAction.GetParentStage().Closed)
      {
        return false;
      }
      return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.EDIT_INCIDENT_ACTION_COMMAND), stageAction));
    }
    #endregion
  }
}
