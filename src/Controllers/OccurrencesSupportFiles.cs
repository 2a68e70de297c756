using System;
using System.Windows.Forms;
using DevExpress.XtraBars;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using AdministrationBusinessObjects = OblaVo.Bacchus.BusinessObjects.Administration;
using IncidentBusinessObjects = OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    /// <summary>
    /// Indicates which 'set' of incident controls are currently visible.
    /// </summary>
    [Flags]
    public enum IncidentControlSet
    {
        /// <summary>
        /// Flags enum: the values are distinct bits, so sets combine with bitwise OR, for example
        /// Completion | Number = 5. None must stay 0 for HasFlag and mask tests to work.
        /// </summary>
        None = 0,       // no controls available
        Completion = 1, // Completion controls
        KeyFields = 2,  // Key Fields
        Number = 4,     // Reference number, etc.
        Other = 8
    }

    /// <summary>
    /// Indictates which 'set' of occurrence controls are currently visible.
    /// </summary>
    [Flags]
    public enum OccurrenceControlSet
    {
        /// <summary>
        /// Flags enum with bit values; for example, KeyFields | ConfidentialFields = 5. New members
        /// need the next power of two (16) so they do not overlap existing bits.
        /// </summary>
        None = 0,
        KeyFields = 1,
        OfficeUseOnly = 2,
        ConfidentialFields = 4,
        Other = 8
    }

    /// <summary>
    /// The type of attachment that an Incident or Occurrence supports.
    /// </summary>
    public enum OccurrenceIncidentAttachmentType
    {
        /// <summary>
        /// The owner of an attachment; a stage attachment is distinct from one on the incident
        /// itself.
        /// </summary>
        Incident,
        Stage,
        Occurrence
    }
}
