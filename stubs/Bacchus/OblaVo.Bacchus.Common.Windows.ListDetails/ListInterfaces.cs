// Stand-in for the host application's framework: the contracts between list forms, list views and their controllers.
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Common.Windows.ListDetails
{
    /// <summary>A list (register) window as its controller sees it.</summary>
    public interface IListForm : IWin32Window
    {
        string Text { get; set; }

        Cursor Cursor { get; set; }

        /// <summary>The text of the filter summary bar.</summary>
        string CurrentLocation { get; set; }

        bool TaskPaneVisible { get; }

        bool CurrentLocationIsVisible { get; }

        bool IsSearching { get; }

        void AddListView(IAppView listView);

        void AddTaskPaneView(IAppView taskPaneView);

        void SetSelection(BusinessObjectSelection selection);

        void FetchBegin();

        void FetchCompleted();

        void UpdateProgress(int progress);

        void UpdateCountMessage(string message);

        void SetWindowName(string objectTitle, string formName);

        void RefreshUserViews();

        void UpdateViewCommands();

        void ToggleTaskPaneVisibility();

        void ToggleFilterSummary();

        void Close();
    }

    /// <summary>A view that shows a fetched list in a grid.</summary>
    public interface IListView : IAppView, IWin32Window
    {
        BusinessObjectSelection Selection { get; }

        GridView MainView { get; }

        Cursor Cursor { get; set; }

        GridControl GetGridControl();

        void AssignData(IList data);

        void SelectAll();

        void SuspendBindings();

        void ResumeBindings();

        Form FindForm();
    }

    /// <summary>The controller of a list view: fetches the list by a search condition and opens its records.</summary>
    public interface IListViewController
    {
        BusinessObjectSelection Selection { get; }

        IList Data { get; }

        Condition SearchCondition { get; set; }

        string CurrentLocation { get; set; }

        bool IsFetching { get; }

        AppViewBase View { get; }

        void Search();

        void RefreshData(IList data);

        void CancelFetch();

        void SelectAll();

        void ClearSelection();

        void SelectDefaultRow();

        void CustomizeColumns();

        void ToggleGroupPanel();

        void ToggleAutoHeight();

        void ShowNestedView(int relationIndex, bool enable);

        bool IsNestedViewEnabled(int relationIndex);

        void OpenRecords(bool isNestedView, object gridViewTag);

        IList GetNavigatableList();

        FieldDefCollection GetAdvancedSearchFields();

        GridViewController GetMainGridViewController();

        /// <summary>The number of records fetched.</summary>
        int RecordCount { get; }

        /// <summary>True while the grid shows its group panel.</summary>
        bool GroupPanelEnabled { get; }

        /// <summary>True while the grid's rows fit their text.</summary>
        bool AutoRowHeightEnabled { get; }

        void ExecuteCommand(Command command, BusinessObjectSelection selection);

        void UpdateCommand(Command command, BusinessObjectSelection selection);

        event EventHandler DataFetchBegin;

        event EventHandler DataFetchComplete;

        event GridDoubleClickedEventHandler GridDoubleClicked;

        event ShowGridMenuEventHandler ShowGridMenu;
    }

    /// <summary>Where and for which view a grid's menu was asked for.</summary>
    public class ShowGridMenuEventArgs : EventArgs
    {
        public ShowGridMenuEventArgs(Point point, string viewName)
        {
            Point = point;
            ViewName = viewName;
        }

        /// <summary>The screen point of the click.</summary>
        public Point Point { get; private set; }

        /// <summary>The name of the grid view clicked.</summary>
        public string ViewName { get; private set; }
    }

    /// <summary>Handles a request for a grid's menu.</summary>
    public delegate void ShowGridMenuEventHandler(object sender, ShowGridMenuEventArgs e);

    /// <summary>One register (view type) of a list window.</summary>
    public class RegisterInfo
    {
        public int ViewType { get; set; }

        public string RegisterName { get; set; }

        public override string ToString()
        {
            return RegisterName;
        }
    }
}

namespace OblaVo.Bacchus.Common.Windows.ListDetails
{
    /// <summary>The registers of a list window that has one list view.</summary>
    public enum ListViewTypes
    {
        ListView = 0
    }
}
