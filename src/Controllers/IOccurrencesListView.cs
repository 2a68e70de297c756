/*
 * Extends the shared list view contract with a settable DevExpress popup menu for occurrences.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows;
using DevExpress.XtraBars;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public interface IOccurrencesListView : IListView
    {
        PopupMenu OccurrencePopupMenu { get; set; }
    }
}
