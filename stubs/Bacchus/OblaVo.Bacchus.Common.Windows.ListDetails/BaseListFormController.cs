// Stand-in for the host application's framework: the controller of a list (register) window.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Folders;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane;
using OblaVo.Bacchus.Common.Windows.Views;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Common.Windows.ListDetails
{
    /// <summary>
    /// Base of the list window controllers: holds the list view controllers of the registers (one of
    /// them active), the task pane controller, the search condition, the user views; searches, opens
    /// the selected records in the details window and reports the fetch to the form.
    /// </summary>
    public partial class BaseListFormController : AppControllerBase
    {
        protected BaseListForm mListForm;
        protected ICurrentViewProvider mCurrentViewProvider;
        protected BusinessObjectSaveHelper mSaveHelper = new BusinessObjectSaveHelper();
        protected UpdateController mUpdateController;
        protected readonly Dictionary<int, IListViewController> mListViewControllers = new Dictionary<int, IListViewController>();
        protected int mActiveViewType;
        private readonly ModuleKey mModuleKey;
        private BaseListViewController mListViewController;
        private BaseTaskPaneController mTaskPaneController;
        private readonly List<IListViewController> mHooked = new List<IListViewController>();

        public BaseListFormController(IListForm form)
            : this(form, form as ICurrentViewProvider, default(ModuleKey))
        {
        }

        public BaseListFormController(IListForm form, ICurrentViewProvider viewProvider, ModuleKey moduleKey)
        {
            mListForm = form as BaseListForm;
            mSaveHelper.Owner = mListForm;
            mCurrentViewProvider = viewProvider;
            mModuleKey = moduleKey;
        }

        /// <summary>The list window.</summary>
        public BaseListForm ListForm
        {
            get { return mListForm; }
        }

        /// <summary>The controller of the main (or active) list view.</summary>
        public BaseListViewController ListViewController
        {
            get { return mListViewController; }
            set { mListViewController = value; }
        }

        /// <summary>The controller of the task pane (filters, folders, my actions).</summary>
        public BaseTaskPaneController TaskPaneController
        {
            get { return mTaskPaneController; }
            set { mTaskPaneController = value; }
        }

        /// <summary>The presenter of the search folders of the task pane.</summary>
        public SearchFolderPresenter SearchFolderPresenter { get; set; }

        /// <summary>The presenter of the user's folders of the task pane.</summary>
        public VirtualFolderPresenter VirtualFolderPresenter { get; set; }

        /// <summary>The selection of the active list view.</summary>
        public BusinessObjectSelection Selection
        {
            get
            {
                IListViewController controller = GetActiveController();
                return controller != null ? controller.Selection : null;
            }
        }

        /// <summary>The list of the active register.</summary>
        public IList Data
        {
            get
            {
                IListViewController controller = GetActiveController();
                return controller != null ? controller.Data : null;
            }
        }

        /// <summary>The selection of the active register.</summary>
        public BusinessObjectSelection GetCurrentSelection()
        {
            return Selection;
        }

        /// <summary>The search condition of the active list view.</summary>
        public Condition SearchCondition
        {
            get
            {
                IListViewController controller = GetActiveController();
                return controller != null ? controller.SearchCondition : null;
            }
            set
            {
                IListViewController controller = GetActiveController();
                if (controller != null)
                {
                    controller.SearchCondition = value;
                }
            }
        }

        /// <summary>The register (view type) shown.</summary>
        public int ActiveViewType
        {
            get { return mActiveViewType; }
        }

        /// <summary>The extra data the window was opened with (e.g. a list context).</summary>
        public object WindowContext { get; set; }

        /// <summary>The condition the window was opened with; the first search uses it.</summary>
        public Condition StartCondition { get; private set; }

        /// <summary>Makes the first search use the condition (and searches now when the window is already active).</summary>
        public void SetStartCondition(Condition condition)
        {
            StartCondition = condition;
            SearchCondition = condition;
            if (IsActive)
            {
                Search();
            }
        }

        private int mDefaultRegister = -1;

        /// <summary>The register shown first: the one set, else the last one of the module settings (-1: none).</summary>
        public int DefaultRegister
        {
            get
            {
                if (mDefaultRegister > -1)
                {
                    return mDefaultRegister;
                }
                ISettingsBase settings = GetModuleSettings();
                System.Reflection.PropertyInfo last = settings != null ? settings.GetType().GetProperty("LastRegister") : null;
                if (last != null)
                {
                    int register = Convert.ToInt32(last.GetValue(settings, null));
                    if (mListViewControllers.ContainsKey(register))
                    {
                        return register;
                    }
                }
                return -1;
            }
            set { mDefaultRegister = value; }
        }

        /// <summary>The module the window belongs to.</summary>
        protected virtual ModuleKey ModuleKey
        {
            get { return mModuleKey; }
        }

        public override void InitializeAppControllerCore()
        {
            if (mListViewController != null && !mListViewControllers.ContainsValue(mListViewController))
            {
                mListViewControllers[mActiveViewType] = mListViewController;
            }
            foreach (IListViewController controller in mListViewControllers.Values)
            {
                AppControllerBase appController = controller as AppControllerBase;
                if (appController != null)
                {
                    appController.InitializeAppController();
                    if (!AppControllers.Contains(appController))
                    {
                        AppControllers.Add(appController);
                    }
                    if (mListForm != null && appController.View != null)
                    {
                        mListForm.AddListView(appController.View);
                    }
                }
                HookListViewController(controller);
            }
            if (mTaskPaneController != null)
            {
                mTaskPaneController.Initialise();
                mTaskPaneController.SearchClicked += TaskPane_SearchClicked;
                mTaskPaneController.AdvancedLinkClicked += TaskPane_AdvancedLinkClicked;
                if (mListForm != null && mTaskPaneController.View != null)
                {
                    mListForm.AddTaskPaneView(mTaskPaneController.View);
                }
                if (mListForm != null)
                {
                    mListForm.SetTaskPaneView(mTaskPaneController.TaskPaneView);
                }
            }
            base.InitializeAppControllerCore();
        }

        public override void ActivateCore(bool makeActive)
        {
            foreach (IListViewController controller in mListViewControllers.Values)
            {
                AppControllerBase appController = controller as AppControllerBase;
                if (appController != null)
                {
                    appController.Activate(makeActive);
                }
            }
            if (mTaskPaneController != null)
            {
                mTaskPaneController.Activate(makeActive);
            }
            if (!makeActive && IsActive)
            {
                SaveLastViewSettings();
            }
            if (makeActive)
            {
                BusinessObjectSelection selection = Selection;
                if (mListForm != null && selection != null)
                {
                    mListForm.SetSelection(selection);
                }
                SetFormCaption();
            }
            base.ActivateCore(makeActive);
        }

        public override void ExecuteCommand(OblaVo.Bacchus.CommandsCore.Command command, BusinessObjectSelection selection)
        {
            IListViewController controller = GetActiveController();
            if (controller != null)
            {
                controller.ExecuteCommand(command, selection ?? controller.Selection);
            }
        }

        public override void UpdateCommand(OblaVo.Bacchus.CommandsCore.Command command, BusinessObjectSelection selection)
        {
            IListViewController controller = GetActiveController();
            if (controller != null)
            {
                controller.UpdateCommand(command, selection ?? controller.Selection);
            }
        }

        #region Registers

        /// <summary>The list view controller of the register shown.</summary>
        public IListViewController GetActiveController()
        {
            IListViewController controller;
            if (mListViewControllers.TryGetValue(mActiveViewType, out controller))
            {
                return controller;
            }
            return mListViewController;
        }

        /// <summary>Shows the register (view type).</summary>
        public void ActivateViewType(int viewType)
        {
            IListViewController controller;
            if (mListViewControllers.TryGetValue(viewType, out controller))
            {
                mActiveViewType = viewType;
                // Only the active register's view is shown; the others are hidden.
                foreach (KeyValuePair<int, IListViewController> other in mListViewControllers)
                {
                    BaseListViewController otherController = other.Value as BaseListViewController;
                    if (otherController != null && otherController.View != null && other.Key != viewType)
                    {
                        otherController.View.Visible = false;
                    }
                }
                BaseListViewController listController = controller as BaseListViewController;
                if (listController != null)
                {
                    mListViewController = listController;
                    AppViewBase view = listController.View;
                    if (view != null)
                    {
                        view.Visible = true;
                        view.BringToFront();
                    }
                }
                if (mListForm != null)
                {
                    mListForm.SetSelection(controller.Selection);
                }
                OnViewTypeChanged();
            }
        }

        /// <summary>Raised after another register was shown.</summary>
        public event EventHandler<ViewTypeEventArgs> ViewTypeChanged;

        /// <summary>Called after another register was shown.</summary>
        protected virtual void OnViewTypeChanged()
        {
            EventHandler<ViewTypeEventArgs> handler = ViewTypeChanged;
            if (handler != null)
            {
                handler(this, new ViewTypeEventArgs(mActiveViewType));
            }
            if (mTaskPaneController != null)
            {
                mTaskPaneController.ActivateViewType(mActiveViewType);
            }
            SetFormCurrentLocation();
            SetFormCaption();
            if (mListForm != null)
            {
                mListForm.UpdateViewCommands();
            }
        }

        /// <summary>The registers of the window (one per list view controller).</summary>
        public virtual IList GetRegistersList()
        {
            List<RegisterInfo> registers = new List<RegisterInfo>();
            foreach (int viewType in mListViewControllers.Keys)
            {
                registers.Add(new RegisterInfo { ViewType = viewType, RegisterName = GetRegisterName(viewType) });
            }
            return registers;
        }

        /// <summary>The name of a register.</summary>
        public virtual string GetRegisterName(int viewType)
        {
            return GetRecordTypeName() + (viewType == 0 ? string.Empty : " " + viewType);
        }

        #endregion

        #region Searching

        /// <summary>Fetches the active register's list with the search condition.</summary>
        public void Search()
        {
            ApplyViewsFilter();
            IListViewController controller = GetActiveController();
            if (controller != null)
            {
                controller.CurrentLocation = DescribeCondition(controller.SearchCondition);
                controller.Search();
            }
            SetFormCurrentLocation();
        }

        /// <summary>Fetches the list with a new search condition.</summary>
        public void Search(Condition condition)
        {
            SearchCondition = condition;
            Search();
        }

        /// <summary>Stops the fetch in progress.</summary>
        public void CancelFetch()
        {
            IListViewController controller = GetActiveController();
            if (controller != null)
            {
                controller.CancelFetch();
            }
        }

        /// <summary>Opens the advanced search on the current condition and searches with the result.</summary>
        public void LaunchFilterBuilder()
        {
            LaunchFilterBuilder(SearchCondition);
        }

        /// <summary>Opens the advanced search on a condition and searches with the result.</summary>
        public void LaunchFilterBuilder(Condition start)
        {
            if (mListForm == null)
            {
                return;
            }
            Condition condition = start;
            FieldDefCollection fields = GetAdvancedSearchFields() ?? new FieldDefCollection();
            if (mListForm.ExecuteFilterForm(ref condition, fields, AdvancedSearch))
            {
                Search(condition);
            }
        }

        private void AdvancedSearch(Condition condition)
        {
            Search(condition);
        }

        /// <summary>Lets the controller restrict the search to the current view (the base keeps the condition).</summary>
        protected virtual void ApplyViewsFilter()
        {
        }

        /// <summary>The fields the advanced search offers (the active list view's).</summary>
        protected virtual FieldDefCollection GetAdvancedSearchFields()
        {
            IListViewController controller = GetActiveController();
            return controller != null ? controller.GetAdvancedSearchFields() : null;
        }

        private static string DescribeCondition(Condition condition)
        {
            if (condition == null)
            {
                return "All records";
            }
            if (!string.IsNullOrEmpty(condition.Description))
            {
                return condition.Description;
            }
            return condition.ToString();
        }

        #endregion

        #region Records

        /// <summary>The key of the details window of the records ("" when there is none).</summary>
        protected virtual string GetDetailsFormName()
        {
            return string.Empty;
        }

        /// <summary>The name of the record type shown.</summary>
        protected virtual string GetRecordTypeName()
        {
            return mListForm != null ? mListForm.ListFormName : string.Empty;
        }

        /// <summary>Opens the selected records in the details window (one window, navigating through them).</summary>
        protected virtual void OpenRecords()
        {
            BusinessObjectSelection selection = Selection;
            string formName = GetDetailsFormName();
            if (selection == null || selection.Count == 0 || string.IsNullOrEmpty(formName))
            {
                return;
            }
            IListViewController controller = GetActiveController();
            IList navigation = controller != null ? controller.GetNavigatableList() : new ArrayList(selection);
            IBacchusGenericBusinessBase first = Grids.GridViewWrapper.UnwrapRow(selection[0]) as IBacchusGenericBusinessBase;
            if (first == null)
            {
                return;
            }
            BaseForm form = OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.GetWindow(formName, first.ID, first, navigation, null, null, null) as BaseForm;
            if (form != null)
            {
                form.Show();
                form.BringToFront();
            }
        }

        #endregion

        #region Form updates

        /// <summary>Sets the window caption.</summary>
        protected virtual void SetFormCaption()
        {
            if (mListForm != null)
            {
                mListForm.SetWindowName(GetRecordTypeName(), mListForm.ListFormName);
            }
        }

        /// <summary>Shows where the list comes from in the form's summary bar.</summary>
        protected virtual void SetFormCurrentLocation()
        {
            IListViewController controller = GetActiveController();
            if (mListForm != null && controller != null)
            {
                mListForm.CurrentLocation = controller.CurrentLocation;
            }
        }

        /// <summary>A fetch started.</summary>
        protected virtual void FetchBegin()
        {
            if (mListForm != null)
            {
                mListForm.FetchBegin();
            }
        }

        /// <summary>A fetch ended.</summary>
        protected virtual void FetchCompleted()
        {
            if (mListForm != null)
            {
                IListViewController controller = GetActiveController();
                int count = controller != null && controller.Data != null ? controller.Data.Count : 0;
                mListForm.UpdateCountMessage(string.Format("{0} Found : {1}", GetRecordTypeName(), count));
                mListForm.FetchCompleted();
            }
        }

        /// <summary>A page of a fetch arrived.</summary>
        protected virtual void UpdateProgress(int progressValue)
        {
            if (mListForm != null)
            {
                mListForm.UpdateProgress(progressValue);
            }
        }

        /// <summary>Shows the grid's menu (the main grid view's popup menu by default).</summary>
        protected virtual void ShowGridMenu(Point point, string viewName)
        {
            IListViewController controller = GetActiveController();
            Grids.GridViewController grid = controller != null ? controller.GetMainGridViewController() : null;
            if (grid != null && grid.GridView != null && grid.GridView.PopupMenu != null)
            {
                grid.GridView.PopupMenu.ShowPopup(point);
            }
        }

        protected void ListViewController_GridDoubleClicked(object sender, DoubleClickEventArgs e)
        {
            OpenRecords();
        }

        protected void ListViewController_DataFetchBegin(object sender, EventArgs e)
        {
            FetchBegin();
        }

        protected void ListViewController_DataFetchComplete(object sender, EventArgs e)
        {
            FetchCompleted();
            SetFormCurrentLocation();
        }

        protected void ListViewController_ShowGridMenu(object sender, ShowGridMenuEventArgs e)
        {
            ShowGridMenu(e.Point, e.ViewName);
        }

        private void ListViewController_DataFetchProgress(object sender, EventArgs e)
        {
            BaseListViewController controller = sender as BaseListViewController;
            UpdateProgress(controller != null ? Math.Min(100, controller.PagesFetched * 10) : 10);
        }

        private void ListViewController_OpenRecordsRequested(object sender, EventArgs e)
        {
            OpenRecords();
        }

        private void HookListViewController(IListViewController controller)
        {
            if (controller == null || mHooked.Contains(controller))
            {
                return;
            }
            mHooked.Add(controller);
            controller.DataFetchBegin += ListViewController_DataFetchBegin;
            controller.DataFetchComplete += ListViewController_DataFetchComplete;
            controller.ShowGridMenu += ListViewController_ShowGridMenu;
            BaseListViewController listController = controller as BaseListViewController;
            if (listController != null)
            {
                listController.DataFetchProgress += ListViewController_DataFetchProgress;
                listController.OpenRecordsRequested += ListViewController_OpenRecordsRequested;
            }
        }

        /// <summary>Edits the criteria of the chosen search folder in the advanced search and searches with them.</summary>
        protected void SearchFolderPresenterEditCriteria(object sender, EventArgs e)
        {
            SearchFolderPresenter presenter = sender as SearchFolderPresenter ?? SearchFolderPresenter;
            if (presenter == null || presenter.SelectedFolder == null)
            {
                return;
            }
            LaunchFilterBuilder(FolderReader.GetCondition(presenter.SelectedFolder));
        }

        private void TaskPane_SearchClicked(object sender, FilterEventArgs e)
        {
            Search(e.Condition);
        }

        private void TaskPane_AdvancedLinkClicked(object sender, FilterEventArgs e)
        {
            LaunchFilterBuilder(e.Condition);
        }

        #endregion
    }
}
