/*
 * Carries an incident, one of its stages and a stage type ID as event data when a stage is saved.
 */
using System;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class StageSaveEventArgs : EventArgs
    {
        public int StageTypeID { get; set; }
        public OccurrenceIncidentStage Stage { get; set; }

        /// <summary>
        /// Gets or sets the incident.
        /// </summary>
        public OccurrenceIncident Incident { get; set; }
    }
}
