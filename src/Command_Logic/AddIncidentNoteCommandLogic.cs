using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
	/// <summary>
	/// Summary description for Add Incident Note Command Logic.
	/// </summary>
	public class AddIncidentNoteCommandLogic : CommandLogicBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public AddIncidentNoteCommandLogic()
		{
			this.CommandLogicID = CommandLogicID.AddIncidentNote;
		}

		/// <summary>
		/// Override the Can Execute method to custom code logic
		/// </summary>
		/// <param name="obj">Data Object that should be enabled or disabled</param>
		/// <returns>True if BaseCommand should be Enabled otherwise false</returns>
		public override bool CanExecuteCommand(object obj)
		{
			// Anything that is not an incident, or an incident that is closed, disables the
			// command before the permission check runs.
			OccurrenceIncident occurrenceIncident = obj as OccurrenceIncident;
			if (occurrenceIncident == null || occurrenceIncident.Closed)
			{
				return false;
			}
			// For an open incident, permission alone decides whether the note command is enabled.
			return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.AddIncidentNote, occurrenceIncident);
		}
	}
}
