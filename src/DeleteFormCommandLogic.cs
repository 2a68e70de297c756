/*
 * Registers the delete-form command logic under its ID. CanExecuteCommand returns true for any
 * argument, so the command is always enabled.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using System.Windows.Forms;   

namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class DeleteFormCommandLogic : CommandLogicBase
  {
    public DeleteFormCommandLogic()
    {
      CommandLogicID = CommandLogicID.DeleteFormCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
        return true;
    }
  }
}
