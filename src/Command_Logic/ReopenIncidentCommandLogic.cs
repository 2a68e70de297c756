/*
 * Decides whether the reopen-incident command is available. It is available only for a closed
 * OccurrenceIncident, and only when the authorisation manager allows the reopen securable command
 * for that incident.
 */
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
    public class ReopenIncidentCommandLogic : CommandLogicBase
    {
        #region Constructors

        public ReopenIncidentCommandLogic()
        {
            // Links this logic to the reopen-incident command identifier.
            this.CommandLogicID = CommandLogicID.COL_ReopenIncident;
        }
        #endregion

        #region Overrides of CommandLogicBase

        public override bool CanExecuteCommand(object obj)
        {
            OccurrenceIncident incident = obj as OccurrenceIncident;

            // Any other argument, including null, disables the command.
            if (incident == null)
            {
                return false;
            }
            
            return incident.Closed &&
                AuthorisationManager.Instance.IsAllowed(SecurableCommandID.CI_ReopenIncident, incident);
        }

        #endregion
    }
}
