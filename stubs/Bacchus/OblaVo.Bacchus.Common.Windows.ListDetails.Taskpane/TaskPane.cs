// Stand-in for the host application's framework: the task pane of a list window (search, folders, my actions).
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraNavBar;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.My_Actions;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane
{
    /// <summary>The window that hosts a task pane.</summary>
    public interface ITaskPaneHost
    {
        bool TaskPaneVisible { get; }

        void ToggleTaskPaneVisibility();
    }

    /// <summary>A task pane as its controller sees it.</summary>
    public interface ITaskPaneView : IAppView
    {
        ITaskPaneHost TaskPaneHost { get; }

        IFilterView FilterView { get; }

        IMyActionsView MyActionsView { get; }

        /// <summary>Shows the panes of a register (view type) and hides the others.</summary>
        void ActivateViewType(int viewType);

        void ApplyMaxHeightToMyActionsPanel(int maxHeight);
    }

    /// <summary>The lists a module gives its task pane: folders and my actions.</summary>
    public interface ITaskPaneListDataProvider
    {
        IBacchusRootListBase SearchFoldersList { get; }

        IBacchusRootListBase VirtualFoldersList { get; }

        TransformedNodeList ActionsList { get; }

        void RefreshMetrics();
    }

    /// <summary>
    /// Base of the task panes: a navigation bar (mNavBar) whose groups hold the filter pane, the
    /// folders and the my actions panel.
    /// </summary>
    [ToolboxItem(false)]
    public class BaseTaskPaneView : AppViewBase, ITaskPaneView
    {
        protected NavBarControl mNavBar;
        private readonly ITaskPaneHost mTaskPaneHost;
        private readonly IFilterView mFilterView;
        private readonly IMyActionsView mMyActionsView;
        private NavBarGroup mMyActionsGroup;
        private int mViewType = -1;

        public BaseTaskPaneView()
            : this(null, null, null, false)
        {
        }

        public BaseTaskPaneView(ITaskPaneHost taskPaneHost, IFilterView filterView, IMyActionsView myActionsView, bool showMyActions)
        {
            mTaskPaneHost = taskPaneHost;
            mFilterView = filterView;
            mMyActionsView = myActionsView;
            mNavBar = new NavBarControl();
            mNavBar.Name = "mNavBar";
            mNavBar.Dock = DockStyle.Fill;
            Controls.Add(mNavBar);
            if (showMyActions && myActionsView != null && myActionsView.Control != null)
            {
                NavBarGroupControlContainer container = new NavBarGroupControlContainer();
                container.Controls.Add(myActionsView.Control);
                myActionsView.Control.Dock = DockStyle.Fill;
                mNavBar.Controls.Add(container);
                mMyActionsGroup = new NavBarGroup("My Actions");
                mMyActionsGroup.Name = "groupMyActions";
                mMyActionsGroup.ControlContainer = container;
                mMyActionsGroup.GroupStyle = NavBarGroupStyle.ControlContainer;
                mMyActionsGroup.Expanded = true;
                mNavBar.Groups.Add(mMyActionsGroup);
            }
        }

        public ITaskPaneHost TaskPaneHost
        {
            get { return mTaskPaneHost; }
        }

        public IFilterView FilterView
        {
            get { return mFilterView; }
        }

        public IMyActionsView MyActionsView
        {
            get { return mMyActionsView; }
        }

        /// <summary>The register the pane shows.</summary>
        public int ViewType
        {
            get { return mViewType; }
        }

        public void ActivateViewType(int viewType)
        {
            // Before the first register is shown (-1) the groups of every register are hidden.
            HideGroupsForView(mViewType);
            mViewType = viewType;
            ShowGroupsForView(viewType);
            ExpandDefaultPanelForView(viewType);
        }

        /// <summary>Limits the height of the my actions group.</summary>
        public void ApplyMaxHeightToMyActionsPanel(int maxHeight)
        {
            if (mMyActionsGroup != null && maxHeight > 0)
            {
                mMyActionsGroup.GroupClientHeight = maxHeight;
            }
        }

        /// <summary>Hides the groups of a register.</summary>
        protected virtual void HideGroupsForView(int viewType)
        {
        }

        /// <summary>Shows the groups of a register.</summary>
        protected virtual void ShowGroupsForView(int viewType)
        {
        }

        /// <summary>Expands the group a register starts with (the first group by default).</summary>
        protected virtual void ExpandDefaultPanelForView(int viewType)
        {
            if (mNavBar.Groups.Count > 0)
            {
                mNavBar.Groups[0].Expanded = true;
            }
        }
    }

    /// <summary>
    /// Base of the task pane controllers: passes the filter pane's Search and Advanced requests and
    /// the my actions clicks on to the list window's controller.
    /// </summary>
    public class BaseTaskPaneController : AppControllerBase
    {
        protected ITaskPaneView mTaskPaneView;
        protected MyActionsViewController mMyActionsViewController;
        private FilterViewController mFilterViewController;
        private bool mInitialised;

        public BaseTaskPaneController(ITaskPaneView taskPaneView)
        {
            mTaskPaneView = taskPaneView;
            mMyActionsViewController = new MyActionsViewController(taskPaneView != null ? taskPaneView.MyActionsView : null);
        }

        public event FilterEventHandler SearchClicked;

        public event FilterEventHandler AdvancedLinkClicked;

        public event FilterEventHandler SaveSearchFolderClicked;

        /// <summary>Raised when a my actions metric was chosen.</summary>
        public event EventHandler<MetricClickedEventArgs> MetricClicked;

        public override AppViewBase View
        {
            get { return mTaskPaneView as AppViewBase; }
        }

        public ITaskPaneView TaskPaneView
        {
            get { return mTaskPaneView; }
        }

        /// <summary>Hooks the filter pane and the my actions panel (once).</summary>
        public virtual void Initialise()
        {
            if (mInitialised)
            {
                return;
            }
            mInitialised = true;
            if (mTaskPaneView != null && mTaskPaneView.FilterView != null)
            {
                mFilterViewController = new FilterViewController(mTaskPaneView.FilterView);
                mFilterViewController.SearchClicked += (sender, e) => OnSearchButtonClicked(e.Condition);
                mFilterViewController.AdvancedLinkClicked += (sender, e) => OnAdvancedLinkClicked(e.Condition);
                mFilterViewController.SaveSearchFolderClicked += (sender, e) => OnSaveSearchFolderClicked(e.Condition);
            }
            mMyActionsViewController.MetricClicked += delegate(object sender, MetricClickedEventArgs e)
            {
                EventHandler<MetricClickedEventArgs> handler = MetricClicked;
                if (handler != null)
                {
                    handler(this, e);
                }
                OnSearchButtonClicked(e.Condition);
            };
        }

        /// <summary>True while the filter pane can search.</summary>
        public virtual bool SearchEnabled
        {
            get { return mTaskPaneView == null || mTaskPaneView.FilterView == null || mTaskPaneView.FilterView.FilterControl.Enabled; }
            set
            {
                if (mTaskPaneView != null && mTaskPaneView.FilterView != null)
                {
                    mTaskPaneView.FilterView.FilterControl.Enabled = value;
                }
            }
        }

        /// <summary>Reloads the my actions metrics (the panel's list is refreshed).</summary>
        public virtual void RefreshMyActions()
        {
            object list = mMyActionsViewController.Datasource;
            System.Reflection.MethodInfo reset = list != null ? list.GetType().GetMethod("ResetBindings", Type.EmptyTypes) : null;
            if (reset != null)
            {
                reset.Invoke(list, null);
            }
        }

        public virtual void ApplyMaxHeightToMyActionsPanel(int maxHeight)
        {
            if (mTaskPaneView != null)
            {
                mTaskPaneView.ApplyMaxHeightToMyActionsPanel(maxHeight);
            }
        }

        /// <summary>Fits the navigation bar to the pane (limits my actions to a third of the height).</summary>
        public void ResizeMainNavBar()
        {
            AppViewBase view = View;
            if (view != null && view.Height > 0)
            {
                ApplyMaxHeightToMyActionsPanel(view.Height / 3);
            }
        }

        /// <summary>Shows the panes of a register.</summary>
        public void ActivateViewType(int viewType)
        {
            if (mTaskPaneView != null)
            {
                mTaskPaneView.ActivateViewType(viewType);
            }
        }

        protected void OnSearchButtonClicked(Condition condition)
        {
            Raise(SearchClicked, condition);
        }

        protected void OnAdvancedLinkClicked(Condition condition)
        {
            Raise(AdvancedLinkClicked, condition);
        }

        protected void OnSaveSearchFolderClicked(Condition condition)
        {
            Raise(SaveSearchFolderClicked, condition);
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
