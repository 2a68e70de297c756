/*
 * Enables removing a classification when the argument is an OccurrenceIncidentClassification and
 * the user holds the remove-classification permission for it.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class RemoveIncidentClassificatonCommandLogic: CommandLogicBase
    {
        public RemoveIncidentClassificatonCommandLogic()
        {
            CommandLogicID = CommandLogicID.RemoveIncidentClassification;
        }

        public override bool CanExecuteCommand(object obj)
        {
            // No closed-incident check is made here; the decision rests on type and permission
            // only.
            if (obj == null || !(obj is OccurrenceIncidentClassification))
                return false;

            return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentRemoveClassification,
                                                            obj as OccurrenceIncidentClassification);
        }
    }
}
