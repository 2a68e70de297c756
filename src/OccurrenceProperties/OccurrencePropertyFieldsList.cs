/*
 * Property-field list for occurrences whose population step adds a single Attachments entry to
 * mProperties.
 */
using System.Windows.Forms;

using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using S = OblaVo.Bacchus.Windows.Occurrences.Strings;

namespace OblaVo.Bacchus.Windows.Occurrences.OccurrenceProperties
{
    public class OccurrencePropertyFieldsList : OblaVo.Bacchus.Common.Windows.PropertySections.PropertyFieldsList
    {
        #region " Population "

        /// <summary>
        /// Called by the base list to fill its items; this override adds nothing besides the
        /// Attachments entry.
        /// </summary>
        protected override void PopulatePropertyLists()
        {
            // add in the new attachments
            mProperties.AddPropertyItem("Attachments", "Attachments");
        }

        #endregion
    }
}
