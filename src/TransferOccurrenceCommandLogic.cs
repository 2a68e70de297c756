/*
 * Decides whether an occurrence can be transferred out of its incident, accepting an Occurrence or
 * an OccurrenceProxy. The main occurrence is never transferable, and a closed incident blocks the
 * transfer. The transfer permission is checked against the incident.
 */
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class TransferOccurrenceCommandLogic:CommandLogicBase
    {
         public TransferOccurrenceCommandLogic()
        {
            CommandLogicID = CommandLogicID.TransferOccurrence;
        }


        public override bool CanExecuteCommand(object obj)
        {
            Occurrence occurrence = obj as Occurrence;
            OccurrenceProxy occurrenceProxy = obj as OccurrenceProxy;
            if ((occurrence == null) &&
                (occurrenceProxy == null))
                return false;
            // A proxy takes precedence: its wrapped occurrence replaces the null left by the first
            // as-cast.
            if (occurrenceProxy != null)
                occurrence = occurrenceProxy.Occurrence;
            if (occurrence.IsMain)
                return false;

            OccurrenceIncident incident = occurrence.ParentCollection.Parent as OccurrenceIncident;
            // If the parent is not an OccurrenceIncident, the closed check is skipped and the
            // permission is asked with a null incident.
            if (incident != null && incident.Closed)
            {
                return false;
            }

            return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentOccurrenceTransfer, incident);
        }
    }
}
