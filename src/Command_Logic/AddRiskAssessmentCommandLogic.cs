/*
 * Leaves the add-risk-assessment decision entirely to the authorisation manager, with no state
 * checks on the incident.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class AddRiskAssessmentCommandLogic : CommandLogicBase
  {
    public AddRiskAssessmentCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.AddRiskAssessmentCommandLogic;
    }

    #region ICommandLogic Members
    public override bool CanExecuteCommand(object obj)
    {
      // The as-cast yields null for any object that is not an OccurrenceIncident, and that null is
      // passed to IsAllowed unchanged, so the result for such input depends on IsAllowed.
      OccurrenceIncident inc = obj as OccurrenceIncident;
      return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.ADD_RISK_ASSESSMENT_COMMAND), inc));
    }
    #endregion
  }
}
