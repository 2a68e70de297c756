/*
 * Enables showing incident properties when the argument is an OccurrenceIncident and the user
 * holds the incident-properties permission for it. A closed incident does not disable it.
 */
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Common.Security;


namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class ShowIncidentPropertiesCommandLogic : CommandLogicBase
  {
    public ShowIncidentPropertiesCommandLogic()
    {
      CommandLogicID = CommandLogicID.ShowIncidentPropertiesCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      OccurrenceIncident incident = obj as OccurrenceIncident;
      if (incident == null)
        return false;
      return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentProperties, incident);
    }
  }
}
