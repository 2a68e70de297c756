using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Folders;


namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// Interface for the Incident List Form.
    /// </summary>
    public interface IIncidentListForm : IListForm
    {
        #region Properties

        /// <summary>
        /// Gets the incident list view.
        /// </summary>
        IIncidentListView IncidentListView { get; }

        /// <summary>
        /// Gets the stage list view.
        /// </summary>
        IStageListView StageListView { get; }

        /// <summary>
        /// Gets the action list view.
        /// </summary>
        IActionListView ActionListView { get; }

        /// <summary>
        /// Gets the task pane view.
        /// </summary>
        IIncidentsTaskPaneView TaskPaneView { get; }

        /// <summary>
        /// Gets the search folder provider.
        /// </summary>
        ISearchFolderProvider SearchFolderProvider { get; }
        
        /// <summary>
        /// Gets the virtual folder provider.
        /// </summary>
        IVirtualFolderProvider VirtualFolderProvider { get; }

        #endregion
    }
}
