// Stand-in for the host application's framework: the base of the views that show a fetched list.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.ListDetails
{
    /// <summary>
    /// Base of the list views: a grid showing the controller's list, the selection of its rows, and
    /// the double-click, menu and drag requests passed on to the controller.
    /// </summary>
    [ToolboxItem(false)]
    public class BaseListView : AppViewBase, IListView
    {
        private BusinessObjectSelection mSelection = new BusinessObjectSelection();
        private IList mData;

        public BaseListView()
        {
        }

        /// <summary>Raised when a row of the grid was double-clicked.</summary>
        public event EventHandler GridDoubleClicked;

        /// <summary>Raised when the grid's menu is asked for.</summary>
        public event ShowGridMenuEventHandler ShowGridMenu;

        /// <summary>Raised when the user starts dragging the selected rows.</summary>
        public event EventHandler BeginDragDrop;

        /// <summary>The rows selected in the grid.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public BusinessObjectSelection Selection
        {
            get { return mSelection; }
            set { mSelection = value ?? new BusinessObjectSelection(); }
        }

        /// <summary>The list shown.</summary>
        [Browsable(false)]
        public IList Data
        {
            get { return mData; }
        }

        /// <summary>The main grid view (the grid control's main view by default).</summary>
        [Browsable(false)]
        public virtual GridView MainView
        {
            get
            {
                GridControl grid = GetGridControl();
                return grid != null ? grid.MainView as GridView : null;
            }
        }

        /// <summary>The grid of the view (the first grid control on it by default).</summary>
        public virtual GridControl GetGridControl()
        {
            return FindGrid(this);
        }

        /// <summary>Shows the list in the grid.</summary>
        public virtual void AssignData(IList data)
        {
            mData = data;
            GridControl grid = GetGridControl();
            if (grid != null)
            {
                grid.DataSource = data;
            }
        }

        /// <summary>Selects every row.</summary>
        public virtual void SelectAll()
        {
            GridView view = MainView;
            if (view != null)
            {
                view.SelectAll();
            }
        }

        /// <summary>Passes a double-click on a row to the controller.</summary>
        protected void OnGridDoubleClicked(object sender, EventArgs e)
        {
            EventHandler handler = GridDoubleClicked;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        /// <summary>Passes a grid's menu request (with its point on the screen) to the controller.</summary>
        protected void HandleShowGridMenu(object sender, PopupMenuShowingEventArgs e)
        {
            ShowGridMenuEventHandler handler = ShowGridMenu;
            if (handler == null)
            {
                return;
            }
            GridView view = sender as GridView;
            Point point = e.Point;
            if (view != null && view.GridControl != null)
            {
                point = view.GridControl.PointToScreen(point);
            }
            handler(this, new ShowGridMenuEventArgs(point, view != null ? view.Name : string.Empty));
        }

        /// <summary>Passes the start of a drag of the selected rows to the controller.</summary>
        protected void OnBeginDragDrop(object sender, EventArgs e)
        {
            EventHandler handler = BeginDragDrop;
            if (handler != null)
            {
                handler(sender, e);
            }
        }

        private static GridControl FindGrid(Control parent)
        {
            foreach (Control child in parent.Controls)
            {
                GridControl grid = child as GridControl;
                if (grid != null)
                {
                    return grid;
                }
                grid = FindGrid(child);
                if (grid != null)
                {
                    return grid;
                }
            }
            return null;
        }
    }
}
