/*
 * Enables deleting an incident on permission alone: any OccurrenceIncident goes to the
 * authorisation manager, with no open or closed state check.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class DeleteIncidentCommandLogic : CommandLogicBase
  {
    public DeleteIncidentCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.DeleteIncidentCommandLogic;
    }

    #region ICommandLogic Members
    public override bool CanExecuteCommand(object obj)
    {
      OccurrenceIncident inc = obj as OccurrenceIncident;
      // Null and any object that is not an OccurrenceIncident return false without asking the
      // authorisation manager.
      if(inc == null)
      {
        return false;
      }
      return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.DELETE_INCIDENT_COMMAND), inc));
    }
    #endregion
  }
}
