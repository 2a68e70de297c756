using OblaVo.Bacchus.Common.Windows.Folders;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    /// <summary>
    /// Represents an implementation of <see cref="ITaskPaneView"/> which provides access to occurrence filteration.
    /// </summary>
    public interface IOccurrenceTaskPaneView : ITaskPaneView
    {
        /// <summary>
        /// Occurrence task pane with virtual and search folders; unlike the incidents pane it has
        /// no action or stage filters.
        /// </summary>
        IFoldersView VirtualFoldersView { get; }
        IFoldersView SearchFoldersView { get; }
    }
}
