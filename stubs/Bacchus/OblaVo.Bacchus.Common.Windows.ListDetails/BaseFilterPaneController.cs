// Stand-in for the host application's framework: the controller of a list window's filter pane, and the register-changed event.
using System;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Common.Windows.ListDetails
{
    /// <summary>The register (view type) a list window now shows.</summary>
    public class ViewTypeEventArgs : EventArgs
    {
        public ViewTypeEventArgs(int activeViewType)
        {
            ActiveViewType = activeViewType;
        }

        public int ActiveViewType { get; private set; }
    }

    /// <summary>
    /// Base of the filter pane controllers: passes the pane's Search, Advanced and Save-as-folder
    /// requests on as SearchClicked, AdvancedLinkClicked and SaveSearchFolderButtonClicked.
    /// </summary>
    public class BaseFilterPaneController : AppControllerBase
    {
        public event FilterEventHandler SearchClicked;

        public event FilterEventHandler AdvancedLinkClicked;

        public event FilterEventHandler SaveSearchFolderButtonClicked;

        /// <summary>The condition of the last search asked for.</summary>
        public Condition LastCondition { get; private set; }

        protected void OnSearchClicked(Condition condition)
        {
            LastCondition = condition;
            Raise(SearchClicked, condition);
        }

        protected void OnAdvancedLinkClicked(Condition condition)
        {
            Raise(AdvancedLinkClicked, condition);
        }

        protected void OnSaveSearchFolderButtonClicked(Condition condition)
        {
            Raise(SaveSearchFolderButtonClicked, condition);
        }

        private void Raise(FilterEventHandler handler, Condition condition)
        {
            if (handler != null)
            {
                handler(this, new FilterEventArgs(condition));
            }
        }
    }
}
