/*
 * Decides whether an occurrence can be rejected: it must be a saved Occurrence that is not already
 * rejected and whose ParentID is -1, and the reject permission must be granted for it.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

using CSLA;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  public class RejectOccurrenceCommandLogic : CommandLogicBase
  {
    public RejectOccurrenceCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.RejectOccurrenceCommandLogic;
    }

    #region ICommandLogic Members

    public override bool CanExecuteCommand(object obj)
    {
			// The is test is also false for null, so null returns false here.
			if(!(obj is Occurrence))
			{
				return false;
			}

			Occurrence occ = (Occurrence)obj;

			// Cannot Reject new occurrences
			if(occ.IsNew) return false;

      // Cannot Reject occurrences that are already rejected
      if (occ.IsRejected) return false;

      // Cannot Reject occurrences that are children
      if (occ.ParentID != -1) return false;

			// Authorisation is only asked after all three state checks pass, so a new, already
			// rejected or child occurrence returns false without it.
			return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.REJECT_OCCURRENCE_COMMAND), occ));
    }

    #endregion
  }
}
