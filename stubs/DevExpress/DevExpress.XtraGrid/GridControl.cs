// Stand-in for DevExpress XtraGrid: GridControl (shows its MainView's rows, and the detail rows of the focused master row), levels, format conditions and enums.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid
{
    /// <summary>How a column sorts.</summary>
    public enum ColumnSortMode { Default, Value, DisplayText, Custom }

    /// <summary>How a column filters.</summary>
    public enum ColumnFilterMode { Value, DisplayText }

    /// <summary>The comparison of a format condition.</summary>
    public enum FormatConditionEnum { None, Equal, NotEqual, Between, NotBetween, Less, Greater, GreaterOrEqual, LessOrEqual, Expression }

    /// <summary>
    /// A data grid: shows the rows of DataSource through its MainView (a DataGridView underneath), and, when
    /// the level tree or the MasterRow events give the focused row child lists, those rows in a pane below.
    /// </summary>
    public class GridControl : UserControl, ISupportInitialize
    {
        public const int InvalidRowHandle = int.MinValue;
        public const int NewItemRowHandle = int.MinValue + 1;
        public const int AutoFilterRowHandle = int.MinValue + 2;

        private object mDataSource;
        private string mDataMember = string.Empty;
        private BaseView mMainView;
        private BaseView mFocusedView;
        private readonly ViewRepositoryCollection mViews;
        private readonly GridLevelNode mLevelTree;
        private readonly RepositoryItemCollection mRepositoryItems = new RepositoryItemCollection();
        private readonly Panel mMainPanel;
        private readonly SplitContainer mSplit;
        private ToolTipController mToolTipController;
        private int mInitCount;

        public GridControl()
        {
            mViews = new ViewRepositoryCollection(this);
            mLevelTree = new GridLevelNode();
            mLevelTree.Grid = this;
            mSplit = new SplitContainer();
            mSplit.Dock = DockStyle.Fill;
            mSplit.Orientation = Orientation.Horizontal;
            mSplit.Panel2Collapsed = true;
            mMainPanel = mSplit.Panel1;
            Controls.Add(mSplit);
            EmbeddedNavigator = new ControlNavigator();
            Size = new Size(400, 200);
        }


        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public ControlNavigator EmbeddedNavigator { get; private set; }
        public bool UseEmbeddedNavigator { get; set; }
        public bool ShowOnlyPredefinedDetails { get; set; }
        public GridLevelNode LevelTree { get { return mLevelTree; } }
        public ViewRepositoryCollection ViewCollection { get { return mViews; } }
        public ViewRepositoryCollection Views { get { return mViews; } }
        public RepositoryItemCollection RepositoryItems { get { return mRepositoryItems; } }
        public PersistentRepository ExternalRepository { get; set; }
        public BaseView DefaultView { get { return mMainView; } }

        public ToolTipController ToolTipController
        {
            get { return mToolTipController; }
            set
            {
                if (mToolTipController != null) mToolTipController.RemoveClientControl(this);
                mToolTipController = value;
                if (value != null) value.AddClientControl(this);
            }
        }

        /// <summary>The rows: an IList, IListSource (DataTable, DataSet with DataMember), BindingSource or enumerable.</summary>
        [AttributeProvider(typeof(IListSource))]
        public object DataSource
        {
            get { return mDataSource; }
            set
            {
                mDataSource = value;
                OnDataSourceChanged();
            }
        }

        public string DataMember
        {
            get { return mDataMember; }
            set { mDataMember = value ?? string.Empty; OnDataSourceChanged(); }
        }

        private void OnDataSourceChanged()
        {
            ColumnView view = mMainView as ColumnView;
            if (view != null) view.OnDataSourceChanged();
        }

        /// <summary>The view showing the top-level rows.</summary>
        public BaseView MainView
        {
            get { return mMainView; }
            set
            {
                if (mMainView == value) return;
                GridView old = mMainView as GridView;
                if (old != null)
                {
                    mMainPanel.Controls.Remove(old.Presenter);
                    mMainPanel.Controls.Remove(old.GroupPanel);
                }
                mMainView = value;
                if (value != null)
                {
                    if (!mViews.Contains(value)) mViews.Add(value);
                    if (value.GridControl != this) value.GridControl = this;
                    GridView grid = value as GridView;
                    if (grid != null)
                    {
                        grid.Presenter.Dock = DockStyle.Fill;
                        mMainPanel.Controls.Add(grid.Presenter);
                        mMainPanel.Controls.Add(grid.GroupPanel);
                        grid.Presenter.BringToFront();
                    }
                    ColumnView view = value as ColumnView;
                    if (view != null) view.OnDataSourceChanged();
                }
                mFocusedView = value;
            }
        }

        /// <summary>The view the user works in (the main view or the detail view shown).</summary>
        public BaseView FocusedView
        {
            get { return mFocusedView ?? mMainView; }
            set { mFocusedView = value; }
        }

        internal void SetFocusedView(BaseView view) { mFocusedView = view; }

        /// <summary>The view under a point of the grid.</summary>
        public BaseView GetViewAt(Point point)
        {
            Control c = GetChildAtPoint(point);
            Point p = point;
            while (c != null)
            {
                GridView owner = c.Tag as GridView;
                if (owner != null && c is DataGridView) return owner;
                p = new Point(p.X - c.Left, p.Y - c.Top);
                Control child = c.GetChildAtPoint(p);
                if (child == null) break;
                c = child;
            }
            if (c != null && c.Tag is GridView) return (GridView)c.Tag;
            return mMainView;
        }

        /// <summary>Reloads the data source into every view.</summary>
        public void RefreshDataSource()
        {
            foreach (BaseView v in mViews) if (v == mMainView || v.IsDetailView) v.RefreshData();
        }

        /// <summary>Switches the paint style (a look-and-feel setting: the skin name or style).</summary>
        public void SwitchPaintStyle(string styleName)
        {
            LookAndFeel.SkinName = styleName ?? string.Empty;
            Invalidate(true);
        }

        /// <summary>
        /// Only the main view is locked here. DevExpress GridControl.BeginUpdate instead suspends
        /// painting of the whole control and all of its views until EndUpdate.
        /// </summary>
        public void BeginUpdate() { if (mMainView != null) mMainView.BeginUpdate(); }
        public void EndUpdate() { if (mMainView != null) mMainView.EndUpdate(); }
        public void ForceInitialize() { if (mMainView != null) mMainView.RefreshData(); }

        public void BeginInit() { mInitCount++; }
        public void EndInit() { if (mInitCount > 0) mInitCount--; }

        public override void Refresh()
        {
            base.Refresh();
            foreach (BaseView v in mViews) v.Invalidate();
        }

        /// <summary>Raises the control's mouse events for a view's grid (0 down, 1 up, 2 move).</summary>
        internal void RaiseMouse(int kind, MouseEventArgs e)
        {
            if (kind == 0) OnMouseDown(e);
            else if (kind == 1) OnMouseUp(e);
            else OnMouseMove(e);
        }

        internal void RaiseClickEvent(bool doubleClick)
        {
            if (doubleClick) OnDoubleClick(EventArgs.Empty);
            else OnClick(EventArgs.Empty);
        }

        internal void RaiseKey(KeyEventArgs e, bool down)
        {
            if (down) OnKeyDown(e);
            else OnKeyUp(e);
        }

        #region Detail pane

        private BaseView mDetailSource;
        private TabControl mDetailTabs;

        /// <summary>Shows the child lists of a master row below the main view (one tab per relation).</summary>
        internal void ShowDetails(GridView master, int rowHandle, List<KeyValuePair<string, object>> relations, List<BaseView> views)
        {
            if (master != mMainView) return;
            if (relations == null || relations.Count == 0)
            {
                HideDetails();
                return;
            }
            if (mDetailTabs == null)
            {
                mDetailTabs = new TabControl();
                mDetailTabs.Dock = DockStyle.Fill;
                mSplit.Panel2.Controls.Add(mDetailTabs);
            }
            mDetailTabs.SuspendLayout();
            int selected = mDetailTabs.SelectedIndex;
            foreach (TabPage page in mDetailTabs.TabPages) page.Controls.Clear();
            mDetailTabs.TabPages.Clear();
            for (int i = 0; i < relations.Count; i++)
            {
                GridView detail = views[i] as GridView;
                if (detail == null) continue;
                if (detail.GridControl != this) detail.GridControl = this;
                detail.ParentView = master;
                detail.SourceRowHandle = rowHandle;
                detail.SourceRow = master.GetRow(rowHandle);
                detail.SetDataSource(relations[i].Value);
                TabPage page = new TabPage(relations[i].Key);
                detail.Presenter.Dock = DockStyle.Fill;
                page.Controls.Add(detail.Presenter);
                mDetailTabs.TabPages.Add(page);
            }
            if (selected >= 0 && selected < mDetailTabs.TabPages.Count) mDetailTabs.SelectedIndex = selected;
            mDetailTabs.ResumeLayout();
            mDetailSource = master;
            if (mSplit.Panel2Collapsed)
            {
                mSplit.Panel2Collapsed = false;
                if (mSplit.Height > 80) mSplit.SplitterDistance = Math.Max(40, mSplit.Height * 3 / 5);
            }
        }

        /// <summary>Hides the detail pane.</summary>
        internal void HideDetails()
        {
            mSplit.Panel2Collapsed = true;
            mDetailSource = null;
        }

        internal bool DetailsShown { get { return !mSplit.Panel2Collapsed; } }

        #endregion
    }

    /// <summary>The navigator bar of a grid (not shown; kept for its settings).</summary>
    public class ControlNavigator : Component
    {
        public string Name { get; set; } = string.Empty;
        public bool Visible { get; set; }
        public string TextStringFormat { get; set; } = string.Empty;
    }

    /// <summary>The views of a grid.</summary>
    public class ViewRepositoryCollection : CollectionBase
    {
        private readonly GridControl mGrid;
        internal ViewRepositoryCollection(GridControl grid) { mGrid = grid; }
        public BaseView this[int index] { get { return (BaseView)List[index]; } }
        public int Add(BaseView view) { return List.Contains(view) ? List.IndexOf(view) : List.Add(view); }
        public void AddRange(BaseView[] views) { foreach (BaseView v in views) Add(v); }
        public void Remove(BaseView view) { List.Remove(view); }
        public bool Contains(BaseView view) { return List.Contains(view); }
        public int IndexOf(BaseView view) { return List.IndexOf(view); }
        protected override void OnInsertComplete(int index, object value)
        {
            BaseView v = (BaseView)value;
            if (v.GridControl != mGrid) v.GridControl = mGrid;
        }
    }

    /// <summary>A level of the grid's master/detail tree: the relation name and the view showing its rows.</summary>
    public class GridLevelNode
    {
        private BaseView mLevelTemplate;

        public GridLevelNode()
        {
            Nodes = new GridLevelNodeCollection(this);
            RelationName = string.Empty;
        }

        public string RelationName { get; set; }
        public GridLevelNodeCollection Nodes { get; private set; }
        public GridLevelNode Parent { get; internal set; }
        public bool IsRootLevel { get { return Parent == null; } }
        public bool HasChildren { get { return Nodes.Count > 0; } }
        internal GridControl Grid { get; set; }

        /// <summary>The view that shows this level's rows.</summary>
        public BaseView LevelTemplate
        {
            get { return mLevelTemplate; }
            set
            {
                mLevelTemplate = value;
                GridControl grid = RootGrid;
                if (value != null && grid != null && !grid.ViewCollection.Contains(value)) grid.ViewCollection.Add(value);
            }
        }

        internal GridControl RootGrid
        {
            get
            {
                GridLevelNode n = this;
                while (n.Parent != null) n = n.Parent;
                return n.Grid;
            }
        }

        /// <summary>The child node of a relation (null when none).</summary>
        public GridLevelNode GetNodeByRelationName(string relationName)
        {
            foreach (GridLevelNode n in Nodes) if (n.RelationName == relationName) return n;
            return null;
        }
    }

    /// <summary>The child levels of a level.</summary>
    public class GridLevelNodeCollection : CollectionBase
    {
        private readonly GridLevelNode mOwner;
        internal GridLevelNodeCollection(GridLevelNode owner) { mOwner = owner; }
        public GridLevelNode this[int index] { get { return (GridLevelNode)List[index]; } }
        public GridLevelNode this[string relationName] { get { return mOwner.GetNodeByRelationName(relationName); } }
        public int Add(GridLevelNode node) { return List.Add(node); }
        public GridLevelNode Add(string relationName, BaseView template)
        {
            GridLevelNode n = new GridLevelNode();
            n.RelationName = relationName;
            List.Add(n);
            n.LevelTemplate = template;
            return n;
        }
        public void AddRange(GridLevelNode[] nodes) { foreach (GridLevelNode n in nodes) Add(n); }
        public void Remove(GridLevelNode node) { List.Remove(node); }
        public bool Contains(GridLevelNode node) { return List.Contains(node); }
        protected override void OnInsertComplete(int index, object value)
        {
            GridLevelNode n = (GridLevelNode)value;
            n.Parent = mOwner;
            if (n.LevelTemplate != null) n.LevelTemplate = n.LevelTemplate;
        }
    }

    /// <summary>A style applied to the cells (or rows) whose column value meets a condition.</summary>
    public class StyleFormatCondition
    {
        public StyleFormatCondition()
        {
            Appearance = new AppearanceObject();
            Enabled = true;
            Expression = string.Empty;
        }

        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1) : this()
        {
            Condition = condition; Column = column; Tag = tag; Value1 = value1;
        }

        public StyleFormatCondition(FormatConditionEnum condition, GridColumn column, object tag, object value1, object value2, bool applyToRow) : this(condition, column, tag, value1)
        {
            Value2 = value2; ApplyToRow = applyToRow;
        }

        public AppearanceObject Appearance { get; private set; }
        public bool ApplyToRow { get; set; }
        public GridColumn Column { get; set; }
        public FormatConditionEnum Condition { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }
        public object Tag { get; set; }
        public bool Enabled { get; set; }
        public string Expression { get; set; }

        /// <summary>True when the value meets the condition.</summary>
        public bool CheckValue(object value)
        {
            if (!Enabled) return false;
            int c1 = ColumnView.CompareValues(value, Value1);
            // Expression and None conditions never match here, because the Expression text is not
            // evaluated. In DevExpress, an Expression condition applies when its expression
            // evaluates to true for the row.
            switch (Condition)
            {
                case FormatConditionEnum.Equal: return c1 == 0 || Equals(Convert.ToString(value), Convert.ToString(Value1));
                case FormatConditionEnum.NotEqual: return c1 != 0;
                case FormatConditionEnum.Less: return c1 < 0;
                case FormatConditionEnum.Greater: return c1 > 0;
                case FormatConditionEnum.LessOrEqual: return c1 <= 0;
                case FormatConditionEnum.GreaterOrEqual: return c1 >= 0;
                case FormatConditionEnum.Between: return c1 >= 0 && ColumnView.CompareValues(value, Value2) <= 0;
                case FormatConditionEnum.NotBetween: return c1 < 0 || ColumnView.CompareValues(value, Value2) > 0;
                default: return false;
            }
        }
    }

    /// <summary>The format conditions of a view.</summary>
    public class StyleFormatConditionCollection : CollectionBase
    {
        public StyleFormatCondition this[int index] { get { return (StyleFormatCondition)List[index]; } }
        public int Add(StyleFormatCondition condition) { return List.Add(condition); }
        public void AddRange(StyleFormatCondition[] conditions) { foreach (StyleFormatCondition c in conditions) List.Add(c); }
        public void Remove(StyleFormatCondition condition) { List.Remove(condition); }
    }
}
