/*
 * Decides whether an occurrence can be deleted from an incident, accepting either an Occurrence or
 * an OccurrenceProxy that wraps one. A plain Occurrence needs only the delete permission. A
 * proxied one must also not be new and must not be the incident's main occurrence.
 */
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class DeleteNestedOccurrenceCommandLogic:CommandLogicBase
    {
         public DeleteNestedOccurrenceCommandLogic()
        {
            CommandLogicID = CommandLogicID.DeleteNestedOccurrence;
        }

        public override bool CanExecuteCommand(object obj)
        {
            // Null and every other type return false here.
            if (!(obj is Occurrence) && !(obj is OccurrenceProxy))
                return false;
            if (obj is Occurrence)
            {
                return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceDelete, obj as Occurrence);
            }
            else
            {
                if (obj is OccurrenceProxy)
                {
                    OccurrenceProxy occProxy = (OccurrenceProxy)obj;
                    // For example, a proxy whose occurrence IsMain is disabled even when the user
                    // may delete occurrences. The authorisation check runs last, only after both
                    // state tests pass.
                    return !occProxy.Occurrence.IsNew &&
                           !occProxy.Occurrence.IsMain &&
                           AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceDelete, occProxy.Occurrence);
                }
            }
            return false;
        }

    }
}
