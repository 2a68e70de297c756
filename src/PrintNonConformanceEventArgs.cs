using System;
using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// This carries the business objects chosen for printing a nonconformance report.
    /// </summary>
    public class PrintNonConformanceEventArgs : EventArgs
    {
        public BusinessObjectSelection Selection { get; set; }
    }
}
