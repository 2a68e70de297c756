/*
 * Gates deletion of a risk assessment on type and permission only: the argument must be an
 * OccurrenceIncidentRiskAssessment, and the authorisation manager then decides for that
 * assessment.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class DeleteRiskAssessmentCommandLogic : CommandLogicBase
  {
    public DeleteRiskAssessmentCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.DeleteRiskAssessmentCommandLogic;
    }

    #region ICommandLogic Members
    public override bool CanExecuteCommand(object obj)
    {
      OccurrenceIncidentRiskAssessment ria = obj as OccurrenceIncidentRiskAssessment;
      // Null and any other type fail the as-cast and return false here, so IsAllowed only ever
      // sees a risk assessment.
      if(ria == null)
      {
        return false;
      }
      return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.DELETE_RISK_ASSESSMENT_COMMAND), ria));
    }
    #endregion
  }
}
