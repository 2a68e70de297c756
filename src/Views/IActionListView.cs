/*
 * A list view for incident actions. It exposes both the DevExpress grid control and a grid
 * wrapper, edits or completes one action with a bool result, and starts drag-and-drop with the
 * given data.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using DevExpress.XtraGrid;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public interface IActionListView : IListView
    {
        IGridView ActionGridView { get; }
        bool EditAction(OccurrenceIncidentAction action);
        bool CompleteAction(OccurrenceIncidentAction action);

        DragDropEffects DoDragDrop(object data, DragDropEffects dragDropEffects);
        GridControl Grid { get; }
    }
}
