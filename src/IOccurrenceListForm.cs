/*
 * Describes the occurrence list form as a list form that exposes its search and virtual folder
 * providers, its occurrence task pane and its occurrence list view.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.Common.Windows.Folders;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public interface IOccurrenceListForm : IListForm
    {
        ISearchFolderProvider SearchFolderProvider { get; }
        IVirtualFolderProvider VirtualFolderProvider { get; }
        IOccurrenceTaskPaneView TaskPaneView { get; }
        IOccurrencesListView OccurrenceListView { get; }
    }
}
