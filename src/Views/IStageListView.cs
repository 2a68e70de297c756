/*
 * Describes the stage register view. It exposes grids for stages, actions, team members and
 * findings, plus a selection for actions, findings and team members, and a method that toggles
 * their nested display. Its prompts return a bool for each delete confirmation and a string for a
 * stage reopen reason or a team member note.
 */
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    /// <summary>
    /// represents an implementation of IListView that shows incident stage lists
    /// incidents stage list view
    /// </summary>
    public interface IStageListView : IListView
    {
        IGridView StagesView { get; }
        IGridView ActionsView { get; }
        IGridView TeamMembersView { get; }
        IGridView FindingsView { get; }

        BusinessObjectSelection ActionSelection { get; }
        BusinessObjectSelection FindingSelection { get; }
        BusinessObjectSelection TeamMemberSelection { get; }

        void ToggleActionsFindingsTeamMembersNestedView();

        DragDropEffects DoDragDrop(object data, DragDropEffects dragDropEffects);

        /// <summary>
        /// Unlike IActionListView, this view uses one method for both editing and completing an
        /// action, chosen by the completeAction flag.
        /// </summary>
        bool EditAction(OccurrenceIncidentAction action, bool completeAction);
        bool ConfirmDeleteActions();
        bool ConfirmDeleteFindings();
        bool ConfirmDeleteStages();
        bool ConfirmDeleteTeamMembers();
        string GetReopenStageReason(OccurrenceIncident incident);
        string GetTeamMemberNote(TeamMember member);

        void EditFinding(OccurrenceIncidentFinding finding);

        /// <summary>
        /// Exposes the DevExpress grid control along with flags for its group panel and automatic
        /// row height.
        /// </summary>
        GridControl Grid { get; }
        bool GroupPanelEnabled { get; }
        bool AutoRowHeightEnabled { get; }
    }
}
