/*
 * Enables dissociating occurrences from an incident when it holds at least one occurrence and its
 * CanCloseIncident flag is set.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;


namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class DissociateOccurrenceCommandLogic : CommandLogicBase
  {
    public DissociateOccurrenceCommandLogic()
    {
      CommandLogicID = CommandLogicID.DissociateOccurrenceCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      OccurrenceIncident incident = obj as OccurrenceIncident;
      if (incident == null)
        return false;
      // Occurrences are loaded before they are counted, so each evaluation of this check calls
      // LoadOccurrences.
      incident.LoadOccurrences();
      if (incident.Occurrences.Count > 0 && incident.CanCloseIncident)
      {
        return true;
      }

      return false;
    }
  }
}
