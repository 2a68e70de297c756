/*
 * Handles two launchpad command buttons for occurrence incidents: it decides whether each button
 * is enabled or visible and, when one is run, opens either the incident list form or the incident
 * details form. The host passed to the constructor supplies the keyword filter for the list and
 * the cursor feedback shown while a command runs.
 */
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.BusinessObjects.Occurrences.BusinessObjects;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.Launchpad
{
    public class OccurrenceIncidentsCommandButtonController : AppControllerBase
    {
        /// <summary>
        /// Set once by the constructor and used by every command, so it must not be null.
        /// </summary>
        private OccurrenceIncidentsCommandButtonHost mCommandButtonHost;



        public OccurrenceIncidentsCommandButtonController(OccurrenceIncidentsCommandButtonHost commandButton)
        {
            mCommandButtonHost = commandButton;
        }



        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            // The wait cursor is set before the try so the finally block always puts back the
            // default cursor, even if opening a window throws.
            mCommandButtonHost.SetWaitCursor();

            try
            {
                // Any other command ID does nothing here, though the cursor still changes and is
                // reset.
                switch (command.ID)
                {
                    case CommandLogicID.OccurrencesSearchForIncidents:
                        SearchForIncidents();
                        break;

                    case CommandLogicID.OccurrencesNewIncident:
                        NewIncident();
                        break;
                }
            }
            finally
            {
                mCommandButtonHost.SetDefaultCursor();
            }
        }



        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            switch (command.ID)
            {
                case CommandLogicID.OccurrencesSearchForIncidents:
                    command.Enabled = true;
                    break;

                case CommandLogicID.OccurrencesNewIncident:
                    // Enabled and Visible are decided separately, so a permitted user may still
                    // have the button hidden, or a visible button may be disabled.
                    command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.NewIncident);
                    command.Visible = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.Settings.ShowNew;
                    break;
            }
        }



        private void SearchForIncidents()
        {
            // The host's keyword condition and the Shortlist context are passed to the list form
            // as window arguments.
            BaseForm dialog =
                (BaseForm)WindowManager.Instance.GetWindow(
                "Occurrences.OccurrenceIncidentListForm",
                mCommandButtonHost.GetKeywordsCondition(),
                OccurrenceListContext.Shortlist);

            dialog.Show();
        }



        private void NewIncident()
        {
            // Unlike the search, no arguments are passed when this form is requested.
            BaseForm dialog = (BaseForm)WindowManager.Instance.GetWindow("Occurrences.OccurrenceIncidentDetailsForm");
            dialog.Show();
        }
    }
}
