/*
 * Registers the edit-field command logic under its ID. CanExecuteCommand ignores its argument and
 * returns true, so the command is always enabled.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;


namespace OblaVo.Bacchus.Windows.Occurrences
{
  public class EditFieldCommandLogic : CommandLogicBase
  {
    public EditFieldCommandLogic()
    {
      CommandLogicID = CommandLogicID.EditFieldCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
      return true;
    }
  }
}
