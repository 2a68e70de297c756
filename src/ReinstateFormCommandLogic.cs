/*
 * Enables reinstating only a ReportForm that is archived, mirroring ArchiveFormCommandLogic. Null
 * or any other object disables the command.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;


namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class ReInstateFormCommandLogic : CommandLogicBase
  {
    public ReInstateFormCommandLogic()
    {
      CommandLogicID = CommandLogicID.ReInstateFormCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      ReportForm form = obj as ReportForm;
      if (form == null)
        return false;
      if (form.Archived)
        return true;      
      return false;
    }
  }
}
