// Stand-in for DevExpress XtraGrid.Menu: the menus a grid view offers on right-click (column header menu, group panel menu).
using System;
using DevExpress.Data;
using DevExpress.Utils.Menu;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

namespace DevExpress.XtraGrid.Menu
{
    /// <summary>A menu of a grid view.</summary>
    public class GridViewMenu : DXPopupMenu
    {
        public GridViewMenu(GridView view) { View = view; }
        public GridView View { get; private set; }
    }

    /// <summary>The menu of a column header: sorting, grouping and best fit for the column.</summary>
    public class GridViewColumnMenu : GridViewMenu
    {
        public GridViewColumnMenu(GridView view, GridColumn column) : base(view)
        {
            Column = column;
            if (column == null) return;
            // The captions are fixed English strings in this stub, while DevExpress takes its menu
            // captions from GridLocalizer, so localization changes none of these items.
            Items.Add(new DXMenuItem("Sort Ascending", delegate { view.SortInfo.ClearAndAddRange(Keep(view, column, ColumnSortOrder.Ascending), view.SortInfo.GroupCount); }));
            Items.Add(new DXMenuItem("Sort Descending", delegate { view.SortInfo.ClearAndAddRange(Keep(view, column, ColumnSortOrder.Descending), view.SortInfo.GroupCount); }));
            Items.Add(new DXMenuItem("Clear Sorting", delegate { view.ClearSorting(); }));
            if (view.OptionsCustomization.AllowGroup && column.OptionsColumn.AllowGroup)
            {
                DXMenuItem group = new DXMenuItem(column.GroupIndex >= 0 ? "UnGroup" : "Group By This Column", delegate { column.GroupIndex = column.GroupIndex >= 0 ? -1 : view.SortInfo.GroupCount; });
                group.BeginGroup = true;
                Items.Add(group);
            }
            Items.Add(new DXMenuItem("Best Fit", delegate { column.BestFit(); }));
            if (view.OptionsCustomization.AllowColumnMoving && column.OptionsColumn.ShowInCustomizationForm)
            {
                DXMenuItem remove = new DXMenuItem("Remove This Column", delegate { column.Visible = false; });
                remove.BeginGroup = true;
                Items.Add(remove);
                Items.Add(new DXMenuItem("Column Chooser", delegate { view.ColumnsCustomization(); }));
            }
        }

        public GridColumn Column { get; private set; }

        private static GridColumnSortInfo[] Keep(GridView view, GridColumn column, ColumnSortOrder order)
        {
            System.Collections.Generic.List<GridColumnSortInfo> infos = new System.Collections.Generic.List<GridColumnSortInfo>();
            for (int i = 0; i < view.SortInfo.GroupCount; i++) if (view.SortInfo[i].Column != column) infos.Add(view.SortInfo[i]);
            infos.Add(new GridColumnSortInfo(column, order));
            return infos.ToArray();
        }
    }

    /// <summary>The menu of the group panel: expand or collapse every group.</summary>
    public class GridViewGroupPanelMenu : GridViewMenu
    {
        public GridViewGroupPanelMenu(GridView view) : base(view)
        {
            Items.Add(new DXMenuItem("Full Expand", delegate { view.ExpandAllGroups(); }));
            Items.Add(new DXMenuItem("Full Collapse", delegate { view.CollapseAllGroups(); }));
            Items.Add(new DXMenuItem("Clear Grouping", delegate { view.ClearGrouping(); }));
        }
    }
}
