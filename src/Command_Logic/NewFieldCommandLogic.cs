/*
 * Command logic for adding a field: it tags itself with the AddField ID and reports the command as
 * always executable.
 */
using OblaVo.Bacchus.CommandsCore;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
    public class NewFieldCommandLogic : CommandLogicBase
    {
        public NewFieldCommandLogic()
        {
            CommandLogicID = CommandLogicID.AddField;
        }

        public override bool CanExecuteCommand(object obj)
        {
            return true;
        }
    }
}
