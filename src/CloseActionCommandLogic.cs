/*
 * Decides whether an incident action can be closed. The action must still be open, its owning
 * stage must have moved past both the New and WIP workflow states, and the user must hold the
 * stage-close permission for that action.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;

namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class CloseActionCommandLogic : CommandLogicBase
  {
    public CloseActionCommandLogic()
    {
      CommandLogicID = CommandLogicID.CloseActionCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      // This is a direct cast, so only null reaches the false branch below. The owning stage is
      // reached through the action's parent collection.
      OccurrenceIncidentAction action = (OccurrenceIncidentAction)obj;
      if(action == null)
        return false;
      if(action.Closed)
          return false;
      if (((OccurrenceIncidentStage)action.ParentCollection.Parent).WorkflowStatus == WorkflowStatus.New)
        return false;
      if (((OccurrenceIncidentStage)action.ParentCollection.Parent).WorkflowStatus == WorkflowStatus.WIP)
        return false;
      return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentActionsStageClose, action);
    }
  }
}
