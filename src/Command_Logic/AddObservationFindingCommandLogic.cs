using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
	/// <summary>
	/// Summary description for AddObservationFindingCommandLogic.
	/// </summary>
	public class AddObservationFindingCommandLogic : CommandLogicBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public AddObservationFindingCommandLogic()
		{
			this.CommandLogicID = CommandLogicID.AddObservationFinding;
		}

		/// <summary>
		/// Override the Can Execute method to custom code logic
		/// </summary>
		/// <param name="obj">Data Object that should be enabled or disabled</param>
		/// <returns>True if BaseCommand should be Enabled otherwise false</returns>
		public override bool CanExecuteCommand(object obj)
		{
			OccurrenceIncidentStage stage = obj as OccurrenceIncidentStage;
			// Only a closed stage is rejected here. A null or non-stage object still goes to the
			// permission check, which receives null.
			if (stage != null && stage.Closed)
			{
				return false;
			}
            // Uses the AddIncidentFinding securable ID, so one permission governs observation
            // findings.
            return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.AddIncidentFinding, stage);
		}
	}
}
