/*
 * Decides whether an incident stage can be closed: it must not be closed already, must have no
 * outstanding actions, must have a workflow status other than None, and must pass the close-stage
 * permission check.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class CloseStageCommandLogic : CommandLogicBase
  {
    public CloseStageCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.CloseStageCommandLogic;
    }

    #region ICommandLogic Members

    public override bool CanExecuteCommand(object obj)
    {
      if(!(obj is OccurrenceIncidentStage))
      {
        return false;
      }

      // Each condition short-circuits, so authorisation is only asked about a stage that is open,
      // has no outstanding actions and has a workflow status set; the type test above lets the
      // repeated casts here succeed.
      return !((OccurrenceIncidentStage)obj).Closed
                && !((OccurrenceIncidentStage)obj).HasOutstandingActions
                && (((OccurrenceIncidentStage)obj).WorkflowStatus != WorkflowStatus.None)
                && AuthorisationManager.Instance.IsAllowed((SecurableCommandID.CLOSE_INCIDENT_STAGE_COMMAND), obj as OccurrenceIncidentStage);
    }

    #endregion
  }
}
