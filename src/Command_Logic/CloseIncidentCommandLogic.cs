/*
 * Enables closing an incident when the argument is an OccurrenceIncident that is not already
 * closed, whose CanCloseIncident is true, and that passes the close-incident permission check.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class CloseIncidentCommandLogic : CommandLogicBase
  {
    public CloseIncidentCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.CloseIncidentCommandLogic;
    }

    #region ICommandLogic Members

    public override bool CanExecuteCommand(object obj)
    {
      if(!(obj is OccurrenceIncident))
      {
        return false;
      }

      OccurrenceIncident incident = (OccurrenceIncident)obj;

      // The && chain short-circuits left to right, so IsAllowed is only called once both state
      // conditions hold.
      return !incident.Closed 
                && incident.CanCloseIncident
                && AuthorisationManager.Instance.IsAllowed((SecurableCommandID.CLOSE_INCIDENT_COMMAND), incident);
    }

    #endregion
  }
}
