// Stand-in for DevExpress XtraGrid.Views.Grid.ViewInfo: what lies under a point of a grid view (GridHitInfo) and group row information.
using System;
using System.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid.Views.Grid.ViewInfo
{
    /// <summary>The part of a grid view at a point.</summary>
    public enum GridHitTest { None, Column, ColumnEdge, ColumnFilterButton, ColumnPanel, RowCell, RowIndicator, RowGroupButton, Row, RowPreview, RowDetail, RowDetailIndicator, EmptyRow, GroupPanel, GroupPanelColumn, Footer, CellButton, CustomizationForm, FilterPanel, VScrollBar, HScrollBar, MasterTabPageHeader }

    /// <summary>What lies under a point of a grid view: the row, the column and the part.</summary>
    public class GridHitInfo
    {
        public GridHitInfo()
        {
            RowHandle = GridControl.InvalidRowHandle;
        }

        public GridHitTest HitTest { get; set; }
        public int RowHandle { get; set; }
        public GridColumn Column { get; set; }
        public Point HitPoint { get; set; }
        public BaseView View { get; set; }

        public bool IsValid { get { return HitTest != GridHitTest.None; } }
        public bool InRow { get { return HitTest == GridHitTest.Row || HitTest == GridHitTest.RowCell || HitTest == GridHitTest.RowIndicator || HitTest == GridHitTest.RowGroupButton || HitTest == GridHitTest.RowPreview || HitTest == GridHitTest.RowDetail; } }
        public bool InRowCell { get { return HitTest == GridHitTest.RowCell; } }
        public bool InColumn { get { return HitTest == GridHitTest.Column || HitTest == GridHitTest.ColumnEdge || HitTest == GridHitTest.ColumnFilterButton; } }
        public bool InColumnPanel { get { return InColumn || HitTest == GridHitTest.ColumnPanel; } }
        public bool InGroupPanel { get { return HitTest == GridHitTest.GroupPanel || HitTest == GridHitTest.GroupPanelColumn; } }
        public bool InGroupRow { get { return InRow && RowHandle < 0 && RowHandle != GridControl.InvalidRowHandle; } }
        public bool InGroupColumn { get { return HitTest == GridHitTest.GroupPanelColumn; } }
        public bool InFilterPanel { get { return HitTest == GridHitTest.FilterPanel; } }
        public bool InFooter { get { return HitTest == GridHitTest.Footer; } }
        public bool InRowPreview { get { return HitTest == GridHitTest.RowPreview; } }
    }

    /// <summary>Information about a group row.</summary>
    public class GridGroupRowInfo
    {
        public GridGroupRowInfo(int rowHandle, GridColumn column, string groupText, string groupValueText)
        {
            RowHandle = rowHandle; Column = column; GroupText = groupText; GroupValueText = groupValueText;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public string GroupText { get; set; }
        public string GroupValueText { get; set; }
        public object EditValue { get; set; }
        public Rectangle Bounds { get; set; }
    }
}
