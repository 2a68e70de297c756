/*
 * Leaves editing a risk assessment entirely to the authorisation manager, with no state check on
 * the assessment itself.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class EditRiskAssessmentCommandLogic : CommandLogicBase
  {
    public EditRiskAssessmentCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.EditRiskAssessmentCommandLogic;
    }

    #region ICommandLogic Members
    public override bool CanExecuteCommand(object obj)
    {
      // The as-cast gives null for any other type, and that null goes straight to IsAllowed, so
      // the result for such input rests on how IsAllowed treats null.
      OccurrenceIncidentRiskAssessment ria = obj as OccurrenceIncidentRiskAssessment;

      return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.EDIT_RISK_ASSESSMENT_COMMAND), ria));
    }
    #endregion
  }
}
