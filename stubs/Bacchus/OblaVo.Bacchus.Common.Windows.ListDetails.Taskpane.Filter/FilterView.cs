// Stand-in for the host application's framework: the filter pane of a list window's task pane and its controller.
using System;
using System.Windows.Forms;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter
{
    /// <summary>A task pane's filter pane.</summary>
    public interface IFilterView
    {
        /// <summary>The filter pane control.</summary>
        FilterPane FilterControl { get; }
    }

    /// <summary>Holds the filter pane of a task pane.</summary>
    public class FilterView : IFilterView
    {
        private readonly FilterPane mFilterControl;

        public FilterView(FilterPane filterControl)
        {
            mFilterControl = filterControl;
        }

        public FilterPane FilterControl
        {
            get { return mFilterControl; }
        }
    }

    /// <summary>
    /// Passes the filter pane's Search and Advanced requests on as SearchClicked and
    /// AdvancedLinkClicked (with the pane's condition).
    /// </summary>
    public class FilterViewController
    {
        private readonly IFilterView mFilterView;

        public FilterViewController(IFilterView filterView)
        {
            mFilterView = filterView;
            if (filterView != null && filterView.FilterControl != null)
            {
                filterView.FilterControl.SearchButtonClicked += delegate(object sender, FilterEventArgs e) { Raise(SearchClicked, e); };
                filterView.FilterControl.AdvancedLinkClicked += delegate(object sender, FilterEventArgs e) { Raise(AdvancedLinkClicked, e); };
                filterView.FilterControl.SaveFolderButtonClicked += delegate(object sender, FilterEventArgs e) { Raise(SaveSearchFolderClicked, e); };
            }
        }

        public event FilterEventHandler SearchClicked;

        public event FilterEventHandler AdvancedLinkClicked;

        public event FilterEventHandler SaveSearchFolderClicked;

        public IFilterView FilterView
        {
            get { return mFilterView; }
        }

        /// <summary>Asks to save the pane's condition as a search folder.</summary>
        public void SaveSearchFolder()
        {
            if (mFilterView != null && mFilterView.FilterControl != null)
            {
                Raise(SaveSearchFolderClicked, new FilterEventArgs(mFilterView.FilterControl.Condition));
            }
        }

        private void Raise(FilterEventHandler handler, FilterEventArgs e)
        {
            if (handler != null)
            {
                handler(this, e);
            }
        }
    }
}
