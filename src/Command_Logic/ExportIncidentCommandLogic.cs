using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
	/// <summary>
	/// ExportIncidentCommandLogic command logic
	/// </summary>
	public class ExportIncidentCommandLogic : CommandLogicBase
	{
		/// <summary>
		/// Constructor
		/// </summary>
		public ExportIncidentCommandLogic()
		{
			CommandLogicID = CommandLogicID.ExportIncident;
		}

		/// <summary>
		/// Determines whether the command can be executed on the given object
		/// </summary>
		/// <param name="obj"></param>
		/// <returns></returns>
		public override bool CanExecuteCommand(object obj)
		{
			var lIncident = obj as OccurrenceIncident;
			return lIncident != null;
		}
	}
}
