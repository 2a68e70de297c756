/*
 * Event data holding a business-object selection and a staged non-conformance, both plain settable
 * properties that stay null unless the raiser sets them.
 */
using System;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class PrintNonConformanceEventArgs : EventArgs
    {
        public BusinessObjectSelection Selection { get; set; }

        /// <summary>
        /// Gets or sets the non conformance.
        /// </summary>
        public OccurrenceStagedNonConformance NonConformance { get; set; }
    }
}
