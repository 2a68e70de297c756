/*
 * Decides whether an occurrence can be nominated as its incident's main occurrence, accepting an
 * Occurrence or an OccurrenceProxy. The occurrence must not already be main and its parent
 * incident must be open. The nominate-main permission is checked against the incident rather than
 * the occurrence.
 */
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    class NominateMainOccurrenceCommandLogic : CommandLogicBase
    {
        public NominateMainOccurrenceCommandLogic()
        {
            CommandLogicID = CommandLogicID.NominateMainOccurrenceCommandLogic;
        }

        public override bool CanExecuteCommand(object obj)
        {
            Occurrence occurrence = obj as Occurrence;
            // A proxy is unwrapped to its occurrence. Any other type leaves the value null and
            // returns false.
            if (occurrence == null && obj is OccurrenceProxy)
                occurrence = ((OccurrenceProxy)obj).Occurrence;
            if (occurrence == null)
                return false;
            if (occurrence.IsMain)
                return false;

            OccurrenceIncident incident = occurrence.ParentCollection.Parent as OccurrenceIncident;
            if (incident.Closed)
            {
                return false;
            }
            return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.OccurrenceIncidentNominateMain, incident);
        }

    }
}
