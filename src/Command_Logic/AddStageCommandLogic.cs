/*
 * Allows a new stage to be added to an incident only while the incident is open and the
 * authorisation manager permits the add-stage command for it.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class AddStageCommandLogic : CommandLogicBase
  {
    public AddStageCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.AddStageCommandLogic;
    }

    #region ICommandLogic Members
    public override bool CanExecuteCommand(object obj)
    {
      OccurrenceIncident inc = obj as OccurrenceIncident;
      // The result of the as-cast is read here without a null check, so the argument must be a
      // non-null OccurrenceIncident; a closed incident returns false before authorisation is
      // consulted.
      if(inc.Closed)
      {
        return false;
      }
      return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.ADD_INCIDENT_STAGE_COMMAND), inc));
    }
    #endregion
  }
}
