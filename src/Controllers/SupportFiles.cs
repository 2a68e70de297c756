using DevExpress.XtraBars;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Core;
using Csla.Validation;
using OblaVo.Bacchus.Common.Windows.ListDetails;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    /// <summary>
    /// Enumerations for the incidents views drop down.
    /// </summary>
    public enum IncidentsViewType
    {
        /// <summary>
        /// Values start at 1, not 0, so a default-initialised IncidentsViewType matches no view;
        /// keep the explicit numbers if the values are stored or compared as integers.
        /// </summary>
        Incidents = 1,
        Stages = 2,
        Actions = 3
    }

    /// <summary>
    /// Enumerations for the adding a finding.
    /// </summary>
    public enum AddFindingType
    {
        /// <summary>
        /// The ways a finding can be added: an observation, or a non-conformance created directly,
        /// from a template, through a wizard, or by associating an existing one.
        /// </summary>
        Observation,
        NCStandard,
        NCViaTemplate,
        NCViaWizard,
        NCAssociateExisting
    }

    /// <summary>
    /// Sections of an incident; Stages is the only member.
    /// </summary>
    public enum IncidentSectionType
    {
        Stages
    }
}
