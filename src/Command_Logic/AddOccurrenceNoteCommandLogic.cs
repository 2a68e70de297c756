using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Command_Logic
{
    public class AddOccurrenceNoteCommandLogic : CommandLogicBase
    {
        public AddOccurrenceNoteCommandLogic()
        {
            CommandLogicID = CommandLogicID.AddOccurrenceNote;
        }

        /// <summary>
        /// Override the Can Execute method to custom code logic
        /// </summary>
        /// <param name="obj">Data Object that should be enabled or disabled</param>
        /// <returns>True if BaseCommand should be Enabled otherwise false</returns>
        public override bool CanExecuteCommand(object obj)
        {
            var occurrence = obj as Occurrence;
            // Any object that is not an occurrence disables the command.
            if (occurrence == null)
                return false;
            // Both the note permission and an IncidentStatusID other than 2 are required. A status
            // ID of 2 disables the command whatever the permission.
            return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.AddOccurrenceNote, occurrence) && (occurrence.IncidentStatusID != (int)IncidentStatuses.Closed);
        }
    }
}
