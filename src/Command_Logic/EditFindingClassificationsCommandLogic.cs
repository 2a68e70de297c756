using OblaVo.Bacchus.BusinessObjects.Occurrences;

using OblaVo.Bacchus.CommandsCore;
namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
    /// <summary>
    /// Used to control whether the 'Edit' command on the 'Finding > Edit Classification Factors' menu
    /// is enabled or not. It will be enabled if the given object is a finding.
    /// </summary>
    public class EditFindingClassificationsCommandLogic : CommandLogicBase
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public EditFindingClassificationsCommandLogic()
        {
            this.CommandLogicID = CommandLogicID.EditFindingClassificationsLogic;
        }

        /// <summary>
        /// Determines if the supplied object is a valid control input for the 'Edit' command. To be
        /// valid it must be an OccurrenceIncidentFinding.
        /// </summary>
        /// <param name="obj">The object to which to apply the command logic, in this case an OccurrenceIncidentFinding</param>
        /// <returns>True if obj is a finding, False otherwise</returns>
        public override bool CanExecuteCommand(object obj)
        {
            // Only the runtime type decides here. Null or any non-finding object disables the
            // command, and no authorisation check is made on the finding, unlike the other command
            // logic.
            OccurrenceIncidentFinding occurrenceIncidentFinding = obj as OccurrenceIncidentFinding;

            if (occurrenceIncidentFinding == null)
            {
                return false;
            }

            return true;
        }
    }
}
