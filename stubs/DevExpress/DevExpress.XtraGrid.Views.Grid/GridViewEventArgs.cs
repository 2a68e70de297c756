// Stand-in for DevExpress XtraGrid.Views.Grid: the grid view's options, appearances, enums and event arguments.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>Where the new item row shows.</summary>
    public enum NewItemRowPosition { None, Top, Bottom }

    /// <summary>How the focus frame is drawn.</summary>
    public enum DrawFocusRectStyle { None, CellFocus, RowFocus, RowFullFocus }

    /// <summary>When group footers show.</summary>
    public enum GroupFooterShowMode { Hidden, VisibleIfExpanded, VisibleAlways }

    /// <summary>What multi-selection selects.</summary>
    public enum GridMultiSelectMode { RowSelect, CellSelect, CheckBoxRowSelect }

    /// <summary>The kind of grid menu being shown.</summary>
    public enum GridMenuType { User, Summary, Column, Group, Row, AutoFilter }

    /// <summary>Display options of a grid view.</summary>
    public class GridOptionsView
    {
        private bool mShowGroupPanel = true;

        /// <summary>Raised when ShowGroupPanel changes (the view shows or hides its group panel).</summary>
        internal event EventHandler GroupPanelChanged;

        public bool ShowGroupPanel
        {
            get { return mShowGroupPanel; }
            set
            {
                if (mShowGroupPanel == value) return;
                mShowGroupPanel = value;
                GroupPanelChanged?.Invoke(this, EventArgs.Empty);
            }
        }
        public bool ShowIndicator { get; set; } = true;
        public bool ShowColumnHeaders { get; set; } = true;
        public DefaultBoolean ShowHorizontalLines { get; set; }
        public DefaultBoolean ShowVerticalLines { get; set; }
        public bool ShowHorzLines { get { return ShowHorizontalLines != DefaultBoolean.False; } set { ShowHorizontalLines = value ? DefaultBoolean.True : DefaultBoolean.False; } }
        public bool ShowVertLines { get { return ShowVerticalLines != DefaultBoolean.False; } set { ShowVerticalLines = value ? DefaultBoolean.True : DefaultBoolean.False; } }
        public bool ShowDetailButtons { get; set; } = true;
        public bool ShowPreview { get; set; }
        public DefaultBoolean ShowPreviewRowLines { get; set; }
        public bool AutoCalcPreviewLineCount { get; set; }
        public bool RowAutoHeight { get; set; }
        public bool ShowAutoFilterRow { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowGroupedColumns { get; set; }
        public bool ColumnAutoWidth { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public bool EnableIndentsInGroupsWithoutBorders { get; set; }
        public bool ShowFilterPanel { get; set; }
        public ShowFilterPanelMode ShowFilterPanelMode { get; set; }
        public NewItemRowPosition NewItemRowPosition { get; set; }
        public bool ShowChildrenInGroupPanel { get; set; }
        /// <summary>
        /// ShowButtonMode is a bool in this stub, while DevExpress types it as the
        /// ShowButtonModeEnum enumeration.
        /// </summary>
        public bool ShowButtonMode { get; set; }
        /// <summary>
        /// AnimationType is a bool in this stub, while in DevExpress it takes a GridAnimationType
        /// value.
        /// </summary>
        public bool AnimationType { get; set; }
        public bool ShowFocusedFrame { get; set; }
        public bool ShowRoot { get; set; }
        public bool DrawItemBorders { get; set; }
        public bool AllowItemSkinning { get; set; }
    }

    /// <summary>Behaviour options of a grid view.</summary>
    public class GridOptionsBehavior : ColumnViewOptionsBehavior
    {
        public bool AllowExpandOnDblClick { get; set; } = true;
        public bool AutoExpandAllGroups { get; set; }
        public bool KeepGroupExpandedOnSorting { get; set; } = true;
        public bool AllowFixedGroups { get; set; }
        public bool AutoPopulateColumns { get; set; } = true;
        public bool SmartVertScrollBar { get; set; } = true;
        public bool CopyToClipboardWithColumnHeaders { get; set; } = true;
    }

    /// <summary>Selection options of a grid view.</summary>
    public class GridOptionsSelection : ColumnViewOptionsSelection
    {
        public GridMultiSelectMode MultiSelectMode { get; set; }
        public bool UseIndicatorForSelection { get; set; } = true;
        public bool InvertSelection { get; set; }
        public bool EnableAppearanceFocusedRow2 { get; set; }
    }

    /// <summary>Customisation options (what the user may change) of a grid view.</summary>
    public class GridOptionsCustomization
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowColumnMoving { get; set; } = true;
        public bool AllowColumnResizing { get; set; } = true;
        public bool AllowRowSizing { get; set; }
        public bool AllowQuickHideColumns { get; set; } = true;
        public bool AllowChangeColumnParent { get; set; }
        public int CustomizationFormSearchBoxVisible { get; set; }
    }

    /// <summary>Master/detail options of a grid view.</summary>
    public class GridOptionsDetail
    {
        public bool EnableMasterViewMode { get; set; } = true;
        public bool ShowDetailTabs { get; set; } = true;
        public bool SmartDetailExpand { get; set; } = true;
        public bool AllowZoomDetail { get; set; } = true;
        public bool AllowExpandCollapse { get; set; } = true;
        public bool AutoZoomDetail { get; set; }
        public bool EnableDetailToolTip { get; set; }
        public bool SmartDetailHeight { get; set; }
        public DefaultBoolean ShowDetailButtons { get; set; }
    }

    /// <summary>Menu options of a grid view.</summary>
    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
        public bool EnableFooterMenu { get; set; } = true;
        public bool ShowAutoFilterRowItem { get; set; } = true;
        public bool ShowGroupSortSummaryItems { get; set; } = true;
    }

    /// <summary>Navigation options of a grid view.</summary>
    public class GridOptionsNavigation
    {
        public bool AutoFocusNewRow { get; set; }
        public bool EnterMoveNextColumn { get; set; }
        public bool UseTabKey { get; set; } = true;
        public bool AutoMoveRowFocus { get; set; } = true;
    }

    /// <summary>Print options of a grid view.</summary>
    public class GridOptionsPrint
    {
        public bool AutoWidth { get; set; } = true;
        public bool PrintHeader { get; set; } = true;
        public bool PrintDetails { get; set; }
        public bool ExpandAllDetails { get; set; }
        public bool UsePrintStyles { get; set; }
        public bool PrintGroupFooter { get; set; } = true;
        public bool PrintPreview { get; set; }
    }

    /// <summary>Hint options of a grid view.</summary>
    public class GridOptionsHint
    {
        public bool ShowCellHints { get; set; } = true;
        public bool ShowColumnHeaderHints { get; set; } = true;
        public bool ShowFooterHints { get; set; } = true;
    }

    /// <summary>The appearances of the parts of a grid view.</summary>
    public class GridViewAppearances
    {
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject Empty { get; } = new AppearanceObject();
        public AppearanceObject Preview { get; } = new AppearanceObject();
        public AppearanceObject HeaderPanel { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject FocusedCell { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject GroupRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();
        public AppearanceObject GroupFooter { get; } = new AppearanceObject();
        public AppearanceObject EvenRow { get; } = new AppearanceObject();
        public AppearanceObject OddRow { get; } = new AppearanceObject();
        public AppearanceObject FooterPanel { get; } = new AppearanceObject();
        public AppearanceObject HorzLine { get; } = new AppearanceObject();
        public AppearanceObject VertLine { get; } = new AppearanceObject();
        public AppearanceObject ViewCaption { get; } = new AppearanceObject();
        public AppearanceObject TopNewRow { get; } = new AppearanceObject();
        public AppearanceObject DetailTip { get; } = new AppearanceObject();
        public AppearanceObject FilterPanel { get; } = new AppearanceObject();
        public AppearanceObject ColumnFilterButton { get; } = new AppearanceObject();
        public AppearanceObject RowSeparator { get; } = new AppearanceObject();

        /// <summary>Returns every appearance to its defaults.</summary>
        public void Reset()
        {
            foreach (System.Reflection.PropertyInfo p in GetType().GetProperties())
            {
                AppearanceObject a = p.GetValue(this, null) as AppearanceObject;
                if (a != null) a.Reset();
            }
        }
    }

    /// <summary>Arguments of a grid menu about to show: what was hit, the menu (null for rows) and whether to show it.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(GridMenuType menuType, GridViewMenu menu, GridHitInfo hitInfo, Point point)
        {
            MenuType = menuType; Menu = menu; HitInfo = hitInfo; Point = point; Allow = true;
        }
        public GridMenuType MenuType { get; private set; }
        public GridViewMenu Menu { get; set; }
        public GridHitInfo HitInfo { get; private set; }
        public Point Point { get; private set; }
        public bool Allow { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>The master/detail arguments naming a relation of a master row.</summary>
    public class CustomMasterRowEventArgs : EventArgs
    {
        public CustomMasterRowEventArgs(int rowHandle, int relationIndex) { RowHandle = rowHandle; RelationIndex = relationIndex; }
        public int RowHandle { get; private set; }
        public int RelationIndex { get; private set; }
    }

    public class MasterRowGetChildListEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowGetChildListEventArgs(int rowHandle, int relationIndex) : base(rowHandle, relationIndex) { }
        public IList ChildList { get; set; }
    }
    public delegate void MasterRowGetChildListEventHandler(object sender, MasterRowGetChildListEventArgs e);

    public class MasterRowGetRelationNameEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowGetRelationNameEventArgs(int rowHandle, int relationIndex, string relationName) : base(rowHandle, relationIndex) { RelationName = relationName; }
        public string RelationName { get; set; }
    }
    public delegate void MasterRowGetRelationNameEventHandler(object sender, MasterRowGetRelationNameEventArgs e);

    public class MasterRowGetRelationCountEventArgs : EventArgs
    {
        public MasterRowGetRelationCountEventArgs(int rowHandle, int relationCount) { RowHandle = rowHandle; RelationCount = relationCount; }
        public int RowHandle { get; private set; }
        public int RelationCount { get; set; }
    }
    public delegate void MasterRowGetRelationCountEventHandler(object sender, MasterRowGetRelationCountEventArgs e);

    public class MasterRowEmptyEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowEmptyEventArgs(int rowHandle, int relationIndex, bool isEmpty) : base(rowHandle, relationIndex) { IsEmpty = isEmpty; }
        public bool IsEmpty { get; set; }
    }
    public delegate void MasterRowEmptyEventHandler(object sender, MasterRowEmptyEventArgs e);

    public class MasterRowCanExpandEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowCanExpandEventArgs(int rowHandle, int relationIndex, bool allow) : base(rowHandle, relationIndex) { Allow = allow; }
        public bool Allow { get; set; }
    }
    public delegate void MasterRowCanExpandEventHandler(object sender, MasterRowCanExpandEventArgs e);

    public class MasterRowGetLevelDefaultViewEventArgs : CustomMasterRowEventArgs
    {
        public MasterRowGetLevelDefaultViewEventArgs(int rowHandle, int relationIndex, BaseView defaultView) : base(rowHandle, relationIndex) { DefaultView = defaultView; }
        public BaseView DefaultView { get; set; }
    }
    public delegate void MasterRowGetLevelDefaultViewEventHandler(object sender, MasterRowGetLevelDefaultViewEventArgs e);



    /// <summary>Arguments asking for a row's height.</summary>
    public class RowHeightEventArgs : EventArgs
    {
        public RowHeightEventArgs(int rowHandle, int rowHeight) { RowHandle = rowHandle; RowHeight = rowHeight; }
        public int RowHandle { get; private set; }
        public int RowHeight { get; set; }
    }
    public delegate void RowHeightEventHandler(object sender, RowHeightEventArgs e);

    /// <summary>Arguments setting a row's appearance.</summary>
    public class RowStyleEventArgs : EventArgs
    {
        public RowStyleEventArgs(int rowHandle, AppearanceObject appearance, GridRowCellState state) { RowHandle = rowHandle; Appearance = appearance; State = state; }
        public int RowHandle { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public GridRowCellState State { get; private set; }
        public bool HighPriority { get; set; }
    }
    public delegate void RowStyleEventHandler(object sender, RowStyleEventArgs e);

    /// <summary>Arguments setting a cell's appearance.</summary>
    public class RowCellStyleEventArgs : EventArgs
    {
        public RowCellStyleEventArgs(int rowHandle, GridColumn column, object cellValue, AppearanceObject appearance, GridRowCellState state)
        {
            RowHandle = rowHandle; Column = column; CellValue = cellValue; Appearance = appearance; State = state;
        }
        public int RowHandle { get; private set; }
        public GridColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public GridRowCellState State { get; private set; }
    }
    public delegate void RowCellStyleEventHandler(object sender, RowCellStyleEventArgs e);

    /// <summary>The state of a painted row or cell.</summary>
    [Flags]
    public enum GridRowCellState { Default = 0, Dirty = 1, Focused = 2, Selected = 4, FocusedCell = 8, GridFocused = 16, Even = 32, Odd = 64, FocusedAndGridFocused = 18 }

    /// <summary>Arguments asking for a row's preview text.</summary>
    public class CalcPreviewTextEventArgs : EventArgs
    {
        public CalcPreviewTextEventArgs(int dataSourceRowIndex, int rowHandle, object row, string previewText)
        {
            DataSourceRowIndex = dataSourceRowIndex; RowHandle = rowHandle; Row = row; PreviewText = previewText;
        }
        public int DataSourceRowIndex { get; private set; }
        public int RowHandle { get; private set; }
        public object Row { get; private set; }
        public string PreviewText { get; set; }
    }
    public delegate void CalcPreviewTextEventHandler(object sender, CalcPreviewTextEventArgs e);

    /// <summary>Arguments of custom painting of the row indicator.</summary>
    public class RowIndicatorCustomDrawEventArgs : RowObjectCustomDrawEventArgs
    {
        public RowIndicatorCustomDrawEventArgs(GraphicsCache cache, int rowHandle, IndicatorObjectInfoArgs info, ObjectPainter painter)
            : base(cache, rowHandle, info.Bounds, info.Appearance, info, painter) { }
        public new IndicatorObjectInfoArgs Info { get { return (IndicatorObjectInfoArgs)base.Info; } }
        public new ObjectPainter Painter { get { return (ObjectPainter)base.Painter; } }
    }
    public delegate void RowIndicatorCustomDrawEventHandler(object sender, RowIndicatorCustomDrawEventArgs e);

    /// <summary>Arguments of custom painting of a column header.</summary>
    public class ColumnHeaderCustomDrawEventArgs : CustomDrawEventArgs
    {
        public ColumnHeaderCustomDrawEventArgs(GraphicsCache cache, GridColumn column, ObjectPainter painter, GridColumnInfoArgs info)
            : base(cache, info.Bounds, info.Appearance) { Column = column; Painter = painter; Info = info; }
        public GridColumn Column { get; private set; }
        public ObjectPainter Painter { get; private set; }
        public GridColumnInfoArgs Info { get; private set; }
    }
    public delegate void ColumnHeaderCustomDrawEventHandler(object sender, ColumnHeaderCustomDrawEventArgs e);

    /// <summary>A group summary (count, sum...) shown in group rows.</summary>
    public class GridGroupSummaryItem
    {
        public GridGroupSummaryItem() { DisplayFormat = string.Empty; FieldName = string.Empty; }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat) : this()
        {
            SummaryType = summaryType; FieldName = fieldName ?? string.Empty; ShowInGroupColumnFooter = showInGroupColumnFooter; DisplayFormat = displayFormat ?? string.Empty;
        }
        public GridGroupSummaryItem(SummaryItemType summaryType, string fieldName, GridColumn showInGroupColumnFooter, string displayFormat, object tag)
            : this(summaryType, fieldName, showInGroupColumnFooter, displayFormat) { Tag = tag; }
        public SummaryItemType SummaryType { get; set; }
        public string FieldName { get; set; }
        public GridColumn ShowInGroupColumnFooter { get; set; }
        public string DisplayFormat { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>The group summaries of a view.</summary>
    public class GridGroupSummaryItemCollection : CollectionBase
    {
        private int mUpdating;

        /// <summary>Raised when the summaries change (after EndUpdate when updating).</summary>
        public event EventHandler CollectionChanged;

        public void BeginUpdate() { mUpdating++; }
        public void EndUpdate() { if (mUpdating > 0) mUpdating--; if (mUpdating == 0) Changed(); }
        private void Changed() { if (mUpdating == 0) CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { Changed(); }
        protected override void OnRemoveComplete(int index, object value) { Changed(); }
        protected override void OnClearComplete() { Changed(); }

        public GridGroupSummaryItem this[int index] { get { return (GridGroupSummaryItem)List[index]; } }
        public int Add(GridGroupSummaryItem item) { return List.Add(item); }
        public GridGroupSummaryItem Add(SummaryItemType summaryType, string fieldName, GridColumn column, string displayFormat)
        {
            GridGroupSummaryItem item = new GridGroupSummaryItem(summaryType, fieldName, column, displayFormat);
            List.Add(item);
            return item;
        }
        public void AddRange(GridGroupSummaryItem[] items) { foreach (GridGroupSummaryItem i in items) List.Add(i); }
        public void Remove(GridGroupSummaryItem item) { List.Remove(item); }
    }
}
