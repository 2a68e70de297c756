/*
 * Loads an incident by ID, returning null rather than the object when the loaded incident reports
 * IsNew.
 */
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    public class OccurrenceIncidentFetcher : IOccurrenceIncidentFetcher
    {
        public OccurrenceIncident FetchOccurrenceIncident(int id)
        {
            var incident = OccurrenceIncident.GetOccurrenceIncident(id);
            return !incident.IsNew ? incident : null;
        }
    }
}
