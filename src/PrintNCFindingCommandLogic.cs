/*
 * Enables printing only for findings of type NonConformance. Observations, other finding types,
 * null and non-finding arguments disable it, and no permission is checked.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;


namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class PrintNCFindingCommandLogic : CommandLogicBase
  {
    public PrintNCFindingCommandLogic()
    {
      CommandLogicID = CommandLogicID.PrintNCFindingCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      OccurrenceIncidentFinding finding = obj as OccurrenceIncidentFinding;
      if (finding == null)
        return false;
      if (finding.FindingType == FindingType.NonConformance)
        return true;

      return false;
    }
  }
}
