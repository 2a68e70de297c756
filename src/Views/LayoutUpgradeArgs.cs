/*
 * Event arguments holding one settable string, PreviousVersion, for handlers of a layout upgrade
 * notification.
 */
using DevExpress.XtraBars;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.My_Actions;
using System;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class LayoutUpgradeArgs : EventArgs
    {
        /// <summary>
        /// Null until a caller sets it, since the class does no validation or defaulting.
        /// </summary>
        public string PreviousVersion { get; set; }
    }
}
