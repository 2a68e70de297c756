/*
 * Decides whether the accept command is available for an object: it must be an Occurrence that has
 * been saved, whose ParentID is -1, and that passes the authorisation manager's check for the
 * accept command.
 */
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
using CSLA;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
    public class AcceptOccurrenceCommandLogic : CommandLogicBase
    {
        public AcceptOccurrenceCommandLogic()
        {
            this.CommandLogicID = CommandLogicID.AcceptOccurrenceCommandLogic;
        }

        #region ICommandLogic Members
        public override bool CanExecuteCommand(object obj) 
        {
			// The is test is also false for null, so null returns false here.
			if (!(obj is Occurrence))
			{
				return false;
			}
			
			Occurrence occ = (Occurrence)obj;

			// Cannot Accept new occurrences
			if(occ.IsNew) return false;

            // Cannot Accept occurrences that are children
            if (occ.ParentID != -1) return false;

            // Authorisation is only asked after the state checks pass, so it is not reached for
            // new occurrences or ones whose ParentID is not -1.
            return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.ACCEPT_OCCURRENCE_COMMAND), occ));
        }
        #endregion
    }
}
