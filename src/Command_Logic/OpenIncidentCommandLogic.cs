/*
 * Allows opening an incident for any OccurrenceIncident the authorisation rules let the user view;
 * there is no closed-state check, so closed incidents can still be opened.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class OpenIncidentCommandLogic : CommandLogicBase
  {
    public OpenIncidentCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.OpenIncidentCommandLogic;
    }

    #region ICommandLogic Members
    public override bool CanExecuteCommand(object obj)
    {
      OccurrenceIncident incident = obj as OccurrenceIncident;
      // Null or any non-incident argument returns false before the authorisation manager is asked.
      if (incident == null)
      {
        return false;
      }
      return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.VIEW_OCCURRENCE_INCIDENT_COMMAND), incident));
    }
    #endregion
  }
}
