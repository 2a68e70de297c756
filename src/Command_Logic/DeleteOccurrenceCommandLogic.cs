using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

using CSLA;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
  /// <summary>
  /// Enables deleting an occurrence given either directly or wrapped in an OccurrenceProxy, with
  /// the same new and main checks applied to both forms.
  /// </summary>
  public class DeleteOccurrenceCommandLogic : CommandLogicBase
  {
    public DeleteOccurrenceCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.DeleteOccurrenceCommandLogic;
    }

    #region ICommandLogic Members

    public override bool CanExecuteCommand(object obj)
    {
			// Only Occurrence and OccurrenceProxy are accepted, and null fails both type tests.
			if(!(obj is Occurrence) && !(obj is OccurrenceProxy))
      {
        return false;
      }

			if(obj is Occurrence)
			{
				Occurrence occurrence = (Occurrence)obj;

				// Can't delete occurrences that are new
				if(occurrence.IsNew) return false;

        // The main occurrence can never be deleted, whatever the user's permissions.
        if (occurrence.IsMain) return false;

                // return false if this is a child occurrence
                if (occurrence.ParentID > 0) return false;

				// Authorisation is checked against the occurrence itself, never against the proxy.
				return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.DELETE_OCCURRENCE_COMMAND), occurrence));
			}
			else if(obj is OccurrenceProxy)
			{
				// The parent check is applied only to a direct Occurrence, not to one reached
				// through the proxy.
				OccurrenceProxy occurrence = (OccurrenceProxy)obj;
				// Can't delete occurrences that are new
				if(occurrence.Occurrence.IsNew) return false;

        if (occurrence.Occurrence.IsMain) return false;

				return (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.DELETE_OCCURRENCE_COMMAND), occurrence.Occurrence));
			}

			// if you got here, the object is not an Occurrence or OccurrenceProxy, which we don't support
			return false;
    }

    #endregion
  }
}
