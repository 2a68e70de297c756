/*
 * Decides whether the reopen-stage command is available. The argument must be a closed
 * OccurrenceIncidentStage, its parent incident must still be open, and the user must hold the
 * reopen-stage permission for that stage.
 */
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
    class ReopenStageCommandLogic : CommandLogicBase
    {
        #region Constructors

        public ReopenStageCommandLogic()
        {
            this.CommandLogicID = CommandLogicID.COL_ReopenStage;
        }

        #endregion

        public override bool CanExecuteCommand(object obj)
        {
            OccurrenceIncidentStage stage = obj as OccurrenceIncidentStage;

            if (stage == null)
            {
                return false;
            }

            OccurrenceIncident parentIncident = stage.ParentCollection.Parent as OccurrenceIncident;

            // A stage under a closed incident stays closed, so the incident has to be reopened
            // before any of its stages can be.
            if (parentIncident.Closed)
            {
                return false;
            }

            return ((OccurrenceIncidentStage)obj).Closed &&
                AuthorisationManager.Instance.IsAllowed(SecurableCommandID.CI_ReopenStage, stage);
        }
    }
}
