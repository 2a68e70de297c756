using System;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using Csla.Validation;
using Alsavia.Threading;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// Stage Save Required Handler.
    /// </summary>
    /// <param name="sender">The object which called the save action event.</param>
    /// <param name="e">The arguments that uniquely identify the object being saved.</param>
    /// <returns>A boolean value indicating the result of the save action.</returns>
    public delegate bool StageSaveRequiredHandler(object sender, StageSaveEventArgs e);

    /// <summary>
    /// Defines the interface required by the Incident Creation Confirmation Form.
    /// </summary>
    public interface IIncidentCreationConfirmation
    {
        /// <summary>
        /// Shows the confirmation.
        /// </summary>
        /// <param name="incident">The incident.</param>
        void ShowConfirmation(OccurrenceIncident incident);

        /// <summary>
        /// Shows the failure.
        /// </summary>
        void ShowFailure();
    }

    /// <summary>
    /// Delegate for triggering the printing of a non-conformance form.
    /// </summary>
    /// <param name="sender">The object that raised the event.</param>
    /// <param name="e">The event arguments</param>
    public delegate void PrintNonConformanceHandler(object sender, PrintNonConformanceEventArgs e);

    /// <summary>
    /// Result of accepting an occurrence: either a new incident, an existing incident, or a matched
    /// incident receives it.
    /// </summary>
    public enum AcceptResult
    {
        NewIncident,
        ExistingIncident,
        MatchedIncident
    }
}
