// Stand-in for the host application's framework: a register grid view as the grid controllers see it.
using System;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.ListDetails.Grids
{
    /// <summary>Data of IGridView.LayoutUpgrade: the version of the layout that was restored.</summary>
    public class LayoutUpgradeEventArgs : EventArgs
    {
        public LayoutUpgradeEventArgs(string previousVersion)
        {
            PreviousVersion = previousVersion;
        }

        public string PreviousVersion { get; private set; }
    }

    /// <summary>
    /// A grid view of a register: its rows, its selection (kept in a BusinessObjectSelection), its
    /// popup menu and the master-detail events, raised with the IGridView as sender.
    /// </summary>
    public interface IGridView
    {
        /// <summary>The wrapped DevExpress view.</summary>
        GridView GridView { get; }

        /// <summary>Identifies the view among the views of a register.</summary>
        object Tag { get; }

        BusinessObjectSelection Selection { get; }

        PopupMenu PopupMenu { get; set; }

        /// <summary>True for the view of a nested (detail) level.</summary>
        bool IsDetailView { get; }

        bool AllowOnlyOneMasterRowExpanded { get; set; }

        /// <summary>The relation shown when a master row is expanded (-1: none).</summary>
        int DefaultRelationIndex { get; set; }

        int DataRowCount { get; }

        object GetRow(int rowHandle);

        /// <summary>The business object of a row (unwrapping proxies), or null.</summary>
        T GetRowBusinessObject<T>(int rowHandle) where T : class;

        void SelectAll();

        void ClearSelection();

        void SelectDefaultRow();

        void CustomizeColumns();

        void ShowNestedView(int relationIndex, bool enable, bool expandAll);

        bool IsNestedViewEnabled(int relationIndex);

        bool IsNestedViewEnabled(int relationIndex, bool defaultValue);

        event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;

        event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;

        event MasterRowEmptyEventHandler MasterRowEmpty;

        event MasterRowGetChildListEventHandler MasterRowGetChildList;

        event MasterRowCanExpandEventHandler MasterRowExpanding;

        event CustomColumnSortEventHandler CustomColumnSort;

        event EventHandler<LayoutUpgradeEventArgs> LayoutUpgrade;

        event GridDoubleClickedEventHandler DoubleClicked;

        event EventHandler SelectionChanged;
    }
}
