/*
 * Enables editing an incident's stage workflow while the incident is open, and checks the
 * view-incident permission for that incident.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class EditStageWorkflowCommandLogic : CommandLogicBase
  {
    public EditStageWorkflowCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.EditIncidentStageFlowCommandLogic;
    }

    #region ICommandLogic Members
    public override bool CanExecuteCommand(object obj)
    {
      // Although named stage, the variable holds an OccurrenceIncident; it is read without a null
      // check, so the argument must be a non-null incident.
      OccurrenceIncident stage = obj as OccurrenceIncident;

      if(stage.Closed)
      {
        return false;
      }

      // Any user allowed to view the incident passes this check; a closed incident has already
      // returned false.
      if(!(AuthorisationManager.Instance.IsAllowed((SecurableCommandID.VIEW_OCCURRENCE_INCIDENT_COMMAND), stage)))
      {
        return false;
      }
      return true;
    }
    #endregion
  }
}
