/*
 * Hosts an occurrence list grid that shows occurrence proxies, turns grid events into selection,
 * sorting, drawing, menu and drag actions, and raises its own events for the list framework. After
 * the designer builds the columns, the constructor wires formatters, the custom sort and the
 * summary menu items. SelectionChanged copies the selected rows' occurrences into the shared
 * Selection, and the mouse handlers drag that same Selection out of the grid. The group-panel menu
 * toggles a Count group summary, which the group-row draw handler then shows in its own text.
 */
#region Using Directives

using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Utilities;

#endregion

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	public class OccurrenceListView : BaseListView, IOccurrencesListView
    {
        /// <summary>
        /// Holds the Count summary item last added by GetOccurrencesSummaryItem, so that unchecking
        /// the menu item removes that same instance from GroupSummary.
        /// </summary>
        private GridGroupSummaryItem mOccurrencesItem = null;
        private DevExpress.Utils.Menu.DXMenuCheckItem mOccurrences = new DevExpress.Utils.Menu.DXMenuCheckItem(OccurrenceModuleResources.ResourceManager.GetString("OccurrenceSummariesMenuItem"), false);
        private DevExpress.Utils.Menu.DXMenuCheckItem mNone = new DevExpress.Utils.Menu.DXMenuCheckItem("Clear Summaries", false);
        private DevExpress.XtraBars.PopupMenu mPopupMenu = null;
        protected DevExpress.Utils.Menu.DXMenuItem mRemoveColumnMenuItem = new DevExpress.Utils.Menu.DXMenuItem();
        public event EventHandler<LayoutUpgradeArgs> GridViewLayoutUpgrade;

        /// <summary>
        /// Set on a qualifying left press in MouseDown and read by MouseMove to decide when a drag
        /// starts; null means no drag is pending.
        /// </summary>
        private GridHitInfo mDownHitInfo = null;
        /// <summary>
        /// Created lazily by the OccurrenceGridView getter and then reused.
        /// </summary>
        private IGridView mOccurrenceGridView = null;
        private DevExpress.XtraGrid.GridControl mOccurenceListGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mOccurenceListView;
        private DevExpress.XtraGrid.Columns.GridColumn mNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mReportTypeNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mReportedByPersonNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mReportedDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mIsMORColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mStatusColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mRecordedDateTimeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mRecordedByColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mCanPublishColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mIsConfidentialColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mFeedbackRequiredColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mIsRegulatorReportColumn;
        private OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser mDevExpressGridColumnLabelCustomiser;
        private DevExpress.XtraGrid.Columns.GridColumn mIncidentStatusColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mIncidentNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mReportSentDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mEventTitleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mLocationColumn;
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public OccurrenceListView()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            // Runs after InitializeComponent because the grid and its columns must already exist.
            ComplexXtraGridController.SetupGrid(this.mOccurenceListGrid);

            // Custom sort mode sends Number comparisons to mOccurenceListView_CustomColumnSort;
            // the other columns keep the grid's default sorting.
            this.mNumberColumn.SortMode = ColumnSortMode.Custom;
            // A single formatter instance is shared by both date columns.
            DateTimeFormatter dateTimeFormatter = new DateTimeFormatter();

            this.mReportedDateColumn.DisplayFormat.Format = dateTimeFormatter;
            this.mRecordedDateTimeColumn.DisplayFormat.Format = dateTimeFormatter;

            this.mRemoveColumnMenuItem.Click += new EventHandler(this.mRemoveColumnMenuItem_Click);

            this.mOccurrences.Click += new EventHandler(this.SummarySelectEventHandler);
            this.mNone.Click += new EventHandler(this.SummarySelectEventHandler);

            this.mOccurenceListView.CustomColumnDisplayText += new CustomColumnDisplayTextEventHandler(this.mOccurenceListView_CustomColumnDisplayText);

            this.mStatusColumn.DisplayFormat.Format = new CustomisableFieldFormatter();
            this.mStatusColumn.DisplayFormat.FormatType = FormatType.Custom;

            // Called last, after InitializeComponent has given each column its object path through
            // SetObjectPath.
            this.mDevExpressGridColumnLabelCustomiser.ProcessControls();
        }

        /// <summary>
        /// Handles the CustomColumnDisplayText event of the mOccurenceListView control.
        /// This renders the IsMOR field as Yes/No instead of 1/0.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs"/> instance containing the event data.</param>
        private void mOccurenceListView_CustomColumnDisplayText(object sender, CustomColumnDisplayTextEventArgs e)
        {
            if (e.Column == this.mIsMORColumn)
            {
                // The unboxing cast assumes the IsMOR field holds a bool.
                if ((bool)e.Value)
                {
                    e.DisplayText = "Yes";
                }
                else
                {
                    e.DisplayText = "No";
                }
            }
        }

        /// <summary>
        /// Shared Click handler for both group-summary menu items. The Occurrences item adds or
        /// removes the Count summary according to its Checked state, and the Clear item empties
        /// every group summary and unchecks both items. BeginUpdate/EndUpdate wrap the changes so
        /// the grid applies them in one pass.
        /// </summary>
        private void SummarySelectEventHandler(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem menuItem = sender as DevExpress.Utils.Menu.DXMenuItem;
            if (menuItem != null)
            {
                this.mOccurenceListView.GroupSummary.BeginUpdate();
                if (menuItem == this.mOccurrences)
                {
                    if (this.mOccurrences.Checked == true)
                    {
                        this.mOccurenceListView.GroupSummary.AddRange(this.GetOccurrencesSummaryItem());
                    }
                    else
                    {
                        // Removes the instance kept in mOccurrencesItem, which is the one AddRange
                        // received on the last check.
                        this.mOccurenceListView.GroupSummary.Remove(this.mOccurrencesItem);
                    }
                }
                if (menuItem == this.mNone)
                {
                    this.mOccurenceListView.GroupSummary.Clear();
                    // Unchecking keeps the Occurrences item in step with the now empty summary
                    // list, so the next check adds the summary again.
                    this.mOccurrences.Checked = false;
                    this.mNone.Checked = false;
                }
                this.mOccurenceListView.GroupSummary.EndUpdate();
            }
        }

        private void mRemoveColumnMenuItem_Click(object sender, EventArgs e)
        {
            DevExpress.Utils.Menu.DXMenuItem cMenuItem = sender as DevExpress.Utils.Menu.DXMenuItem;
            if (cMenuItem != null)
            {
                // The Tag is expected to carry the column the menu was opened on; any other Tag
                // leaves the grid unchanged.
                GridColumn column = cMenuItem.Tag as GridColumn;

                if (column != null)
                {
                    column.Visible = false;
                    // Also ungroups the column, so a hidden column never stays as a grouping
                    // level.
                    column.GroupIndex = -1;
                }
            }
        }

        /// <summary>
        /// Builds a Count summary over the "ID" field with format "{0}", so the summary text is
        /// just the number, e.g. "3". The draw handler later wraps it as "(Count = 3)".
        /// </summary>
        private GridGroupSummaryItem[] GetOccurrencesSummaryItem()
        {
            mOccurrencesItem = new GridGroupSummaryItem(SummaryItemType.Count, "ID", null, "{0}", "Occurrences");
            return new GridGroupSummaryItem[1] { mOccurrencesItem };
        }

        #region IListView Members

        public override void AssignData(IList data)
        {
            // Clearing the source first makes the grid rebind even when the same list instance is
            // passed in again.
            this.mOccurenceListGrid.DataSource = null;
            this.mOccurenceListGrid.DataSource = data;
        }

        public override void SelectAll()
        {
            this.mOccurenceListView.SelectAll();
        }

        public override GridControl GetGridControl()
        {
            return this.mOccurenceListGrid;
        }

        public override DevExpress.XtraGrid.Views.Grid.GridView MainView
        {
            get { return this.mOccurenceListView; }
        }

        public DevExpress.XtraGrid.Views.Grid.GridView GetGridView()
        {
            return this.mOccurenceListView;
        }

        #endregion

        /// <summary>
        /// Raises the grid double-click only when the pointer is over a data cell. Double-clicks on
        /// headers, group rows or empty space are ignored.
        /// </summary>
        private void mOccurrencesGridView_DoubleClick(object sender, EventArgs e)
        {
            GridView lView = sender as GridView;
            GridHitInfo hiHit = lView.CalcHitInfo(lView.GridControl.PointToClient(Control.MousePosition));
            if (hiHit.InRowCell)
            {
                this.OnGridDoubleClicked(sender, e);
            }
        }

        private void mOccurrencesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            TransferViewToSelection(sender, this.Selection, e);
        }

        /// <summary>
        /// Rebuilds the selection from the view's selected row handles and skips group rows,
        /// because they have no data object. Each OccurrenceProxy row adds its Occurrence, and rows
        /// of any other type are skipped. The Clear runs before BeginUpdate, so only the additions
        /// are batched.
        /// </summary>
        public static void TransferViewToSelection(object gridView, BusinessObjectSelection selection, SelectionChangedEventArgs e)
        {
            GridView lView = gridView as GridView;
            if (lView != null)
            {
                // Clearing the focused column moves focus from a cell to the whole row.
                lView.FocusedColumn = null;

                int[] rows = lView.GetSelectedRows();

                if (rows != null)
                {
                    selection.Clear();
                    selection.BeginUpdate();
                    for (int i = 0; i < rows.Length; i++)
                    {
                        if (!lView.IsGroupRow(rows[i]))
                        {
                            OccurrenceProxy cOccurrenceProxy = lView.GetRow(rows[i]) as OccurrenceProxy;
                            if (cOccurrenceProxy != null)
                            {
                                selection.Add(cOccurrenceProxy.Occurrence);
                            }
                        }
                    }
                    selection.EndUpdate();
                }
                else
                {
                    selection.Clear();
                }
            }
        }

        public void ToggleRowAutoHeight()
        {
            this.mOccurenceListView.OptionsView.RowAutoHeight = !this.mOccurenceListView.OptionsView.RowAutoHeight;
        }

        public void ToggleGroupBy()
        {
            this.mOccurenceListView.OptionsView.ShowGroupPanel = !this.mOccurenceListView.OptionsView.ShowGroupPanel;
        }

        /// <summary>
        /// Runs only for columns whose SortMode is Custom. Number values are compared through
        /// NumericStringComparer on their ToString forms. Columns tagged "DateTime" sort null or
        /// string values before real dates. Example: null against a DateTime gives -1, a DateTime
        /// against null gives 1, and two nulls give 0 through the equality check.
        /// </summary>
        private void mOccurenceListView_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            switch (e.Column.FieldName)
            {
                case "Number":
                    e.Handled = true;
                    string str1 = e.Value1.ToString();
                    string str2 = e.Value2.ToString();
                    e.Result = NumericStringComparer.Compare(str1, str2);
                    break;
                default:
                    if (e.Column.Tag != null && e.Column.Tag.ToString() == "DateTime")
                    {
                        object value1 = e.Value1;
                        object value2 = e.Value2;
                        // null checks
                        if (value1 == value2)
                        {
                            e.Result = 0;
                            e.Handled = true;
                            break;
                        }
                        if (value1 == null || value1 is String)
                        {
                            e.Result = -1;
                            e.Handled = true;
                            break;
                        }
                        if (value2 == null || value2 is String)
                        {
                            e.Result = 1;
                            e.Handled = true;
                            break;
                        }
                        // do comparison
                        if ((value1 is DateTime) && (value2 is DateTime))
                        {
                            e.Result = DateTime.Compare((DateTime)value1, (DateTime)value2);
                            e.Handled = true;
                        }
                    }
                    break;
            }
        }

        /// <summary>
        /// The grid's group text ends with the summary text, so the summary is cut off by length
        /// and added back in a chosen format. Example: with display text "Status: Open 3" and
        /// summary "3", the last character is dropped and "(Count = 3)" is appended. If the
        /// Occurrences item is unchecked, no count is shown.
        /// </summary>
        private void mOccurrenceGridView_CustomDrawGroupRow(object sender, DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventArgs e)
        {
            GridView lView = sender as GridView;
            GridGroupRowInfo info = e.Info as GridGroupRowInfo;

            string groupDisplayText = lView.GetGroupRowDisplayText(e.RowHandle);
            string groupSummaryText = lView.GetGroupSummaryText(e.RowHandle);
            if (groupSummaryText.Trim().Length > 0)
            {
                // This removes the summary text from the group text.
                groupDisplayText = groupDisplayText.Substring(0, groupDisplayText.Length - groupSummaryText.Length);
            }

            StringBuilder builder = new StringBuilder(groupDisplayText);
            // The summary is shown only while the Occurrences item is checked; the Clear item
            // unchecks it.
            if (groupSummaryText != string.Empty && this.mOccurrences.Checked)
            {
                // This renders the summary text separately from the group text.
                builder.Append(String.Format("(Count = {0})", groupSummaryText));
            }
            info.GroupText = builder.ToString();
        }

        public DevExpress.XtraBars.PopupMenu PopupMenu
        {
            get { return this.mPopupMenu; }
            set { mPopupMenu = value; }
        }

        /// <summary>
        /// The shared popup menu is shown first. Column menus then get the remove-column item.
        /// Group-panel menus get the two summary items, each starting its own group.
        /// </summary>
        private void mOccurenceListView_ShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            XtraGridUtils.ShowPopupMenu(sender, e, this.mPopupMenu);

            if (e.MenuType == GridMenuType.Column)
            {
                XtraGridUtils.ShowGridColumnMenu(sender, e, this.mRemoveColumnMenuItem);
            }
            if (e.MenuType == GridMenuType.Group)
            {
                GridViewGroupPanelMenu groupPanelMenu = e.Menu as GridViewGroupPanelMenu;
                if (groupPanelMenu != null)
                {
                    groupPanelMenu.Items.BeginUpdate();
                    this.mOccurrences.BeginGroup = true;
                    groupPanelMenu.Items.Add(this.mOccurrences);
                    this.mNone.BeginGroup = true;
                    groupPanelMenu.Items.Add(this.mNone);
                    // With no grouped column, a group summary has nothing to apply to, so every
                    // item in the group-panel menu is disabled. Otherwise every item is enabled.
                    if (this.mOccurenceListView.GroupedColumns.Count == 0)
                    {
                        foreach (DevExpress.Utils.Menu.DXMenuItem item in groupPanelMenu.Items)
                        {
                            item.Enabled = false;
                        }
                    }
                    else
                    {
                        foreach (DevExpress.Utils.Menu.DXMenuItem item in groupPanelMenu.Items)
                        {
                            item.Enabled = true;
                        }
                    }
                    groupPanelMenu.Items.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Passes on the previous layout version the grid reports when a stored layout differs from
        /// OptionsLayout.LayoutVersion, which InitializeComponent sets to "1".
        /// </summary>
        private void mOccurenceListView_LayoutUpgrade(object sender, LayoutUpgadeEventArgs e)
        {
            OnGridViewLayoutUpgrade(e.PreviousVersion);
        }

        /// <summary>
        /// Handles the GridViewLayoutUpgrade event.
        /// </summary>
        /// <param name="previousVersion">The previous version.</param>
        private void OnGridViewLayoutUpgrade(string previousVersion)
        {
            // Copying the delegate first means a handler removed between the null check and the
            // call cannot cause a null invocation.
            EventHandler<LayoutUpgradeArgs> lLayoutUpgrade = GridViewLayoutUpgrade;
            if (lLayoutUpgrade != null)
            {
                lLayoutUpgrade(this, new LayoutUpgradeArgs() { PreviousVersion = previousVersion });
            }
        }

        public override void Refresh()
        {
            // Repaints the control and makes the view re-read its data source before the base
            // refresh runs.
            this.mOccurenceListGrid.Refresh();
            this.mOccurenceListView.RefreshData();
            base.Refresh();
        }

        private void mOccurrenceGridView_MouseDown(object sender, MouseEventArgs e)
        {
            GridView lView = sender as GridView;
            // Resets before any check, so a press with a modifier key or the right button never
            // starts a drag.
            mDownHitInfo = null;
            GridHitInfo hi = lView.CalcHitInfo(new Point(e.X, e.Y));
            // Presses with Ctrl or Shift are left to the grid's own multi-selection handling.
            if (Control.ModifierKeys != Keys.None)
                return;
            // Only a left press inside a row, but not on the row indicator, can start a drag.
            if (e.Button == MouseButtons.Left && hi.InRow && hi.HitTest != GridHitTest.RowIndicator)
                mDownHitInfo = hi;
        }

        private void mOccurrenceGridView_MouseMove(object sender, MouseEventArgs e)
        {
            GridView lView = sender as GridView;

            if (e.Button == MouseButtons.Left && mDownHitInfo != null)
            {
                Size dragSize = SystemInformation.DragSize;
                // Builds a rectangle of the system drag size centred on the press point. Example:
                // with a DragSize of 4x4 and a press at (100,50), the rectangle spans (98,48) to
                // (102,52). Moving to (103,50) leaves it and starts the drag.
                Rectangle dragRect = new Rectangle(new Point(mDownHitInfo.HitPoint.X - dragSize.Width / 2,
                    mDownHitInfo.HitPoint.Y - dragSize.Height / 2), dragSize);

                if (!dragRect.Contains(new Point(e.X, e.Y)))
                {
                    // Drags the shared Selection filled by TransferViewToSelection, not the row
                    // under the cursor.
                    lView.GridControl.DoDragDrop(this.Selection, DragDropEffects.All);
                    // Clearing the hit info ensures that one press starts at most one drag.
                    mDownHitInfo = null;
                }
            }
        }

        public DevExpress.XtraBars.PopupMenu OccurrencePopupMenu { get; set; }

        public IGridView OccurrenceGridView
        {
            get
            {
                if (mOccurrenceGridView == null)
                {
                    // The wrapper gets mPopupMenu as it stands at first access, so assigning
                    // PopupMenu afterwards does not reach it.
                    mOccurrenceGridView = new GridViewWrapper(this.mOccurenceListView, this.mPopupMenu, base.Selection,false,false,null);
                }
                return mOccurrenceGridView;
            }
        }

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        /// <summary>
        /// Besides building the columns, this sets the default sort to the reported date in
        /// descending order, makes the view read-only and attaches all the grid event handlers. The
        /// columns after Status get no VisibleIndex and start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mOccurenceListGrid = new DevExpress.XtraGrid.GridControl();
            this.mOccurenceListView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mReportTypeNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mReportedByPersonNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mReportedDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIsMORColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRecordedDateTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRecordedByColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mCanPublishColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIsConfidentialColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mFeedbackRequiredColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIsRegulatorReportColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDevExpressGridColumnLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser(this.components);
            this.mIncidentNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIncidentStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mReportSentDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mEventTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mLocationColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurenceListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurenceListView)).BeginInit();
            this.SuspendLayout();
            // 
            // mOccurenceListGrid
            // 
            this.mOccurenceListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mOccurenceListGrid.Location = new System.Drawing.Point(0, 0);
            this.mOccurenceListGrid.MainView = this.mOccurenceListView;
            this.mOccurenceListGrid.Margin = new System.Windows.Forms.Padding(0);
            this.mOccurenceListGrid.Name = "mOccurenceListGrid";
            this.mOccurenceListGrid.ShowOnlyPredefinedDetails = true;
            this.mOccurenceListGrid.Size = new System.Drawing.Size(478, 463);
            this.mOccurenceListGrid.TabIndex = 4;
            this.mOccurenceListGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mOccurenceListView});
            // 
            // mOccurenceListView
            // 
            this.mOccurenceListView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mNumberColumn,
            this.mReportTypeNameColumn,
            this.mReportedByPersonNameColumn,
            this.mReportedDateColumn,
            this.mIsMORColumn,
            this.mStatusColumn,
            this.mRecordedDateTimeColumn,
            this.mRecordedByColumn,
            this.mCanPublishColumn,
            this.mIsConfidentialColumn,
            this.mFeedbackRequiredColumn,
            this.mIsRegulatorReportColumn,
            this.mIncidentNumberColumn,
            this.mIncidentStatusColumn,
            this.mReportSentDateColumn,
            this.mEventTitleColumn,
            this.mLocationColumn});
            this.mOccurenceListView.GridControl = this.mOccurenceListGrid;
            this.mOccurenceListView.Name = "mOccurenceListView";
            this.mOccurenceListView.OptionsBehavior.AutoSelectAllInEditor = false;
            this.mOccurenceListView.OptionsBehavior.Editable = false;
            this.mOccurenceListView.OptionsLayout.LayoutVersion = "1";
            this.mOccurenceListView.OptionsView.ShowIndicator = false;
            this.mOccurenceListView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mReportedDateColumn, DevExpress.Data.ColumnSortOrder.Descending)});
            this.mOccurenceListView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mOccurrencesGridView_SelectionChanged);
            this.mOccurenceListView.CustomDrawGroupRow += new DevExpress.XtraGrid.Views.Base.RowObjectCustomDrawEventHandler(this.mOccurrenceGridView_CustomDrawGroupRow);
            this.mOccurenceListView.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mOccurrenceGridView_MouseMove);
            this.mOccurenceListView.CustomColumnSort += new DevExpress.XtraGrid.Views.Base.CustomColumnSortEventHandler(this.mOccurenceListView_CustomColumnSort);
            this.mOccurenceListView.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mOccurrenceGridView_MouseDown);
            this.mOccurenceListView.LayoutUpgrade += new DevExpress.Utils.LayoutUpgadeEventHandler(this.mOccurenceListView_LayoutUpgrade);
            this.mOccurenceListView.DoubleClick += new System.EventHandler(this.mOccurrencesGridView_DoubleClick);
            this.mOccurenceListView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.mOccurenceListView_ShowGridMenu);
            // 
            // mNumberColumn
            // 
            this.mNumberColumn.Caption = "Number";
            this.mNumberColumn.FieldName = "Number";
            this.mNumberColumn.Name = "mNumberColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mNumberColumn, "Occurrence.Number");
            this.mNumberColumn.Visible = true;
            this.mNumberColumn.VisibleIndex = 0;
            // 
            // mReportTypeNameColumn
            // 
            this.mReportTypeNameColumn.Caption = "Type";
            this.mReportTypeNameColumn.FieldName = "ReportTypeName";
            this.mReportTypeNameColumn.Name = "mReportTypeNameColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mReportTypeNameColumn, "Occurrence.ReportTypeName");
            this.mReportTypeNameColumn.Visible = true;
            this.mReportTypeNameColumn.VisibleIndex = 1;
            // 
            // mReportedByPersonNameColumn
            // 
            this.mReportedByPersonNameColumn.Caption = "Reported By";
            this.mReportedByPersonNameColumn.FieldName = "ReportedByPersonName";
            this.mReportedByPersonNameColumn.Name = "mReportedByPersonNameColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mReportedByPersonNameColumn, "Occurrence.ReportedByPersonName");
            this.mReportedByPersonNameColumn.Visible = true;
            this.mReportedByPersonNameColumn.VisibleIndex = 2;
            // 
            // mReportedDateColumn
            // 
            this.mReportedDateColumn.Caption = "Event Date";
            this.mReportedDateColumn.FieldName = "ReportedDateTime";
            this.mReportedDateColumn.Name = "mReportedDateColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mReportedDateColumn, "Occurrence.EventDate");
            this.mReportedDateColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.Value;
            this.mReportedDateColumn.Visible = true;
            this.mReportedDateColumn.VisibleIndex = 3;
            // 
            // mIsMORColumn
            // 
            this.mIsMORColumn.Caption = "Mandatory?";
            this.mIsMORColumn.FieldName = "IsMOR";
            this.mIsMORColumn.Name = "mIsMORColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mIsMORColumn, "Occurrence.IsMOR");
            this.mIsMORColumn.Visible = true;
            this.mIsMORColumn.VisibleIndex = 4;
            // 
            // mStatusColumn
            // 
            this.mStatusColumn.Caption = "Status";
            this.mStatusColumn.FieldName = "Status";
            this.mStatusColumn.Name = "mStatusColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mStatusColumn, "Occurrence.Status");
            this.mStatusColumn.Visible = true;
            this.mStatusColumn.VisibleIndex = 5;
            // 
            // mRecordedDateTimeColumn
            // 
            this.mRecordedDateTimeColumn.Caption = "Recorded Date";
            this.mRecordedDateTimeColumn.FieldName = "RecordedDateTime";
            this.mRecordedDateTimeColumn.Name = "mRecordedDateTimeColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mRecordedDateTimeColumn, "Occurrence.RecordedDateTime");
            // 
            // mRecordedByColumn
            // 
            this.mRecordedByColumn.Caption = "Recorded By";
            this.mRecordedByColumn.FieldName = "RecordedByPersonName";
            this.mRecordedByColumn.Name = "mRecordedByColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mRecordedByColumn, "Occurrence.RecordedByPersonName");
            // 
            // mCanPublishColumn
            // 
            this.mCanPublishColumn.Caption = "Can Publish?";
            this.mCanPublishColumn.FieldName = "CanPublish";
            this.mCanPublishColumn.Name = "mCanPublishColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mCanPublishColumn, "Occurrence.CanPublish");
            // 
            // mIsConfidentialColumn
            // 
            this.mIsConfidentialColumn.Caption = "Is Confidential?";
            this.mIsConfidentialColumn.FieldName = "IsConfidential";
            this.mIsConfidentialColumn.Name = "mIsConfidentialColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mIsConfidentialColumn, "Occurrence.IsConfidential");
            // 
            // mFeedbackRequiredColumn
            // 
            this.mFeedbackRequiredColumn.Caption = "Feedback Required?";
            this.mFeedbackRequiredColumn.FieldName = "IsFeedbackRequired";
            this.mFeedbackRequiredColumn.Name = "mFeedbackRequiredColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mFeedbackRequiredColumn, "Occurrence.IsFeedbackRequired");
            // 
            // mIsRegulatorReportColumn
            // 
            this.mIsRegulatorReportColumn.Caption = "Is Regulator Report?";
            this.mIsRegulatorReportColumn.FieldName = "IsRegulatorReport";
            this.mIsRegulatorReportColumn.Name = "mIsRegulatorReportColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mIsRegulatorReportColumn, "Occurrence.IsRegulatorReport");
            // 
            // mIncidentNumberColumn
            // 
            this.mIncidentNumberColumn.Caption = "Incident Number";
            this.mIncidentNumberColumn.FieldName = "IncidentNumber";
            this.mIncidentNumberColumn.Name = "mIncidentNumberColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mIncidentNumberColumn, "OccurrenceIncident.Number");
            // 
            // mIncidentStatusColumn
            // 
            this.mIncidentStatusColumn.Caption = "Incident Status";
            this.mIncidentStatusColumn.FieldName = "IncidentStatusName";
            this.mIncidentStatusColumn.Name = "mIncidentStatusColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mIncidentStatusColumn, "OccurrenceIncident.Status");
            // 
            // mReportSentDateColumn
            // 
            this.mReportSentDateColumn.Caption = "Report Sent Date";
            this.mReportSentDateColumn.FieldName = "IncidentReportSentDate";
            this.mReportSentDateColumn.Name = "mReportSentDateColumn";
            // 
            // mEventTitleColumn
            // 
            this.mEventTitleColumn.Caption = "Event Title";
            this.mEventTitleColumn.FieldName = "Title";
            this.mEventTitleColumn.Name = "mEventTitleColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mEventTitleColumn, "Occurrence.Title");
            // 
            // mLocationColumn
            // 
            this.mLocationColumn.Caption = "Location";
            this.mLocationColumn.FieldName = "LocationName";
            this.mLocationColumn.Name = "mLocationColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mLocationColumn, "Occurrence.Location");
            // 
            // mDevExpressGridColumnLabelCustomiser
            // 
            this.mDevExpressGridColumnLabelCustomiser.CustomisationData = null;
            // 
            // OccurrenceListView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mOccurenceListGrid);
            this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
            this.Name = "OccurrenceListView";
            this.Size = new System.Drawing.Size(478, 463);
            ((System.ComponentModel.ISupportInitialize)(this.mOccurenceListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOccurenceListView)).EndInit();
            this.ResumeLayout(false);

        }

    }
}
