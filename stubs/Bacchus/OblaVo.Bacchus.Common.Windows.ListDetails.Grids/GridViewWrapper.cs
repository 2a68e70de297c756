// Stand-in for the host application's framework: a DevExpress grid view wrapped for the grid controllers.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.ListDetails.Grids
{
    /// <summary>
    /// Wraps a GridView: copies its selected rows into a BusinessObjectSelection, shows the popup
    /// menu on right-click, raises DoubleClicked for a double-click on a row and passes the
    /// master-detail events on with itself as sender.
    /// </summary>
    public class GridViewWrapper : IGridView
    {
        protected readonly GridView mGridView;
        private readonly BusinessObjectSelection mSelection;
        private readonly bool mIsDetailView;
        private readonly bool mMultiSelectAcrossDetails;
        private readonly object mTag;
        private readonly Dictionary<int, bool> mEnabledRelations = new Dictionary<int, bool>();
        private PopupMenu mPopupMenu;
        private int mDefaultRelationIndex;

        public GridViewWrapper(GridView view, PopupMenu popupMenu, BusinessObjectSelection selection)
            : this(view, popupMenu, selection, false, false, null)
        {
        }

        public GridViewWrapper(GridView view, PopupMenu popupMenu, BusinessObjectSelection selection, bool isDetailView)
            : this(view, popupMenu, selection, isDetailView, false, null)
        {
        }

        public GridViewWrapper(GridView view, PopupMenu popupMenu, BusinessObjectSelection selection, bool isDetailView, object tag)
            : this(view, popupMenu, selection, isDetailView, false, tag)
        {
        }

        public GridViewWrapper(GridView view, PopupMenu popupMenu, BusinessObjectSelection selection, bool isDetailView, bool multiSelectAcrossDetails)
            : this(view, popupMenu, selection, isDetailView, multiSelectAcrossDetails, null)
        {
        }

        public GridViewWrapper(GridView view, PopupMenu popupMenu, BusinessObjectSelection selection, bool isDetailView, bool multiSelectAcrossDetails, object tag)
        {
            if (view == null)
            {
                throw new ArgumentNullException("view");
            }
            mGridView = view;
            mPopupMenu = popupMenu;
            mSelection = selection ?? new BusinessObjectSelection();
            mIsDetailView = isDetailView;
            mMultiSelectAcrossDetails = multiSelectAcrossDetails;
            mTag = tag;
            AllowOnlyOneMasterRowExpanded = true;

            mGridView.SelectionChanged += View_SelectionChanged;
            mGridView.FocusedRowChanged += View_FocusedRowChanged;
            mGridView.PopupMenuShowing += View_PopupMenuShowing;
            mGridView.DoubleClick += View_DoubleClick;
            mGridView.MasterRowGetRelationCount += View_MasterRowGetRelationCount;
            mGridView.MasterRowGetRelationName += View_MasterRowGetRelationName;
            mGridView.MasterRowEmpty += View_MasterRowEmpty;
            mGridView.MasterRowGetChildList += View_MasterRowGetChildList;
            mGridView.MasterRowExpanding += View_MasterRowExpanding;
            mGridView.CustomColumnSort += View_CustomColumnSort;
            mGridView.LayoutUpgrade += View_LayoutUpgrade;
        }

        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;

        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;

        public event MasterRowEmptyEventHandler MasterRowEmpty;

        public event MasterRowGetChildListEventHandler MasterRowGetChildList;

        public event MasterRowCanExpandEventHandler MasterRowExpanding;

        public event CustomColumnSortEventHandler CustomColumnSort;

        public event EventHandler<LayoutUpgradeEventArgs> LayoutUpgrade;

        public event GridDoubleClickedEventHandler DoubleClicked;

        public event EventHandler SelectionChanged;

        public GridView GridView
        {
            get { return mGridView; }
        }

        public object Tag
        {
            get { return mTag; }
        }

        public BusinessObjectSelection Selection
        {
            get { return mSelection; }
        }

        public PopupMenu PopupMenu
        {
            get { return mPopupMenu; }
            set { mPopupMenu = value; }
        }

        public bool IsDetailView
        {
            get { return mIsDetailView; }
        }

        /// <summary>True when a selection in this detail view keeps the rows selected in other views.</summary>
        public bool MultiSelectAcrossDetails
        {
            get { return mMultiSelectAcrossDetails; }
        }

        public bool AllowOnlyOneMasterRowExpanded { get; set; }

        public int DefaultRelationIndex
        {
            get { return mDefaultRelationIndex; }
            set { mDefaultRelationIndex = value; }
        }

        public int DataRowCount
        {
            get { return mGridView.DataRowCount; }
        }

        public object GetRow(int rowHandle)
        {
            return mGridView.GetRow(rowHandle);
        }

        public T GetRowBusinessObject<T>(int rowHandle) where T : class
        {
            object row = mGridView.GetRow(rowHandle);
            T result = row as T;
            if (result != null || row == null)
            {
                return result;
            }
            foreach (PropertyInfo property in row.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length == 0 && typeof(T).IsAssignableFrom(property.PropertyType))
                {
                    result = property.GetValue(row, null) as T;
                    if (result != null)
                    {
                        return result;
                    }
                }
            }
            return null;
        }

        public void SelectAll()
        {
            mGridView.SelectAll();
            TransferSelection();
        }

        public void ClearSelection()
        {
            mGridView.ClearSelection();
            TransferSelection();
        }

        /// <summary>Selects the first row when nothing is selected.</summary>
        public void SelectDefaultRow()
        {
            if (mGridView.GetSelectedRows().Length == 0 && mGridView.DataRowCount > 0)
            {
                mGridView.FocusedRowHandle = 0;
                mGridView.SelectRow(0);
            }
            TransferSelection();
        }

        public void CustomizeColumns()
        {
            mGridView.ColumnsCustomization();
        }

        /// <summary>Shows (or hides) the nested view of a relation below the master rows.</summary>
        public void ShowNestedView(int relationIndex, bool enable, bool expandAll)
        {
            mEnabledRelations[relationIndex] = enable;
            if (enable)
            {
                mDefaultRelationIndex = relationIndex;
            }
            else if (mDefaultRelationIndex == relationIndex)
            {
                mDefaultRelationIndex = -1;
                foreach (KeyValuePair<int, bool> pair in mEnabledRelations)
                {
                    if (pair.Value)
                    {
                        mDefaultRelationIndex = pair.Key;
                        break;
                    }
                }
            }
            mGridView.OptionsDetail.EnableMasterViewMode = mDefaultRelationIndex >= 0;
            // The details below the rows are laid out again for the relation now shown.
            mGridView.LayoutChanged();
        }

        public bool IsNestedViewEnabled(int relationIndex)
        {
            return IsNestedViewEnabled(relationIndex, false);
        }

        /// <summary>True when the relation's nested view is shown; defaultValue when it was never set.</summary>
        public bool IsNestedViewEnabled(int relationIndex, bool defaultValue)
        {
            bool enabled;
            return mEnabledRelations.TryGetValue(relationIndex, out enabled) ? enabled : defaultValue;
        }

        /// <summary>The object behind a row: a proxy's wrapped object when the row is a proxy.</summary>
        internal static object UnwrapRow(object row)
        {
            if (row == null)
            {
                return null;
            }
            if (row is OblaVo.Bacchus.BusinessObjects.Core.IBacchusGenericBusinessBase)
            {
                return row;
            }
            foreach (PropertyInfo property in row.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length == 0
                    && typeof(OblaVo.Bacchus.BusinessObjects.Core.IBacchusGenericBusinessBase).IsAssignableFrom(property.PropertyType)
                    && property.PropertyType.Name == row.GetType().Name.Replace("Proxy", string.Empty))
                {
                    return property.GetValue(row, null) ?? row;
                }
            }
            return row;
        }

        /// <summary>
        /// Copies the view's selected rows into the selection (for a main view, the record behind a
        /// proxy row).
        /// </summary>
        public void TransferSelection()
        {
            mSelection.BeginUpdate();
            try
            {
                mSelection.Clear();
                int[] rows = mGridView.GetSelectedRows();
                if (rows.Length == 0 && mGridView.FocusedRowHandle >= 0 && !mGridView.IsGroupRow(mGridView.FocusedRowHandle))
                {
                    rows = new[] { mGridView.FocusedRowHandle };
                }
                foreach (int handle in rows)
                {
                    if (mGridView.IsGroupRow(handle))
                    {
                        continue;
                    }
                    object row = mGridView.GetRow(handle);
                    if (!mIsDetailView)
                    {
                        // A register's rows may be proxies of the records (OccurrenceProxy): its
                        // selection holds the records themselves. Nested views keep their rows.
                        row = UnwrapRow(row);
                    }
                    if (row != null && !mSelection.Contains(row))
                    {
                        mSelection.Add(row);
                    }
                }
            }
            finally
            {
                mSelection.EndUpdate();
            }
            EventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void View_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e)
        {
            TransferSelection();
        }

        private void View_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
        {
            // The view selects the row it focuses when nothing else is selected (the first row when the data arrives).
            TransferSelection();
        }

        private void View_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            if (mPopupMenu == null || mGridView.GridControl == null || (e.MenuType != GridMenuType.Row && e.MenuType != GridMenuType.User))
            {
                return;
            }
            e.Allow = false;
            Point point = mGridView.GridControl.PointToScreen(e.Point);
            mPopupMenu.ShowPopup(point);
        }

        private void View_DoubleClick(object sender, EventArgs e)
        {
            GridDoubleClickedEventHandler handler = DoubleClicked;
            if (handler == null)
            {
                return;
            }
            int handle = mGridView.FocusedRowHandle;
            if (mGridView.GridControl != null)
            {
                GridHitInfo info = mGridView.CalcHitInfo(mGridView.GridControl.PointToClient(Control.MousePosition));
                if (info.InRow)
                {
                    handle = info.RowHandle;
                }
                else if (info.InColumn)
                {
                    return;
                }
            }
            if (handle < 0 || mGridView.IsGroupRow(handle))
            {
                return;
            }
            handler(this, new DoubleClickEventArgs(handle, mGridView.GetRow(handle)));
        }

        private void View_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            if (MasterRowGetRelationCount != null)
            {
                MasterRowGetRelationCount(this, e);
            }
        }

        private void View_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            if (MasterRowGetRelationName != null)
            {
                MasterRowGetRelationName(this, e);
            }
        }

        private void View_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            if (MasterRowEmpty != null)
            {
                MasterRowEmpty(this, e);
            }
        }

        private void View_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            if (MasterRowGetChildList != null)
            {
                MasterRowGetChildList(this, e);
            }
        }

        private void View_MasterRowExpanding(object sender, MasterRowCanExpandEventArgs e)
        {
            if (MasterRowExpanding != null)
            {
                MasterRowExpanding(this, e);
            }
        }

        private void View_CustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            if (CustomColumnSort != null)
            {
                CustomColumnSort(this, e);
            }
        }

        private void View_LayoutUpgrade(object sender, DevExpress.Utils.LayoutUpgadeEventArgs e)
        {
            EventHandler<LayoutUpgradeEventArgs> handler = LayoutUpgrade;
            if (handler != null)
            {
                handler(this, new LayoutUpgradeEventArgs(e.PreviousVersion));
            }
        }
    }
}
