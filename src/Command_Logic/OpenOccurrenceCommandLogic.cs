/*
 * Allows opening an occurrence given either an Occurrence or an OccurrenceProxy, deciding by the
 * view-occurrence permission alone.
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
  public class OpenOccurrenceCommandLogic : CommandLogicBase
  {
    public OpenOccurrenceCommandLogic()
    {
      this.CommandLogicID = CommandLogicID.OpenOccurrenceCommandLogic;
    }

    #region Implementation of ICommandLogic
    public override bool CanExecuteCommand(object obj)
    {
      Occurrence occ = obj as Occurrence;
			OccurrenceProxy occProxy = obj as OccurrenceProxy;
      // Null and objects of other types leave both casts null and return false here.
      if (occ == null && occProxy == null)
      {
        return false;
      }
			// The guard above ensures one of the two is non-null, and an Occurrence is preferred
			// when set; for a proxy, the proxy object itself is what IsAllowed receives.
			return occ != null
				? (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.VIEW_OCCURRENCE_COMMAND), occ))
				: (AuthorisationManager.Instance.IsAllowed((SecurableCommandID.VIEW_OCCURRENCE_COMMAND), occProxy));
    }
		#endregion
	}
}
