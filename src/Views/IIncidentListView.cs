/*
 * Describes the incident register list view. It exposes a grid wrapper for incidents and another
 * for each of stages, actions, findings, team members, risk assessments, occurrences and
 * classifications. It also returns a DevExpress GridView directly and starts drag-and-drop. The
 * file also declares the handler type for changes to the canvas field selection.
 */
using System;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraLayout;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.Views.Grids;
using DevExpress.XtraGrid;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public interface IIncidentListView : IListView
    {
        IGridView IncidentsView { get; }
        IGridView StagesView { get; }
        IGridView ActionsView { get; }
        IGridView FindingsView { get; }
        IGridView TeamMembersView { get; }
        IGridView RiskAssessmentsView { get; }
        IOccurrencesGridView OccurrenceView { get; }
        IGridView ClassificationsView { get; }
        GridView GetGridView();
        DragDropEffects DoDragDrop(object data, DragDropEffects dragDropEffects);
    }

    public delegate void CanvasFieldSelectionChangedHandler(object sender, EventArgs e);
}
