/*
 * Enables adding an action to an incident stage only while that stage is open and the
 * authorisation manager allows the add-stage-action command for it.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class AddActionCommandLogic : CommandLogicBase
  {
    public AddActionCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.AddActionCommandLogic;
    }

    #region ICommandLogic Members
    public override bool CanExecuteCommand(object obj)
    {
      // The argument is cast directly, so it must be an OccurrenceIncidentStage: any other type
      // throws InvalidCastException, and null throws NullReferenceException when Closed is read.
      OccurrenceIncidentStage stage = (OccurrenceIncidentStage)obj;
      if (stage.Closed)
      {
        return false;
      }
      return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.ADD_STAGE_ACTION_COMMAND), stage));
    }
    #endregion
  }
}
