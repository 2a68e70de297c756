/*
 * Enables the archive-form command only for a ReportForm that is not already archived. Any other
 * object, including null, fails the as-cast and disables it.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;


namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class ArchiveFormCommandLogic : CommandLogicBase
  {
    public ArchiveFormCommandLogic()
    {
      CommandLogicID = CommandLogicID.ArchiveFormCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      ReportForm form = obj as ReportForm;
      if (form == null)
        return false;
      return !form.Archived;      
    }    
  }
}
