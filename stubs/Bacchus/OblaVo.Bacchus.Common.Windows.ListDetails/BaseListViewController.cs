// Stand-in for the host application's framework: the controller of a list view (fetches the list, keeps the selection).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Common.Windows.ListDetails
{
    /// <summary>
    /// Base of the list view controllers. Search fetches the list: GetPagingParams names the static
    /// fetch method of the list class and gives the empty list to fill; the method is called with the
    /// search condition (after AddToCondition) and each page it returns goes through ApplyPageToData;
    /// the list is then shown in the view.
    /// </summary>
    public class BaseListViewController : AppControllerBase, IListViewController
    {
        protected IList mData;
        protected readonly List<GridViewController> mGridViewControllers = new List<GridViewController>();
        protected IBusinessObjectSaveHelper mSaveHelper;
        /// <summary>The condition of the list's default view, until the user searches (e.g. hiding archived records).</summary>
        protected Condition mListFilterCondition;
        private readonly IListView mListView;
        private Condition mSearchCondition;
        private string mCurrentLocation = string.Empty;
        private bool mFetching;
        private bool mCancelRequested;
        private bool mViewHooked;
        private bool mDataWired;

        public BaseListViewController(IListView listView, IBusinessObjectSaveHelper saveHelper)
        {
            mListView = listView;
            mSaveHelper = saveHelper;
            mData = new ArrayList();
        }

        public event EventHandler DataFetchBegin;

        public event EventHandler DataFetchComplete;

        /// <summary>Raised after each page of a fetch was added to the list.</summary>
        public event EventHandler DataFetchProgress;

        public event GridDoubleClickedEventHandler GridDoubleClicked;

        public event ShowGridMenuEventHandler ShowGridMenu;

        /// <summary>Raised when the view asks to open the selected records.</summary>
        public event EventHandler OpenRecordsRequested;

        /// <summary>The controllers of the grid views.</summary>
        public IList<GridViewController> GridViewControllers
        {
            get { return mGridViewControllers.AsReadOnly(); }
        }

        /// <summary>The list view.</summary>
        public IListView ListView
        {
            get { return mListView; }
        }

        public override AppViewBase View
        {
            get { return mListView as AppViewBase; }
        }

        public BusinessObjectSelection Selection
        {
            get { return mListView != null ? mListView.Selection : null; }
        }

        /// <summary>The list shown (setting it shows the list in the view).</summary>
        public IList Data
        {
            get { return mData; }
            set
            {
                UnwireCurrentData();
                mData = value ?? new ArrayList();
                WireCurrentData();
                AssignData(mData);
            }
        }

        /// <summary>The number of records fetched.</summary>
        public int RecordCount
        {
            get { return mData != null ? mData.Count : 0; }
        }

        /// <summary>True while the grid shows its group panel.</summary>
        public bool GroupPanelEnabled
        {
            get { return mListView != null && mListView.MainView != null && mListView.MainView.OptionsView.ShowGroupPanel; }
        }

        /// <summary>True while the grid's rows fit their text.</summary>
        public bool AutoRowHeightEnabled
        {
            get { return mListView != null && mListView.MainView != null && mListView.MainView.OptionsView.RowAutoHeight; }
        }

        /// <summary>Shows the list in the view.</summary>
        protected void AssignData(IList data)
        {
            if (mListView != null)
            {
                mListView.AssignData(data);
            }
        }

        /// <summary>Fetches the list with the search condition and returns it (without showing it).</summary>
        protected IList LoadData()
        {
            string assemblyName;
            string className;
            string methodName;
            IList container = GetPagingParams(out assemblyName, out className, out methodName) ?? new ArrayList();
            if (string.IsNullOrEmpty(className) || string.IsNullOrEmpty(methodName))
            {
                return container;
            }
            IList saved = mData;
            mData = container;
            try
            {
                IList page = InvokeFetchMethod(assemblyName, className, methodName, EffectiveCondition(), container);
                if (page != null)
                {
                    ApplyPageToData(page);
                }
                return mData;
            }
            finally
            {
                mData = saved;
            }
        }

        /// <summary>
        /// The condition a fetch uses: the search condition (after AddToCondition) once the user searched (a filter
        /// pane's search says itself whether archived records show), else the list filter (the list's default view).
        /// </summary>
        private Condition EffectiveCondition()
        {
            return mSearchCondition != null ? AddToCondition(mSearchCondition) : mListFilterCondition;
        }

        /// <summary>The condition the list is fetched with (null: every record).</summary>
        public Condition SearchCondition
        {
            get { return mSearchCondition; }
            set { mSearchCondition = value; }
        }

        /// <summary>The description of where the list comes from (folder, search), shown above the list.</summary>
        public string CurrentLocation
        {
            get { return mCurrentLocation; }
            set { mCurrentLocation = value ?? string.Empty; }
        }

        public bool IsFetching
        {
            get { return mFetching; }
        }

        /// <summary>The number of pages added by the last fetch.</summary>
        public int PagesFetched { get; private set; }

        public override void InitializeAppControllerCore()
        {
            // The view has its controller before the first fetch (the list's selection updates the commands through it).
            AppViewBase shown = View;
            if (shown != null && shown.Controller == null)
            {
                shown.Controller = this;
            }
            foreach (GridViewController controller in mGridViewControllers)
            {
                controller.Initialise();
                controller.GridDoubleClicked += GridController_GridDoubleClicked;
            }
            HookView();
            base.InitializeAppControllerCore();
        }

        public override void ActivateCore(bool makeActive)
        {
            AppViewBase view = View;
            if (view != null)
            {
                view.Activate(makeActive);
            }
            base.ActivateCore(makeActive);
        }

        #region Fetching

        /// <summary>Fetches the list again with the search condition.</summary>
        public void Search()
        {
            Fetch();
        }

        /// <summary>Fetches the list with a new search condition.</summary>
        public void Search(Condition condition)
        {
            mSearchCondition = condition;
            Fetch();
        }

        /// <summary>Fetches the list again with the current search condition and shows it.</summary>
        public void RefreshData(IList data)
        {
            Fetch();
        }

        /// <summary>Stops adding pages to the fetch in progress.</summary>
        public void CancelFetch()
        {
            mCancelRequested = true;
        }

        private void Fetch()
        {
            mCancelRequested = false;
            PagesFetched = 0;
            BeginFetch();
            EventHandler begin = DataFetchBegin;
            if (begin != null)
            {
                begin(this, EventArgs.Empty);
            }
            SuppressEvents();
            try
            {
                UnwireCurrentData();
                string assemblyName;
                string className;
                string methodName;
                IList container = GetPagingParams(out assemblyName, out className, out methodName);
                mData = container ?? new ArrayList();
                if (!string.IsNullOrEmpty(className) && !string.IsNullOrEmpty(methodName))
                {
                    Condition condition = EffectiveCondition();
                    for (int pageIndex = 0; !mCancelRequested; pageIndex++)
                    {
                        bool paged;
                        IList page = InvokeFetchMethod(assemblyName, className, methodName, condition, mData, pageIndex, PageSize, out paged);
                        if (page == null || mCancelRequested)
                        {
                            break;
                        }
                        ApplyPageToData(page);
                        PagesFetched++;
                        EventHandler progress = DataFetchProgress;
                        if (progress != null)
                        {
                            progress(this, EventArgs.Empty);
                        }
                        if (!paged || page.Count < PageSize)
                        {
                            break;
                        }
                    }
                }
                WireCurrentData();
                if (mListView != null)
                {
                    mListView.AssignData(mData);
                }
            }
            finally
            {
                EnableEvents();
                CompleteFetch();
            }
            EventHandler complete = DataFetchComplete;
            if (complete != null)
            {
                complete(this, EventArgs.Empty);
            }
        }

        /// <summary>The number of records fetched per page.</summary>
        public int PageSize
        {
            get { return mPageSize; }
            set { mPageSize = Math.Max(1, value); }
        }

        private int mPageSize = 100;

        private static IList InvokeFetchMethod(string assemblyName, string className, string methodName, Condition condition, IList container)
        {
            bool paged;
            return InvokeFetchMethod(assemblyName, className, methodName, condition, container, 0, int.MaxValue, out paged);
        }

        /// <summary>
        /// Calls the static fetch method: a Condition parameter gets the condition, the first int the
        /// page index, a second int the page size (paged is true then), an IList the list being filled.
        /// </summary>
        private static IList InvokeFetchMethod(string assemblyName, string className, string methodName, Condition condition, IList container,
            int pageIndex, int pageSize, out bool paged)
        {
            Type type = FindType(assemblyName, className);
            if (type == null)
            {
                throw new InvalidOperationException("The list class " + className + " is not loaded.");
            }
            MethodInfo best = null;
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static | BindingFlags.FlattenHierarchy))
            {
                if (method.Name == methodName && !method.IsGenericMethodDefinition
                    && (best == null || method.GetParameters().Length > best.GetParameters().Length))
                {
                    best = method;
                }
            }
            if (best == null)
            {
                // Without the paging method, the list class's own Get method (by condition) fetches everything.
                best = type.GetMethod("Get" + type.Name, BindingFlags.Public | BindingFlags.Static, null, new[] { typeof(Condition) }, null);
            }
            if (best == null)
            {
                throw new MissingMethodException(className, methodName);
            }
            ParameterInfo[] parameters = best.GetParameters();
            object[] args = new object[parameters.Length];
            int ints = 0;
            for (int i = 0; i < parameters.Length; i++)
            {
                Type p = parameters[i].ParameterType;
                if (typeof(Condition).IsAssignableFrom(p))
                {
                    args[i] = condition;
                }
                else if (p == typeof(int) || p == typeof(long))
                {
                    object value = ints == 0 ? pageIndex : pageSize;
                    args[i] = Convert.ChangeType(value, p);
                    ints++;
                }
                else if (typeof(IList).IsAssignableFrom(p) && p.IsInstanceOfType(container))
                {
                    args[i] = container;
                }
                else if (p == typeof(bool))
                {
                    args[i] = false;
                }
                else if (parameters[i].IsOptional)
                {
                    args[i] = parameters[i].DefaultValue;
                }
                else
                {
                    args[i] = p.IsValueType ? Activator.CreateInstance(p) : null;
                }
            }
            paged = ints >= 2;
            try
            {
                return best.Invoke(null, args) as IList;
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException ?? ex;
            }
        }

        private static Type FindType(string assemblyName, string className)
        {
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type type = assembly.GetType(className, false);
                if (type != null)
                {
                    return type;
                }
            }
            return Type.GetType(className + ", " + assemblyName, false);
        }

        /// <summary>
        /// Names the fetch method (assembly, class, static method) and returns the empty list the pages
        /// are applied to. The base has no fetch method and an empty list.
        /// </summary>
        protected virtual IList GetPagingParams(out string assemblyName, out string className, out string methodName)
        {
            assemblyName = null;
            className = null;
            methodName = null;
            return new ArrayList();
        }

        /// <summary>Adds a fetched page to mData (the base adds each item).</summary>
        protected virtual void ApplyPageToData(IList page)
        {
            foreach (object item in page)
            {
                mData.Add(item);
            }
        }

        /// <summary>Lets the controller adjust the search condition before the fetch (the base keeps it).</summary>
        protected virtual Condition AddToCondition(Condition condition)
        {
            return condition;
        }

        /// <summary>Called before a fetch (the base shows the wait cursor).</summary>
        protected virtual void BeginFetch()
        {
            mFetching = true;
            if (mListView != null)
            {
                mListView.Cursor = Cursors.WaitCursor;
            }
        }

        /// <summary>Called after a fetch (the base restores the cursor).</summary>
        protected virtual void CompleteFetch()
        {
            mFetching = false;
            if (mListView != null)
            {
                mListView.Cursor = Cursors.Default;
            }
        }

        private void WireCurrentData()
        {
            WireData();
            mDataWired = true;
        }

        private void UnwireCurrentData()
        {
            if (mDataWired)
            {
                mDataWired = false;
                UnwireData();
            }
        }

        /// <summary>Starts following changes of mData (item changes refresh the selection's commands).</summary>
        protected virtual void WireData()
        {
            IBindingList list = mData as IBindingList;
            if (list != null)
            {
                list.ListChanged += Data_ListChanged;
            }
        }

        /// <summary>Stops following changes of mData.</summary>
        protected virtual void UnwireData()
        {
            IBindingList list = mData as IBindingList;
            if (list != null)
            {
                list.ListChanged -= Data_ListChanged;
            }
        }

        private void Data_ListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemDeleted && Selection != null)
            {
                BusinessObjectSelection selection = Selection;
                selection.BeginUpdate();
                try
                {
                    foreach (object item in new ArrayList(selection))
                    {
                        if (!mData.Contains(item))
                        {
                            selection.Remove(item);
                        }
                    }
                }
                finally
                {
                    selection.EndUpdate();
                }
            }
            // A record joined or left the list shown (saved or removed elsewhere): the form counts the rows again.
            Control shown = View;
            EventHandler complete = DataFetchComplete;
            if ((e.ListChangedType == ListChangedType.ItemAdded || e.ListChangedType == ListChangedType.ItemDeleted || e.ListChangedType == ListChangedType.Reset) && complete != null && shown != null && shown.IsHandleCreated && !shown.IsDisposed)
            {
                complete(this, EventArgs.Empty);
            }
        }

        /// <summary>Stops the view from following the list while it changes.</summary>
        public virtual void SuppressEvents()
        {
            if (mListView != null)
            {
                mListView.SuspendBindings();
            }
        }

        /// <summary>Lets the view follow the list again.</summary>
        public virtual void EnableEvents()
        {
            if (mListView != null)
            {
                mListView.ResumeBindings();
            }
        }

        #endregion

        #region Records and navigation

        /// <summary>Asks the form to open the selected records.</summary>
        public virtual void OpenRecords(bool isNestedView, object gridViewTag)
        {
            EventHandler handler = OpenRecordsRequested;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// The records the details window can step through: the selection when several rows are
        /// selected, otherwise every row of the list.
        /// </summary>
        public virtual IList GetNavigatableList()
        {
            IList list = CreateNewNavigatableList() ?? new ArrayList();
            IEnumerable source = Selection != null && Selection.Count > 1 ? (IEnumerable)Selection : mData;
            if (source != null)
            {
                foreach (object item in source)
                {
                    object businessObject = GridViewWrapper.UnwrapRow(item);
                    if (businessObject != null && !list.Contains(businessObject))
                    {
                        list.Add(businessObject);
                    }
                }
            }
            return list;
        }

        /// <summary>The empty list GetNavigatableList fills.</summary>
        protected virtual IList CreateNewNavigatableList()
        {
            return new ArrayList();
        }

        /// <summary>The fields offered by the advanced search (none by default).</summary>
        public virtual FieldDefCollection GetAdvancedSearchFields()
        {
            return new FieldDefCollection();
        }

        /// <summary>The controller of the main grid view (the first one registered).</summary>
        public virtual GridViewController GetMainGridViewController()
        {
            return mGridViewControllers.Count > 0 ? mGridViewControllers[0] : null;
        }

        #endregion

        #region Grid operations

        public virtual void SelectAll()
        {
            if (mListView != null)
            {
                mListView.SelectAll();
            }
        }

        public virtual void ClearSelection()
        {
            GridView view = mListView != null ? mListView.MainView : null;
            if (view != null)
            {
                view.ClearSelection();
            }
            if (Selection != null)
            {
                Selection.Clear();
            }
        }

        public virtual void SelectDefaultRow()
        {
            GridViewController controller = GetMainGridViewController();
            if (controller != null)
            {
                controller.SelectDefaultRow();
                return;
            }
            GridView view = mListView != null ? mListView.MainView : null;
            if (view != null && view.DataRowCount > 0 && view.GetSelectedRows().Length == 0)
            {
                view.FocusedRowHandle = 0;
                view.SelectRow(0);
            }
        }

        public virtual void CustomizeColumns()
        {
            GridView view = mListView != null ? mListView.MainView : null;
            if (view != null)
            {
                view.ColumnsCustomization();
            }
        }

        public virtual void ToggleGroupPanel()
        {
            GridView view = mListView != null ? mListView.MainView : null;
            if (view != null)
            {
                view.OptionsView.ShowGroupPanel = !view.OptionsView.ShowGroupPanel;
            }
        }

        public virtual void ToggleAutoHeight()
        {
            GridView view = mListView != null ? mListView.MainView : null;
            if (view != null)
            {
                view.OptionsView.RowAutoHeight = !view.OptionsView.RowAutoHeight;
            }
        }

        public virtual void ShowNestedView(int relationIndex, bool enable)
        {
            GridViewController controller = GetMainGridViewController();
            if (controller != null)
            {
                controller.ShowNestedView(relationIndex, enable, false);
            }
        }

        public virtual bool IsNestedViewEnabled(int relationIndex)
        {
            GridViewController controller = GetMainGridViewController();
            return controller != null && controller.IsNestedViewEnabled(relationIndex);
        }

        #endregion

        #region View events

        private void HookView()
        {
            BaseListView view = mListView as BaseListView;
            if (view == null || mViewHooked)
            {
                return;
            }
            mViewHooked = true;
            view.GridDoubleClicked += delegate(object sender, EventArgs e) { OnListViewDoubleClicked(sender, e); };
            view.ShowGridMenu += delegate(object sender, ShowGridMenuEventArgs e) { OnShowGridMenu(e); };
            view.BeginDragDrop += delegate { DoBeginDragDrop(Selection); };
            List<GridView> grids = new List<GridView>();
            if (view.MainView != null)
            {
                grids.Add(view.MainView);
            }
            foreach (GridViewController controller in mGridViewControllers)
            {
                if (controller.GridView != null && controller.GridView.GridView != null && !grids.Contains(controller.GridView.GridView))
                {
                    grids.Add(controller.GridView.GridView);
                }
            }
            MethodInfo dragMethod = GetType().GetMethod("DoBeginDragDrop", BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(BusinessObjectSelection) }, null);
            if (dragMethod != null && dragMethod.DeclaringType != typeof(BaseListViewController))
            {
                foreach (GridView grid in grids)
                {
                    HookDrag(grid);
                }
            }
        }

        /// <summary>Starts a drag of the selection when the left button is held down over a row and moved.</summary>
        private void HookDrag(GridView grid)
        {
            System.Drawing.Point downPoint = System.Drawing.Point.Empty;
            bool armed = false;
            grid.MouseDown += delegate(object sender, MouseEventArgs e)
            {
                armed = false;
                if (e.Button == MouseButtons.Left)
                {
                    DevExpress.XtraGrid.Views.Grid.ViewInfo.GridHitInfo info = grid.CalcHitInfo(e.Location);
                    armed = info.InRow;
                    downPoint = e.Location;
                }
            };
            grid.MouseUp += delegate { armed = false; };
            grid.MouseMove += delegate(object sender, MouseEventArgs e)
            {
                if (!armed || e.Button != MouseButtons.Left)
                {
                    return;
                }
                System.Drawing.Size drag = SystemInformation.DragSize;
                if (Math.Abs(e.X - downPoint.X) > drag.Width || Math.Abs(e.Y - downPoint.Y) > drag.Height)
                {
                    armed = false;
                    BusinessObjectSelection selection = Selection;
                    if (selection != null && selection.Count > 0)
                    {
                        DoBeginDragDrop(selection);
                    }
                }
            };
        }

        /// <summary>A row of the list view was double-clicked: raises GridDoubleClicked.</summary>
        protected virtual void OnListViewDoubleClicked(object grid, EventArgs e)
        {
            GridView view = grid as GridView ?? (mListView != null ? mListView.MainView : null);
            int handle = view != null ? view.FocusedRowHandle : -1;
            RaiseGridDoubleClicked(new DoubleClickEventArgs(handle, view != null && handle >= 0 ? view.GetRow(handle) : null));
        }

        /// <summary>Drags the selected records (the base starts a drag of the selection from the view).</summary>
        protected virtual void DoBeginDragDrop(BusinessObjectSelection selection)
        {
            Control control = mListView as Control;
            if (control != null && selection != null && selection.Count > 0)
            {
                control.DoDragDrop(selection, DragDropEffects.Copy | DragDropEffects.Move);
            }
        }

        private void OnShowGridMenu(ShowGridMenuEventArgs e)
        {
            ShowGridMenuEventHandler handler = ShowGridMenu;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>A row of one of the grid views was double-clicked: opens the records as that view says (nested or not, its tag).</summary>
        private void GridController_GridDoubleClicked(object sender, DoubleClickEventArgs e)
        {
            IGridView view = ((GridViewController)sender).GridView;
            OpenRecords(view.IsDetailView, view.Tag);
        }

        private void RaiseGridDoubleClicked(DoubleClickEventArgs e)
        {
            GridDoubleClickedEventHandler handler = GridDoubleClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        #endregion
    }
}
