/*
 * Registers the delete-field command logic under its ID. CanExecuteCommand enables it for every
 * argument, including null, without any checks.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;


namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  class DeleteFieldCommandLogic : CommandLogicBase
  {
    public DeleteFieldCommandLogic()
    {
      CommandLogicID = CommandLogicID.DeleteFieldCommandLogic;
    }

    public override bool CanExecuteCommand(object obj)
    {
        return true;
    }
  }
}
