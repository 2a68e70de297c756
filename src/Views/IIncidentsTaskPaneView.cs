/*
 * Extends the task pane with filter views for actions and stages, views for the virtual and search
 * folders, and the provider of task pane list data.
 */
using OblaVo.Bacchus.Common.Windows.Folders;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public interface IIncidentsTaskPaneView : ITaskPaneView
    {
        IFilterView ActionsFilterView { get; }
        IFilterView StagesFilterView { get; }
        IFoldersView VirtualFoldersView { get; }
        IFoldersView SearchFoldersView { get; }
        ITaskPaneListDataProvider TaskPaneDataProvider { get; }
    }
}
