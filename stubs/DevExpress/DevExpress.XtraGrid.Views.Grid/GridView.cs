// Stand-in for DevExpress XtraGrid.Views.Grid: GridView, which shows a ColumnView's rows in a DataGridView (virtual mode) with group rows, previews, custom drawing, in-place editors and master/detail.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Drawing;
using DevExpress.XtraGrid.Menu;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid.ViewInfo;

namespace DevExpress.XtraGrid.Views.Grid
{
    /// <summary>
    /// A table view of rows. It paints in a DataGridView (virtual mode): one grid column per visible GridColumn,
    /// one grid row per shown row (group rows included); focus, selection, sorting by header click, in-place
    /// editors made from the columns' repository items, custom draw and style events.
    /// </summary>
    public class GridView : ColumnView
    {
        private readonly ViewGrid mGrid;
        private readonly Label mGroupPanel;
        private bool mSyncing;
        private bool mColumnsDirty = true;
        private readonly Dictionary<string, GridView> mDefaultDetailViews = new Dictionary<string, GridView>();
        private int mEditRowHandle = GridControl.InvalidRowHandle;
        private GridColumn mEditColumn;

        public GridView()
        {
            mGrid = new ViewGrid(this);
            OptionsView = new GridOptionsView();
            OptionsCustomization = new GridOptionsCustomization();
            OptionsDetail = new GridOptionsDetail();
            OptionsMenu = new GridOptionsMenu();
            OptionsNavigation = new GridOptionsNavigation();
            OptionsPrint = new GridOptionsPrint();
            OptionsHint = new GridOptionsHint();
            OptionsBehavior = new GridOptionsBehavior();
            OptionsSelection = new GridOptionsSelection();
            Appearance = new GridViewAppearances();
            GroupSummary = new GridGroupSummaryItemCollection();
            GroupSummary.CollectionChanged += delegate { mGrid.Invalidate(); };
            GroupFormat = "{0}: [#image]{1} {2}";
            PreviewFieldName = string.Empty;
            ChildGridLevelName = string.Empty;
            NewItemRowText = string.Empty;
            IndicatorWidth = -1;
            mGroupPanel = new Label { Dock = DockStyle.Top, Height = 24, TextAlign = ContentAlignment.MiddleLeft, BackColor = SystemColors.ControlDark, ForeColor = SystemColors.ControlLightLight, Padding = new Padding(6, 0, 0, 0) };
            mGroupPanel.MouseUp += delegate (object sender, MouseEventArgs e) { if (e.Button == MouseButtons.Right) ShowGroupPanelMenu(e.Location); };
            OptionsView.GroupPanelChanged += delegate { UpdateGroupPanel(); };
            UpdateGroupPanel();
        }

        public GridView(GridControl grid) : this() { GridControl = grid; }

        #region Options, appearance, settings

        public GridOptionsView OptionsView { get; private set; }
        public GridOptionsCustomization OptionsCustomization { get; private set; }
        public GridOptionsDetail OptionsDetail { get; private set; }
        public GridOptionsMenu OptionsMenu { get; private set; }
        public GridOptionsNavigation OptionsNavigation { get; private set; }
        public GridOptionsPrint OptionsPrint { get; private set; }
        public GridOptionsHint OptionsHint { get; private set; }
        public new GridOptionsBehavior OptionsBehavior { get { return (GridOptionsBehavior)base.OptionsBehavior; } private set { base.OptionsBehavior = value; } }
        public new GridOptionsSelection OptionsSelection { get { return (GridOptionsSelection)base.OptionsSelection; } private set { base.OptionsSelection = value; } }
        public GridViewAppearances Appearance { get; private set; }
        public GridViewAppearances AppearancePrint { get; } = new GridViewAppearances();
        public GridGroupSummaryItemCollection GroupSummary { get; private set; }
        public string GroupFormat { get; set; }
        public GroupFooterShowMode GroupFooterShowMode { get; set; }
        public string PreviewFieldName { get; set; }
        public int PreviewIndent { get; set; } = -1;
        public int PreviewLineCount { get; set; } = -1;
        public int IndicatorWidth { get; set; }
        public int FooterPanelHeight { get; set; }
        public int ColumnPanelRowHeight { get; set; } = -1;
        public int RowHeight { get; set; } = -1;
        public int RowSeparatorHeight { get; set; }
        public int GroupRowHeight { get; set; } = -1;
        public int LevelIndent { get; set; } = -1;
        public DrawFocusRectStyle FocusRectStyle { get; set; } = DrawFocusRectStyle.CellFocus;
        public ScrollVisibility VertScrollVisibility { get; set; }
        public ScrollVisibility HorzScrollVisibility { get; set; }
        public string ChildGridLevelName { get; set; }
        public string NewItemRowText { get; set; }
        public int DetailHeight { get; set; } = 350;
        public int TopRowIndex
        {
            get { return mGrid.RowCount == 0 ? 0 : mGrid.FirstDisplayedScrollingRowIndex; }
            set { if (value >= 0 && value < mGrid.RowCount) mGrid.FirstDisplayedScrollingRowIndex = value; }
        }

        /// <summary>The DataGridView the view paints in.</summary>
        internal Control Presenter { get { return mGrid; } }

        /// <summary>The group panel shown above the rows (while OptionsView.ShowGroupPanel): the columns grouped by, with the group panel menu on right-click.</summary>
        internal Control GroupPanel { get { return mGroupPanel; } }

        private void UpdateGroupPanel()
        {
            mGroupPanel.Visible = OptionsView.ShowGroupPanel;
            List<string> captions = new List<string>();
            for (int i = 0; i < SortInfo.GroupCount; i++) captions.Add(SortInfo[i].Column.GetTextCaption());
            // The group panel in this stub is a label listing the grouped captions. Unlike
            // DevExpress, a column header cannot be dragged onto it to group by that column, so
            // its prompt points to the header menu instead.
            mGroupPanel.Text = captions.Count == 0 ? "Group by a column: right-click its header, Group By This Column" : "Grouped by: " + string.Join(" > ", captions.ToArray());
        }

        private void ShowGroupPanelMenu(Point location)
        {
            GridViewMenu menu = new GridViewGroupPanelMenu(this);
            PopupMenuShowingEventArgs args = new PopupMenuShowingEventArgs(GridMenuType.Group, menu, CalcHitInfo(location), location);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0) args.Menu.ShowPopup(mGroupPanel, location);
        }

        /// <summary>The grouped columns in grouping order.</summary>
        public GridColumnReadOnlyCollection GroupedColumns
        {
            get
            {
                List<GridColumn> result = new List<GridColumn>();
                for (int i = 0; i < SortInfo.GroupCount; i++) result.Add(SortInfo[i].Column);
                return new GridColumnReadOnlyCollection(result);
            }
        }

        /// <summary>The visible columns in order.</summary>
        public GridColumnReadOnlyCollection VisibleColumns { get { return new GridColumnReadOnlyCollection(GetVisibleColumns()); } }

        protected override bool AutoExpandGroups { get { return OptionsBehavior.AutoExpandAllGroups; } }

        protected override int NewItemRowPlacement
        {
            get
            {
                if (OptionsView.NewItemRowPosition == NewItemRowPosition.None || !OptionsBehavior.Editable || OptionsBehavior.ReadOnly || !CanAddRows) return 0;
                return OptionsView.NewItemRowPosition == NewItemRowPosition.Top ? 1 : 2;
            }
        }

        /// <summary>The text the new item row shows.</summary>
        private string NewItemText { get { return NewItemRowText.Length > 0 ? NewItemRowText : "Click here to add a new row"; } }

        #endregion

        #region Events

        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event PopupMenuShowingEventHandler ShowGridMenu { add { PopupMenuShowing += value; } remove { PopupMenuShowing -= value; } }
        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event ColumnHeaderCustomDrawEventHandler CustomDrawColumnHeader;
        public event CustomDrawEventHandler CustomDrawEmptyForeground;
        public event RowObjectCustomDrawEventHandler CustomDrawGroupRow;
        public event RowIndicatorCustomDrawEventHandler CustomDrawRowIndicator;
        public event RowObjectCustomDrawEventHandler CustomDrawRowPreview;
        public event RowCellStyleEventHandler RowCellStyle;
        public event RowStyleEventHandler RowStyle;
        public event RowHeightEventHandler CalcRowHeight;
        public event CalcPreviewTextEventHandler CalcPreviewText;
        public event MasterRowEmptyEventHandler MasterRowEmpty;
        public event MasterRowGetChildListEventHandler MasterRowGetChildList;
        public event MasterRowGetLevelDefaultViewEventHandler MasterRowGetLevelDefaultView;
        public event MasterRowGetRelationCountEventHandler MasterRowGetRelationCount;
        public event MasterRowGetRelationNameEventHandler MasterRowGetRelationName;
        public event MasterRowCanExpandEventHandler MasterRowExpanding;

        #endregion

        #region Data to grid

        protected internal override void OnDataSourceChanged()
        {
            mColumnsDirty = true;
            base.OnDataSourceChanged();
        }

        protected override void OnGridControlChanged()
        {
            base.OnGridControlChanged();
            mColumnsDirty = true;
        }

        protected override void OnColumnsLayoutChanged()
        {
            if (mSyncing) return;
            mColumnsDirty = true;
            if (!IsLockUpdate) OnDataRebuilt();
        }

        protected override void OnDataRebuilt()
        {
            if (IsLockUpdate) return;
            HideEditor();
            mSyncing = true;
            try
            {
                if (mColumnsDirty) BuildGridColumns();
                UpdateGroupPanel();
                mGrid.RowHeadersVisible = OptionsView.ShowIndicator;
                if (IndicatorWidth > 4) mGrid.RowHeadersWidth = IndicatorWidth;
                mGrid.ColumnHeadersVisible = OptionsView.ShowColumnHeaders;
                if (ColumnPanelRowHeight > 4) { mGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing; mGrid.ColumnHeadersHeight = ColumnPanelRowHeight; }
                mGrid.MultiSelect = OptionsSelection.MultiSelect;
                mGrid.CellBorderStyle = OptionsView.ShowHorzLines && OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.Single
                    : OptionsView.ShowHorzLines ? DataGridViewCellBorderStyle.SingleHorizontal
                    : OptionsView.ShowVertLines ? DataGridViewCellBorderStyle.SingleVertical : DataGridViewCellBorderStyle.None;
                // Columns that fill the width never need a horizontal bar; offering it lets the two bars flip each other on and off while painting.
                bool fill = mGrid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill;
                // Only Never is told apart here: Auto and Always both leave DataGridView to show a
                // bar only when the content overflows, so Always does not keep a bar shown as it
                // does in DevExpress. With Fill columns the horizontal bar is never offered,
                // whatever HorzScrollVisibility says.
                mGrid.ScrollBars = VertScrollVisibility == ScrollVisibility.Never ? (HorzScrollVisibility == ScrollVisibility.Never || fill ? ScrollBars.None : ScrollBars.Horizontal) : (fill ? ScrollBars.Vertical : ScrollBars.Both);
                int count = mGrid.ColumnCount == 0 ? 0 : VisibleRows.Count;
                mGrid.RowCount = 0;
                if (count > 0)
                {
                    mGrid.RowCount = count;
                    ApplyRowHeights();
                }
                ShowFocusAndSelection();
            }
            finally
            {
                mSyncing = false;
            }
            mGrid.Invalidate();
            UpdateDetails();
        }

        private void BuildGridColumns()
        {
            mColumnsDirty = false;
            mGrid.Columns.Clear();
            foreach (GridColumn c in GetVisibleColumns())
            {
                if (c.GroupIndex >= 0 && !OptionsView.ShowGroupedColumns) continue;
                DataGridViewColumn gc;
                if (IsCheckColumn(c))
                {
                    gc = new DataGridViewCheckBoxColumn();
                }
                else
                {
                    DataGridViewTextBoxColumn tc = new DataGridViewTextBoxColumn();
                    if (c.ColumnEdit is RepositoryItemMemoEdit || OptionsView.RowAutoHeight) tc.DefaultCellStyle.WrapMode = DataGridViewTriState.True;
                    gc = tc;
                }
                gc.Tag = c;
                gc.Name = c.Name.Length > 0 ? c.Name : c.FieldName;
                gc.HeaderText = c.OptionsColumn.ShowCaption ? c.GetTextCaption() : string.Empty;
                gc.Width = Math.Max(c.Width, 5);
                gc.MinimumWidth = Math.Max(2, Math.Min(c.MinWidth, gc.Width));
                gc.SortMode = DataGridViewColumnSortMode.Programmatic;
                gc.Resizable = OptionsCustomization.AllowColumnResizing && c.OptionsColumn.AllowSize && !c.OptionsColumn.FixedWidth ? DataGridViewTriState.True : DataGridViewTriState.False;
                gc.ToolTipText = c.ToolTip ?? string.Empty;
                if (c.AppearanceHeader.Options.UseFont) gc.HeaderCell.Style.Font = c.AppearanceHeader.Font;
                HorzAlignment h = c.AppearanceCell.Options.UseTextOptions ? c.AppearanceCell.TextOptions.HAlignment : HorzAlignment.Default;
                if (h == HorzAlignment.Center) gc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
                else if (h == HorzAlignment.Far) gc.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                gc.HeaderCell.SortGlyphDirection = c.SortOrder == ColumnSortOrder.Ascending ? SortOrder.Ascending : c.SortOrder == ColumnSortOrder.Descending ? SortOrder.Descending : SortOrder.None;
                mGrid.Columns.Add(gc);
            }
            mGrid.AutoSizeColumnsMode = OptionsView.ColumnAutoWidth && mGrid.ColumnCount > 0 ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            if (mGrid.AutoSizeColumnsMode == DataGridViewAutoSizeColumnsMode.Fill)
            {
                foreach (DataGridViewColumn gc in mGrid.Columns) gc.FillWeight = Math.Max(1, ((GridColumn)gc.Tag).Width);
            }
            mGrid.AllowUserToOrderColumns = OptionsCustomization.AllowColumnMoving;
        }

        private static bool IsCheckColumn(GridColumn c)
        {
            if (c.ColumnEdit != null) return c.ColumnEdit is RepositoryItemCheckEdit;
            Type t = c.ColumnType;
            return t == typeof(bool) || t == typeof(bool?);
        }

        private void ApplyRowHeights()
        {
            bool preview = OptionsView.ShowPreview;
            int baseHeight = RowHeight > 4 ? RowHeight : mGrid.RowTemplate.Height;
            for (int i = 0; i < mGrid.RowCount; i++)
            {
                int handle = VisibleRows[i];
                int height = baseHeight;
                if (handle >= 0)
                {
                    if (preview && GetPreviewText(handle).Length > 0) height += PreviewHeight(handle);
                    if (CalcRowHeight != null)
                    {
                        RowHeightEventArgs e = new RowHeightEventArgs(handle, height);
                        CalcRowHeight(this, e);
                        height = e.RowHeight;
                    }
                }
                else if (GroupRowHeight > 4)
                {
                    height = GroupRowHeight;
                }
                height = Math.Max(height, 4);
                if (mGrid.Rows[i].Height != height) mGrid.Rows[i].Height = height;
            }
        }

        private int PreviewHeight(int handle)
        {
            Font font = Appearance.Preview.Options.UseFont ? Appearance.Preview.Font : mGrid.Font;
            if (PreviewLineCount > 0 && !OptionsView.AutoCalcPreviewLineCount) return PreviewLineCount * (font.Height + 1) + 4;
            int width = Math.Max(50, mGrid.Columns.GetColumnsWidth(DataGridViewElementStates.Visible) - 20);
            Size s = TextRenderer.MeasureText(GetPreviewText(handle), font, new Size(width, int.MaxValue), TextFormatFlags.WordBreak);
            return Math.Min(s.Height, (font.Height + 1) * 6) + 4;
        }

        /// <summary>The preview text of a row (PreviewFieldName, then CalcPreviewText).</summary>
        public string GetPreviewText(int rowHandle)
        {
            string text = PreviewFieldName.Length > 0 ? Convert.ToString(GetRowCellValue(rowHandle, PreviewFieldName)) : string.Empty;
            if (CalcPreviewText != null)
            {
                CalcPreviewTextEventArgs e = new CalcPreviewTextEventArgs(GetDataSourceRowIndex(rowHandle), rowHandle, GetRow(rowHandle), text);
                CalcPreviewText(this, e);
                text = e.PreviewText;
            }
            return text ?? string.Empty;
        }

        public override void RefreshRow(int rowHandle)
        {
            int i = GetVisibleIndex(rowHandle);
            if (i >= 0 && i < mGrid.RowCount) mGrid.InvalidateRow(i);
            // The focused row's details are read again: a replaced row has child lists of its own.
            if (rowHandle == FocusedRowHandle) UpdateDetails();
        }

        public override void Invalidate() { mGrid.Invalidate(); }

        public override void LayoutChanged()
        {
            mColumnsDirty = true;
            OnDataRebuilt();
            base.LayoutChanged();
        }


        protected override void OnFocusAndSelectionChanged()
        {
            if (mSyncing) return;
            mSyncing = true;
            try
            {
                ShowFocusAndSelection();
            }
            finally
            {
                mSyncing = false;
            }
            UpdateDetails();
        }

        private void ShowFocusAndSelection()
        {
            if (mGrid.ColumnCount == 0 || mGrid.RowCount == 0) return;
            int row = GetVisibleIndex(FocusedRowHandle);
            if (row >= 0)
            {
                int col = 0;
                if (FocusedColumn != null)
                {
                    foreach (DataGridViewColumn gc in mGrid.Columns) if (gc.Tag == FocusedColumn) col = gc.Index;
                }
                if (mGrid.CurrentCell == null || mGrid.CurrentCell.RowIndex != row || mGrid.CurrentCell.ColumnIndex != col)
                {
                    try { mGrid.CurrentCell = mGrid.Rows[row].Cells[col]; }
                    catch (InvalidOperationException) { }
                }
            }
            mGrid.ClearSelection();
            foreach (int h in GetSelectedRows())
            {
                int i = GetVisibleIndex(h);
                if (i >= 0 && i < mGrid.RowCount) mGrid.Rows[i].Selected = true;
            }
        }

        #endregion

        #region Grid to view (user actions)

        private int HandleOfRow(int rowIndex)
        {
            return rowIndex >= 0 && rowIndex < VisibleRows.Count ? VisibleRows[rowIndex] : GridControl.InvalidRowHandle;
        }

        private GridColumn ColumnOf(int columnIndex)
        {
            return columnIndex >= 0 && columnIndex < mGrid.ColumnCount ? mGrid.Columns[columnIndex].Tag as GridColumn : null;
        }

        internal void OnGridCurrentCellChanged()
        {
            if (mSyncing || mGrid.CurrentCell == null) return;
            int handle = HandleOfRow(mGrid.CurrentCell.RowIndex);
            GridColumn column = ColumnOf(mGrid.CurrentCell.ColumnIndex);
            mSyncing = true;
            try
            {
                if (column != FocusedColumn) FocusedColumn = column;
                MultiSelectKeepsSelection = OptionsSelection.MultiSelect;
                SetFocusedRowHandle(handle, false);
            }
            finally
            {
                MultiSelectKeepsSelection = false;
                mSyncing = false;
            }
            UpdateDetails();
        }

        internal void OnGridSelectionChanged()
        {
            if (mSyncing || !OptionsSelection.MultiSelect) return;
            List<int> handles = new List<int>();
            foreach (DataGridViewRow r in mGrid.SelectedRows) handles.Add(HandleOfRow(r.Index));
            if (handles.Count == 0 && mGrid.SelectedCells.Count > 0)
            {
                foreach (DataGridViewCell c in mGrid.SelectedCells) if (!handles.Contains(HandleOfRow(c.RowIndex))) handles.Add(HandleOfRow(c.RowIndex));
            }
            SetSelection(handles);
        }

        internal void OnGridCellValueNeeded(DataGridViewCellValueEventArgs e)
        {
            int handle = HandleOfRow(e.RowIndex);
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (column == null) return;
            if (handle == GridControl.NewItemRowHandle)
            {
                e.Value = mGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)false : (e.ColumnIndex == FirstColumnIndex() ? NewItemText : string.Empty);
                return;
            }
            if (handle < 0)
            {
                e.Value = mGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? (object)false : string.Empty;
                return;
            }
            if (mGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
            {
                object v = GetRowCellValue(handle, column);
                RepositoryItemCheckEdit check = column.ColumnEdit as RepositoryItemCheckEdit;
                e.Value = check != null ? check.GetCheckState(v) == CheckState.Checked : v is bool && (bool)v;
                return;
            }
            e.Value = GetRowCellDisplayText(handle, column);
        }

        internal void OnGridCellFormatting(DataGridViewCellFormattingEventArgs e)
        {
            int handle = HandleOfRow(e.RowIndex);
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (handle == GridControl.NewItemRowHandle)
            {
                e.CellStyle.ForeColor = SystemColors.GrayText;
                return;
            }
            if (handle < 0)
            {
                e.CellStyle.BackColor = Appearance.GroupRow.Options.UseBackColor ? Appearance.GroupRow.BackColor : SystemColors.ControlLight;
                e.CellStyle.Font = BoldOf(mGrid.Font);
                return;
            }
            AppearanceObject appearance = new AppearanceObject();
            appearance.Assign(Appearance.Row);
            if (column != null && (column.AppearanceCell.Options.UseBackColor || column.AppearanceCell.Options.UseForeColor || column.AppearanceCell.Options.UseFont))
            {
                Merge(appearance, column.AppearanceCell);
            }
            foreach (StyleFormatCondition condition in FormatConditions)
            {
                if (condition.Column == null || !condition.ApplyToRow && condition.Column != column) continue;
                if (condition.CheckValue(GetRowCellValue(handle, condition.Column))) Merge(appearance, condition.Appearance);
            }
            GridRowCellState state = (IsRowSelected(handle) ? GridRowCellState.Selected : GridRowCellState.Default) | (handle == FocusedRowHandle ? GridRowCellState.Focused : GridRowCellState.Default);
            RowStyle?.Invoke(this, new RowStyleEventArgs(handle, appearance, state));
            if (RowCellStyle != null && column != null)
            {
                RowCellStyle(this, new RowCellStyleEventArgs(handle, column, GetRowCellValue(handle, column), appearance, state));
            }
            if (appearance.Options.UseBackColor && !appearance.BackColor.IsEmpty) e.CellStyle.BackColor = appearance.BackColor;
            if (appearance.Options.UseForeColor && !appearance.ForeColor.IsEmpty) e.CellStyle.ForeColor = appearance.ForeColor;
            if (appearance.Options.UseFont) e.CellStyle.Font = appearance.Font;
            if (OptionsView.ShowPreview) e.CellStyle.Alignment = DataGridViewContentAlignment.TopLeft;
            if (!OptionsSelection.EnableAppearanceFocusedCell || FocusRectStyle == DrawFocusRectStyle.RowFocus)
            {
                e.CellStyle.SelectionBackColor = SystemColors.Highlight;
            }
        }

        private Font mBoldFont;
        private Font mBoldBase;

        /// <summary>The bold variant of a font (kept until the base font changes).</summary>
        private Font BoldOf(Font font)
        {
            if (mBoldFont == null || mBoldBase != font)
            {
                if (mBoldFont != null) mBoldFont.Dispose();
                mBoldBase = font;
                mBoldFont = new Font(font, FontStyle.Bold);
            }
            return mBoldFont;
        }

        private static void Merge(AppearanceObject target, AppearanceObject source)
        {
            if (source.Options.UseBackColor) target.BackColor = source.BackColor;
            if (source.Options.UseForeColor) target.ForeColor = source.ForeColor;
            if (source.Options.UseFont) target.Font = source.Font;
        }

        internal void OnGridCellPainting(DataGridViewCellPaintingEventArgs e)
        {
            GraphicsCache cache = new GraphicsCache(e.Graphics);
            if (e.RowIndex < 0)
            {
                if (e.ColumnIndex >= 0 && CustomDrawColumnHeader != null) PaintHeader(e, cache);
                return;
            }
            int handle = HandleOfRow(e.RowIndex);
            if (e.ColumnIndex < 0)
            {
                if (CustomDrawRowIndicator != null && handle != GridControl.InvalidRowHandle)
                {
                    IndicatorObjectInfoArgs info = new IndicatorObjectInfoArgs(cache, e.CellBounds);
                    RowIndicatorCustomDrawEventArgs args = new RowIndicatorCustomDrawEventArgs(cache, handle, info, new IndicatorObjectPainter());
                    CustomDrawRowIndicator(this, args);
                    e.Handled = args.Handled;
                }
                return;
            }
            Rectangle rowBounds = mGrid.GetRowDisplayRectangle(e.RowIndex, false);
            int rowStart = mGrid.RowHeadersVisible ? mGrid.RowHeadersWidth : 0;
            if (handle == GridControl.NewItemRowHandle)
            {
                // The prompt runs across the row, each cell showing its part, as the group rows' text does.
                e.PaintBackground(e.ClipBounds, false);
                e.Graphics.SetClip(e.CellBounds);
                TextRenderer.DrawText(e.Graphics, NewItemText, mGrid.Font, new Rectangle(rowStart + 2, rowBounds.Y, Math.Max(rowBounds.Width - rowStart - 4, 10), rowBounds.Height), SystemColors.GrayText, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
                e.Graphics.ResetClip();
                e.Handled = true;
                return;
            }
            if (handle < 0)
            {
                PaintGroupRowCell(e, cache, handle, rowBounds, rowStart);
                return;
            }
            GridColumn column = ColumnOf(e.ColumnIndex);
            string preview = OptionsView.ShowPreview ? GetPreviewText(handle) : string.Empty;
            bool custom = CustomDrawCell != null && column != null;
            if (custom)
            {
                string text = mGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn ? string.Empty : Convert.ToString(e.FormattedValue);
                AppearanceObject appearance = new AppearanceObject();
                appearance.BackColor = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionBackColor : e.CellStyle.BackColor;
                appearance.ForeColor = (e.State & DataGridViewElementStates.Selected) != 0 ? e.CellStyle.SelectionForeColor : e.CellStyle.ForeColor;
                appearance.Font = e.CellStyle.Font;
                Rectangle cellArea = new Rectangle(e.CellBounds.X, e.CellBounds.Y, e.CellBounds.Width - 1, e.CellBounds.Height - 1);
                RowCellCustomDrawEventArgs args = new RowCellCustomDrawEventArgs(cache, cellArea, appearance, handle, column, GetRowCellValue(handle, column), text);
                e.PaintBackground(e.ClipBounds, (e.State & DataGridViewElementStates.Selected) != 0);
                CustomDrawCell(this, args);
                if (!args.Handled)
                {
                    if (appearance.Options.UseBackColor) e.Graphics.FillRectangle(cache.GetSolidBrush(appearance.BackColor), cellArea);
                    if (mGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn) e.PaintContent(e.ClipBounds);
                    else TextRenderer.DrawText(e.Graphics, args.DisplayText, appearance.Font, new Rectangle(cellArea.X + 2, cellArea.Y, cellArea.Width - 4, preview.Length > 0 ? mGrid.RowTemplate.Height : cellArea.Height), appearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
                e.Handled = true;
            }
            if (preview.Length > 0)
            {
                if (!custom)
                {
                    e.Paint(e.ClipBounds, DataGridViewPaintParts.All);
                    e.Handled = true;
                }
                PaintPreview(e, cache, handle, rowBounds, rowStart, preview);
            }
        }

        private void PaintHeader(DataGridViewCellPaintingEventArgs e, GraphicsCache cache)
        {
            GridColumn column = ColumnOf(e.ColumnIndex);
            GridColumnInfoArgs info = new GridColumnInfoArgs(cache, e.CellBounds, column, mGrid.Columns[e.ColumnIndex].HeaderText);
            info.Appearance.Font = e.CellStyle.Font ?? mGrid.Font;
            info.Appearance.ForeColor = e.CellStyle.ForeColor.IsEmpty ? SystemColors.ControlText : e.CellStyle.ForeColor;
            if (column != null && column.SortOrder != ColumnSortOrder.None)
            {
                ObjectInfoArgs glyph = new ObjectInfoArgs(cache, new Rectangle(e.CellBounds.Right - 14, e.CellBounds.Y, 10, e.CellBounds.Height), ObjectState.Normal);
                info.InnerElements.Add(new DrawElementInfo(new SortGlyphPainter { SortOrder = column.SortOrder }, glyph));
            }
            ColumnHeaderCustomDrawEventArgs args = new ColumnHeaderCustomDrawEventArgs(cache, column, new GridHeaderPainter(), info);
            CustomDrawColumnHeader(this, args);
            e.Handled = args.Handled;
        }

        private void PaintGroupRowCell(DataGridViewCellPaintingEventArgs e, GraphicsCache cache, int handle, Rectangle rowBounds, int rowStart)
        {
            Rectangle groupBounds = new Rectangle(rowStart, rowBounds.Y, Math.Max(rowBounds.Width - rowStart, 10), rowBounds.Height);
            e.Graphics.SetClip(e.CellBounds);
            try
            {
                AppearanceObject appearance = new AppearanceObject();
                appearance.BackColor = Appearance.GroupRow.Options.UseBackColor ? Appearance.GroupRow.BackColor : SystemColors.ControlLight;
                appearance.ForeColor = Appearance.GroupRow.Options.UseForeColor ? Appearance.GroupRow.ForeColor : SystemColors.ControlText;
                appearance.Font = BoldOf(mGrid.Font);
                bool handled = false;
                string text = GetGroupRowText(handle);
                if (CustomDrawGroupRow != null)
                {
                    GridGroupRowInfo info = new GridGroupRowInfo(handle, GetGroup(handle).Column, text, GetGroupRowValueText(handle));
                    info.Bounds = groupBounds;
                    info.EditValue = GetGroupRowValue(handle);
                    RowObjectCustomDrawEventArgs args = new RowObjectCustomDrawEventArgs(cache, handle, groupBounds, appearance, info, null);
                    CustomDrawGroupRow(this, args);
                    handled = args.Handled;
                    text = info.GroupText;
                }
                if (!handled)
                {
                    bool selected = IsRowSelected(handle) || handle == FocusedRowHandle;
                    e.Graphics.FillRectangle(cache.GetSolidBrush(selected ? SystemColors.Highlight : appearance.BackColor), e.CellBounds);
                    e.Graphics.DrawLine(SystemPens.ControlDark, e.CellBounds.Left, e.CellBounds.Bottom - 1, e.CellBounds.Right, e.CellBounds.Bottom - 1);
                    int indent = GetRowLevel(handle) * 12;
                    string glyph = GetRowExpanded(handle) ? "\u25BE " : "\u25B8 ";
                    TextRenderer.DrawText(e.Graphics, glyph + text, appearance.Font, new Rectangle(groupBounds.X + 4 + indent, groupBounds.Y, groupBounds.Width - 8 - indent, groupBounds.Height), selected ? SystemColors.HighlightText : appearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
                }
            }
            finally
            {
                e.Graphics.ResetClip();
            }
            e.Handled = true;
        }

        private void PaintPreview(DataGridViewCellPaintingEventArgs e, GraphicsCache cache, int handle, Rectangle rowBounds, int rowStart, string preview)
        {
            int top = rowBounds.Y + (RowHeight > 4 ? RowHeight : mGrid.RowTemplate.Height);
            Rectangle previewBounds = new Rectangle(rowStart, top, Math.Max(rowBounds.Width - rowStart, 10), rowBounds.Bottom - top - 1);
            if (previewBounds.Height <= 0) return;
            e.Graphics.SetClip(Rectangle.Intersect(e.CellBounds, previewBounds));
            try
            {
                AppearanceObject appearance = new AppearanceObject();
                appearance.ForeColor = Appearance.Preview.Options.UseForeColor ? Appearance.Preview.ForeColor : Color.DimGray;
                appearance.Font = Appearance.Preview.Options.UseFont ? Appearance.Preview.Font : mGrid.Font;
                bool handled = false;
                if (CustomDrawRowPreview != null)
                {
                    RowObjectCustomDrawEventArgs args = new RowObjectCustomDrawEventArgs(cache, handle, previewBounds, appearance, preview, null);
                    CustomDrawRowPreview(this, args);
                    handled = args.Handled;
                }
                if (!handled)
                {
                    int indent = PreviewIndent > 0 ? PreviewIndent : 12;
                    bool selected = (e.State & DataGridViewElementStates.Selected) != 0;
                    TextRenderer.DrawText(e.Graphics, preview, appearance.Font, new Rectangle(previewBounds.X + indent, previewBounds.Y, previewBounds.Width - indent - 4, previewBounds.Height), selected ? SystemColors.HighlightText : appearance.ForeColor, TextFormatFlags.WordBreak | TextFormatFlags.NoPrefix | TextFormatFlags.EndEllipsis);
                }
            }
            finally
            {
                e.Graphics.ResetClip();
            }
        }

        private string GetGroupRowText(int handle)
        {
            return GetGroupRowDisplayText(handle) + (GroupSummary.Count > 0 ? string.Empty : " (" + GetGroup(handle).DataRows.Count + ")");
        }

        /// <summary>The text of a group row with its group summaries ("Column: value Count=3").</summary>
        public override string GetGroupRowDisplayText(int rowHandle)
        {
            string summary = GetGroupSummaryText(rowHandle);
            return base.GetGroupRowDisplayText(rowHandle) + (summary.Length > 0 ? " " + summary : string.Empty);
        }

        /// <summary>The text of the group summaries of a group row ("Count=3"), which the module puts in its own brackets.</summary>
        public string GetGroupSummaryText(int rowHandle)
        {
            GroupRowInfo g = GetGroup(rowHandle);
            if (g == null || GroupSummary.Count == 0) return string.Empty;
            List<string> parts = new List<string>();
            foreach (GridGroupSummaryItem item in GroupSummary)
            {
                object value = CalcSummary(g, item);
                string format = item.DisplayFormat.Length > 0 ? item.DisplayFormat : item.SummaryType + "={0}";
                try { parts.Add(string.Format(format, value)); }
                catch (FormatException) { parts.Add(Convert.ToString(value)); }
            }
            return string.Join(", ", parts.ToArray());
        }

        /// <summary>
        /// Custom, and any type not handled below, gives the group's row count in this stub.
        /// DevExpress computes Custom group summaries through its CustomSummaryCalculate event
        /// instead.
        /// </summary>
        private object CalcSummary(GroupRowInfo g, GridGroupSummaryItem item)
        {
            if (item.SummaryType == SummaryItemType.Count || item.FieldName.Length == 0) return g.DataRows.Count;
            decimal sum = 0; decimal? min = null, max = null; int n = 0;
            foreach (int h in g.DataRows)
            {
                object v = GetRowCellValue(h, item.FieldName);
                if (v == null || v is DBNull) continue;
                try
                {
                    decimal d = Convert.ToDecimal(v);
                    sum += d; n++;
                    min = min == null || d < min ? d : min;
                    max = max == null || d > max ? d : max;
                }
                catch (Exception) { n++; }
            }
            switch (item.SummaryType)
            {
                case SummaryItemType.Sum: return sum;
                case SummaryItemType.Min: return min;
                case SummaryItemType.Max: return max;
                case SummaryItemType.Average: return n == 0 ? 0 : sum / n;
                default: return g.DataRows.Count;
            }
        }

        internal void OnGridPaint(PaintEventArgs e)
        {
            if (mGrid.RowCount > 0 || CustomDrawEmptyForeground == null) return;
            int top = mGrid.ColumnHeadersVisible ? mGrid.ColumnHeadersHeight : 0;
            Rectangle bounds = new Rectangle(0, top, mGrid.ClientSize.Width, Math.Max(0, mGrid.ClientSize.Height - top));
            CustomDrawEmptyForeground(this, new CustomDrawEventArgs(new GraphicsCache(e.Graphics), bounds, Appearance.Empty));
        }

        internal void OnGridColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (e.Button != MouseButtons.Left || column == null || !OptionsCustomization.AllowSort || !column.OptionsColumn.AllowSort) return;
            // The click toggles this column between ascending and descending and drops every other
            // non-group sort. Shift and Ctrl are ignored here, unlike DevExpress, where
            // Shift+click adds the column to a multi-column sort and Ctrl+click clears its
            // sorting.
            ColumnSortOrder order = column.SortOrder == ColumnSortOrder.Ascending ? ColumnSortOrder.Descending : ColumnSortOrder.Ascending;
            List<GridColumnSortInfo> infos = new List<GridColumnSortInfo>();
            int groups = SortInfo.GroupCount;
            for (int i = 0; i < groups; i++) infos.Add(SortInfo[i].Column == column ? new GridColumnSortInfo(column, order) : SortInfo[i]);
            if (column.GroupIndex < 0) infos.Add(new GridColumnSortInfo(column, order));
            SortInfo.ClearAndAddRange(infos.ToArray(), groups);
        }

        internal void OnGridColumnWidthChanged(DataGridViewColumnEventArgs e)
        {
            if (mSyncing) return;
            GridColumn column = e.Column.Tag as GridColumn;
            if (column == null) return;
            mSyncing = true;
            try { column.Width = e.Column.Width; }
            finally { mSyncing = false; }
        }

        internal void OnGridColumnDisplayIndexChanged()
        {
            if (mSyncing) return;
            mSyncing = true;
            try
            {
                List<DataGridViewColumn> ordered = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn gc in mGrid.Columns) ordered.Add(gc);
                ordered.Sort(delegate (DataGridViewColumn a, DataGridViewColumn b) { return a.DisplayIndex.CompareTo(b.DisplayIndex); });
                for (int i = 0; i < ordered.Count; i++) ((GridColumn)ordered[i].Tag).SetVisibleState(true, i);
            }
            finally { mSyncing = false; }
        }

        internal void OnGridCellMouseClick(DataGridViewCellMouseEventArgs e, bool wasCurrent)
        {
            if (e.RowIndex < 0) return;
            int handle = HandleOfRow(e.RowIndex);
            GridColumn column = ColumnOf(e.ColumnIndex);
            if (e.Button == MouseButtons.Left)
            {
                if (handle == GridControl.NewItemRowHandle)
                {
                    if (AddNewListRow() != GridControl.InvalidRowHandle && column != null && !IsCheckColumn(column))
                    {
                        FocusedColumn = column;
                        ShowEditor();
                    }
                    return;
                }
                if (handle < 0)
                {
                    if (e.ColumnIndex < 0 || e.X < 24 + GetRowLevel(handle) * 12 && e.ColumnIndex == FirstColumnIndex()) SetRowExpanded(handle, !GetRowExpanded(handle));
                    return;
                }
                if (column != null)
                {
                    if (mGrid.Columns[e.ColumnIndex] is DataGridViewCheckBoxColumn)
                    {
                        ToggleCheckCell(handle, column);
                    }
                    else if (wasCurrent || OptionsBehavior.EditorShowMode == EditorShowMode.MouseDown || OptionsBehavior.EditorShowMode == EditorShowMode.Click)
                    {
                        ShowEditor();
                    }
                }
            }
        }

        private int FirstColumnIndex()
        {
            int best = -1, bestDisplay = int.MaxValue;
            foreach (DataGridViewColumn gc in mGrid.Columns) if (gc.Visible && gc.DisplayIndex < bestDisplay) { best = gc.Index; bestDisplay = gc.DisplayIndex; }
            return best;
        }

        internal void OnGridCellDoubleClick(DataGridViewCellEventArgs e)
        {
            int handle = HandleOfRow(e.RowIndex);
            if (handle < 0 && handle != GridControl.InvalidRowHandle && OptionsBehavior.AllowExpandOnDblClick) SetRowExpanded(handle, !GetRowExpanded(handle));
        }

        private void ToggleCheckCell(int handle, GridColumn column)
        {
            if (!CanEdit(handle, column) || !RaiseShowingEditor()) return;
            object current = GetRowCellValue(handle, column);
            RepositoryItemCheckEdit check = column.ColumnEdit as RepositoryItemCheckEdit;
            object next;
            if (check != null)
            {
                next = check.GetValue(check.GetCheckState(current) == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
                check.RaiseCheckedChanged(this);
            }
            else
            {
                next = !(current is bool && (bool)current);
            }
            SetRowCellValue(handle, column, next);
        }

        /// <summary>True when the cell accepts editing (view, column and row allow it).</summary>
        private bool CanEdit(int handle, GridColumn column)
        {
            return handle >= 0 && column != null && OptionsBehavior.Editable && !OptionsBehavior.ReadOnly && column.OptionsColumn.AllowEdit && !column.OptionsColumn.ReadOnly
                && column.OptionsColumn.AllowFocus && !(column.ColumnEdit != null && column.ColumnEdit.ReadOnly);
        }

        /// <summary>Builds what lies under a point of the grid control.</summary>
        public GridHitInfo CalcHitInfo(Point point)
        {
            GridHitInfo info = new GridHitInfo();
            info.View = this;
            info.HitPoint = point;
            Point p = point;
            if (GridControl != null && mGrid.IsHandleCreated && GridControl.IsHandleCreated) p = mGrid.PointToClient(GridControl.PointToScreen(point));
            DataGridView.HitTestInfo hit = mGrid.HitTest(p.X, p.Y);
            switch (hit.Type)
            {
                case DataGridViewHitTestType.Cell:
                    info.RowHandle = HandleOfRow(hit.RowIndex);
                    info.Column = ColumnOf(hit.ColumnIndex);
                    // A group row gives Row even over its expand glyph, and a header never gives
                    // ColumnEdge or ColumnFilterButton. The group panel, footer and filter panel
                    // are not reported either. DevExpress tells these apart (RowGroupButton,
                    // ColumnEdge, GroupPanel, Footer, FilterPanel).
                    info.HitTest = info.RowHandle < 0 && info.RowHandle != GridControl.NewItemRowHandle ? GridHitTest.Row : GridHitTest.RowCell;
                    break;
                case DataGridViewHitTestType.RowHeader:
                    info.RowHandle = HandleOfRow(hit.RowIndex);
                    info.HitTest = GridHitTest.RowIndicator;
                    break;
                case DataGridViewHitTestType.ColumnHeader:
                    info.Column = ColumnOf(hit.ColumnIndex);
                    info.HitTest = GridHitTest.Column;
                    break;
                case DataGridViewHitTestType.TopLeftHeader:
                    info.HitTest = GridHitTest.ColumnPanel;
                    break;
                case DataGridViewHitTestType.HorizontalScrollBar:
                    info.HitTest = GridHitTest.HScrollBar;
                    break;
                case DataGridViewHitTestType.VerticalScrollBar:
                    info.HitTest = GridHitTest.VScrollBar;
                    break;
                default:
                    info.HitTest = p.X >= 0 && p.Y >= 0 && p.X < mGrid.Width && p.Y < mGrid.Height ? GridHitTest.EmptyRow : GridHitTest.None;
                    break;
            }
            return info;
        }

        public GridHitInfo CalcHitInfo(int x, int y) { return CalcHitInfo(new Point(x, y)); }

        internal void OnGridMouseUp(MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Right) return;
            Point gridPoint = GridControl != null ? GridControl.PointToClient(mGrid.PointToScreen(e.Location)) : e.Location;
            GridHitInfo hit = CalcHitInfo(gridPoint);
            if (hit.InRow && hit.RowHandle != FocusedRowHandle && !IsRowSelected(hit.RowHandle)) FocusedRowHandle = hit.RowHandle;
            GridMenuType type = hit.InColumnPanel ? GridMenuType.Column : hit.InRow ? GridMenuType.Row : GridMenuType.User;
            GridViewMenu menu = null;
            if (type == GridMenuType.Column && OptionsMenu.EnableColumnMenu) menu = new GridViewColumnMenu(this, hit.Column);
            PopupMenuShowingEventArgs args = new PopupMenuShowingEventArgs(type, menu, hit, gridPoint);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0) args.Menu.ShowPopup(mGrid, e.Location);
        }

        #endregion

        #region Editing

        public override void ShowEditor()
        {
            if (IsEditing) return;
            int handle = FocusedRowHandle;
            GridColumn column = FocusedColumn ?? (mGrid.CurrentCell == null ? null : ColumnOf(mGrid.CurrentCell.ColumnIndex));
            if (!CanEdit(handle, column) || IsCheckColumn(column) || !RaiseShowingEditor()) return;
            int row = GetVisibleIndex(handle);
            int col = -1;
            foreach (DataGridViewColumn gc in mGrid.Columns) if (gc.Tag == column) col = gc.Index;
            if (row < 0 || col < 0) return;
            RepositoryItem item = column.ColumnEdit ?? DefaultRepositoryItem(column);
            BaseEdit editor = item.CreateEditor();
            editor.InplaceType = true;
            editor.EditValue = GetRowCellValue(handle, column);
            editor.IsModified = false;
            Rectangle bounds = mGrid.GetCellDisplayRectangle(col, row, false);
            if (editor is MemoEdit) bounds.Height = Math.Max(bounds.Height, 80);
            editor.Bounds = bounds;
            mEditRowHandle = handle;
            mEditColumn = column;
            ActiveEditor = editor;
            mGrid.Controls.Add(editor);
            editor.Focus();
            if (OptionsBehavior.AutoSelectAllInEditor) editor.SelectAll();
            editor.KeyDown += OnEditorKeyDown;
            editor.Leave += OnEditorLeave;
            foreach (Control c in editor.Controls) c.Leave += OnEditorLeave;
        }

        private static RepositoryItem DefaultRepositoryItem(GridColumn column)
        {
            Type t = Nullable.GetUnderlyingType(column.ColumnType) ?? column.ColumnType;
            if (t == typeof(DateTime)) return new RepositoryItemDateEdit();
            if (t == typeof(int) || t == typeof(decimal) || t == typeof(double) || t == typeof(long) || t == typeof(float) || t == typeof(short))
            {
                RepositoryItemSpinEdit spin = new RepositoryItemSpinEdit();
                spin.IsFloatValue = t != typeof(int) && t != typeof(long) && t != typeof(short);
                return spin;
            }
            return new RepositoryItemTextEdit();
        }

        private void OnEditorKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape) { HideEditor(); mGrid.Focus(); e.Handled = true; }
            else if (e.KeyCode == Keys.Enter && !(sender is MemoEdit && !e.Control)) { CloseEditor(); mGrid.Focus(); e.Handled = true; }
        }

        private void OnEditorLeave(object sender, EventArgs e)
        {
            BaseEdit editor = ActiveEditor;
            if (editor == null) return;
            PopupBaseEdit popup = editor as PopupBaseEdit;
            if (popup != null && popup.IsPopupOpen) return;
            // The editor's own Leave means focus leaves it: Mono raises Leave before focus moves, so the value is
            // posted now and the editor removed once focus has moved on (removing it now would lose the focus).
            if (sender != editor && editor.ContainsFocus) return;
            if (PostEditor()) mGrid.BeginInvoke((MethodInvoker)delegate { if (ActiveEditor == editor) HideEditor(); });
        }

        public override bool PostEditor()
        {
            BaseEdit editor = ActiveEditor;
            if (editor == null || mEditColumn == null) return true;
            if (!editor.IsModified) return true;
            if (!editor.DoValidate()) return false;
            object value = editor.EditValue;
            editor.IsModified = false;
            SetRowCellValue(mEditRowHandle, mEditColumn, value);
            return true;
        }

        public override void HideEditor()
        {
            BaseEdit editor = ActiveEditor;
            if (editor == null) return;
            ActiveEditor = null;
            mEditColumn = null;
            mEditRowHandle = GridControl.InvalidRowHandle;
            editor.KeyDown -= OnEditorKeyDown;
            editor.Leave -= OnEditorLeave;
            mGrid.Controls.Remove(editor);
            editor.Dispose();
        }

        #endregion

        #region Master / detail

        /// <summary>How many relations (detail lists) a master row has.</summary>
        private int GetRelationCount(int rowHandle)
        {
            // Without a MasterRowGetRelationCount handler, the count comes only from the grid
            // control's level tree, and only while this view is the main view. DevExpress also
            // finds relations in the data source itself, such as list properties of the rows.
            if (!OptionsDetail.EnableMasterViewMode || rowHandle < 0) return 0;
            int count = GridControl != null && GridControl.MainView == this ? GridControl.LevelTree.Nodes.Count : 0;
            if (MasterRowGetRelationCount != null)
            {
                MasterRowGetRelationCountEventArgs e = new MasterRowGetRelationCountEventArgs(rowHandle, count);
                MasterRowGetRelationCount(this, e);
                count = e.RelationCount;
            }
            return count;
        }

        /// <summary>The name of a relation of a master row.</summary>
        private string GetRelationName(int rowHandle, int relationIndex)
        {
            string name = GridControl != null && GridControl.MainView == this && relationIndex < GridControl.LevelTree.Nodes.Count ? GridControl.LevelTree.Nodes[relationIndex].RelationName : string.Empty;
            if (MasterRowGetRelationName != null)
            {
                MasterRowGetRelationNameEventArgs e = new MasterRowGetRelationNameEventArgs(rowHandle, relationIndex, name);
                MasterRowGetRelationName(this, e);
                name = e.RelationName;
            }
            return name ?? string.Empty;
        }


        /// <summary>The child rows of a relation of a master row (MasterRowGetChildList, else the row's property of that name).</summary>
        private IList GetChildList(int rowHandle, int relationIndex)
        {
            IList list = null;
            if (MasterRowGetChildList != null)
            {
                MasterRowGetChildListEventArgs e = new MasterRowGetChildListEventArgs(rowHandle, relationIndex);
                MasterRowGetChildList(this, e);
                list = e.ChildList;
            }
            if (list == null)
            {
                list = GetRowCellValue(rowHandle, GetRelationName(rowHandle, relationIndex)) as IList;
            }
            return list;
        }

        /// <summary>True when the relation of the master row has no rows.</summary>
        private bool IsMasterRowEmptyEx(int rowHandle, int relationIndex)
        {
            bool empty;
            if (MasterRowEmpty != null)
            {
                MasterRowEmptyEventArgs e = new MasterRowEmptyEventArgs(rowHandle, relationIndex, false);
                MasterRowEmpty(this, e);
                empty = e.IsEmpty;
            }
            else
            {
                IList list = GetChildList(rowHandle, relationIndex);
                // A relation counts as empty here only when its child list is null, so a list with
                // no items is still shown. DevExpress treats a detail with no rows as empty unless
                // OptionsDetail.AllowExpandEmptyDetails is set.
                empty = list == null;
            }
            return empty;
        }


        /// <summary>The view showing a relation's rows (MasterRowGetLevelDefaultView, else the level's template, else a view of its own).</summary>
        private BaseView GetDetailTemplate(int rowHandle, int relationIndex, string relationName)
        {
            BaseView view = null;
            GridLevelNode node = GridControl == null ? null : GridControl.LevelTree.GetNodeByRelationName(relationName);
            if (node != null) view = node.LevelTemplate;
            if (MasterRowGetLevelDefaultView != null)
            {
                MasterRowGetLevelDefaultViewEventArgs e = new MasterRowGetLevelDefaultViewEventArgs(rowHandle, relationIndex, view);
                MasterRowGetLevelDefaultView(this, e);
                view = e.DefaultView;
            }
            if (view == null && !(GridControl != null && GridControl.ShowOnlyPredefinedDetails))
            {
                GridView own;
                if (!mDefaultDetailViews.TryGetValue(relationName, out own))
                {
                    own = new GridView();
                    own.OptionsView.ShowGroupPanel = false;
                    mDefaultDetailViews[relationName] = own;
                }
                view = own;
            }
            return view;
        }

        /// <summary>Shows (or hides) the details of the focused row below the view.</summary>
        private void UpdateDetails()
        {
            // Details are shown only for the focused row, in an area below the view, and are
            // rebuilt on every focus change, refresh or rebuild. DevExpress instead expands
            // details inline beneath each master row through its expand button.
            if (GridControl == null || GridControl.MainView != this || IsLockUpdate) return;
            int handle = FocusedRowHandle;
            int count = GetRelationCount(handle);
            List<KeyValuePair<string, object>> relations = new List<KeyValuePair<string, object>>();
            List<BaseView> views = new List<BaseView>();
            for (int i = 0; i < count; i++)
            {
                if (IsMasterRowEmptyEx(handle, i)) continue;
                // MasterRowExpanding is raised for every relation each time the details are
                // rebuilt, not only when a person expands a master row as in DevExpress. Setting
                // Allow to false hides just that relation.
                if (MasterRowExpanding != null)
                {
                    MasterRowCanExpandEventArgs can = new MasterRowCanExpandEventArgs(handle, i, true);
                    MasterRowExpanding(this, can);
                    if (!can.Allow) continue;
                }
                string name = GetRelationName(handle, i);
                BaseView view = GetDetailTemplate(handle, i, name);
                if (view == null) continue;
                relations.Add(new KeyValuePair<string, object>(name, GetChildList(handle, i) ?? new object[0]));
                views.Add(view);
            }
            GridControl.ShowDetails(this, handle, relations, views);
        }


        #endregion

        #region Columns customisation

        protected internal override void BestFitColumn(GridColumn column)
        {
            int width = TextRenderer.MeasureText(column.GetTextCaption(), mGrid.Font).Width + 20;
            // Only the first 500 data rows are measured here, plus the caption. By default,
            // DevExpress measures all rows (OptionsView.BestFitMaxRowCount of -1).
            for (int i = 0; i < Math.Min(DataRowCount, 500); i++)
            {
                width = Math.Max(width, TextRenderer.MeasureText(GetRowCellDisplayText(i, column), mGrid.Font).Width + 10);
            }
            column.Width = width;
        }

        /// <summary>Shows a window listing the hidden columns; double-clicking one shows it again.</summary>
        public void ColumnsCustomization()
        {
            Form form = new Form();
            form.Text = "Customization";
            form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            form.Size = new Size(200, 260);
            form.StartPosition = FormStartPosition.CenterParent;
            ListBox list = new ListBox();
            list.Dock = DockStyle.Fill;
            foreach (GridColumn c in Columns) if (!c.Visible && c.OptionsColumn.ShowInCustomizationForm) list.Items.Add(c);
            // A hidden column is shown again by double-clicking it in this list. In DevExpress's
            // customization form, columns are dragged from the form onto the column header panel.
            list.DoubleClick += delegate
            {
                GridColumn c = list.SelectedItem as GridColumn;
                if (c == null) return;
                c.Visible = true;
                list.Items.Remove(c);
            };
            form.Controls.Add(list);
            form.Show(GridControl == null ? null : GridControl.FindForm());
        }


        #endregion

        /// <summary>The DataGridView a grid view paints in; it forwards the person's actions to the view.</summary>
        private sealed class ViewGrid : DataGridView
        {
            private readonly GridView mView;
            private DataGridViewCell mCurrentBeforeClick;

            public ViewGrid(GridView view)
            {
                mView = view;
                Tag = view;
                VirtualMode = true;
                ReadOnly = true;
                AllowUserToAddRows = false;
                AllowUserToDeleteRows = false;
                AllowUserToResizeRows = false;
                SelectionMode = DataGridViewSelectionMode.FullRowSelect;
                BackgroundColor = SystemColors.Window;
                BorderStyle = BorderStyle.None;
                RowHeadersWidth = 24;
                RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
                StandardTab = true;
                DoubleBuffered = true;
            }

            protected override void OnCellValueNeeded(DataGridViewCellValueEventArgs e) { base.OnCellValueNeeded(e); mView.OnGridCellValueNeeded(e); }
            protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e) { base.OnCellFormatting(e); mView.OnGridCellFormatting(e); }
            protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e) { base.OnCellPainting(e); if (!e.Handled) mView.OnGridCellPainting(e); }
            protected override void OnCurrentCellChanged(EventArgs e) { base.OnCurrentCellChanged(e); mView.OnGridCurrentCellChanged(); }
            protected override void OnSelectionChanged(EventArgs e) { base.OnSelectionChanged(e); mView.OnGridSelectionChanged(); }
            protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e) { base.OnColumnHeaderMouseClick(e); mView.OnGridColumnHeaderMouseClick(e); }
            protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e) { base.OnColumnWidthChanged(e); mView.OnGridColumnWidthChanged(e); }
            protected override void OnColumnDisplayIndexChanged(DataGridViewColumnEventArgs e) { base.OnColumnDisplayIndexChanged(e); mView.OnGridColumnDisplayIndexChanged(); }
            protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
            {
                base.OnCellDoubleClick(e);
                mView.OnGridCellDoubleClick(e);
                RaiseDoubleClickOnce();
            }

            protected override void OnCellClick(DataGridViewCellEventArgs e)
            {
                base.OnCellClick(e);
                RaiseClickOnce();
            }

            private bool mClickRaised;
            private bool mDoubleClickRaised;

            /// <summary>Raises the view's and grid's Click once per press (DataGridView may report it as a cell click, a control click or both).</summary>
            private void RaiseClickOnce()
            {
                if (mClickRaised) return;
                mClickRaised = true;
                mView.RaiseClick(EventArgs.Empty);
                if (mView.GridControl != null) mView.GridControl.RaiseClickEvent(false);
            }

            private void RaiseDoubleClickOnce()
            {
                if (mDoubleClickRaised) return;
                mDoubleClickRaised = true;
                mView.RaiseDoubleClick(EventArgs.Empty);
                if (mView.GridControl != null) mView.GridControl.RaiseClickEvent(true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);
                mView.OnGridPaint(e);
            }

            protected override void OnMouseDown(MouseEventArgs e)
            {
                mClickRaised = false;
                if (e.Clicks < 2) mDoubleClickRaised = false;
                mCurrentBeforeClick = CurrentCell;
                base.OnMouseDown(e);
                if (mView.GridControl != null) mView.GridControl.SetFocusedView(mView);
                MouseEventArgs ge = ToGrid(e);
                mView.RaiseMouseDown(ge);
                if (mView.GridControl != null) mView.GridControl.RaiseMouse(0, ge);
            }

            protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
            {
                base.OnCellMouseClick(e);
                bool wasCurrent = mCurrentBeforeClick != null && e.RowIndex >= 0 && e.ColumnIndex >= 0 && mCurrentBeforeClick.RowIndex == e.RowIndex && mCurrentBeforeClick.ColumnIndex == e.ColumnIndex;
                mView.OnGridCellMouseClick(e, wasCurrent);
            }

            protected override void OnMouseUp(MouseEventArgs e)
            {
                base.OnMouseUp(e);
                MouseEventArgs ge = ToGrid(e);
                mView.RaiseMouseUp(ge);
                if (mView.GridControl != null) mView.GridControl.RaiseMouse(1, ge);
                mView.OnGridMouseUp(e);
            }

            protected override void OnMouseMove(MouseEventArgs e)
            {
                base.OnMouseMove(e);
                MouseEventArgs ge = ToGrid(e);
                mView.RaiseMouseMove(ge);
                if (mView.GridControl != null) mView.GridControl.RaiseMouse(2, ge);
            }

            protected override void OnClick(EventArgs e)
            {
                base.OnClick(e);
                RaiseClickOnce();
            }

            protected override void OnDoubleClick(EventArgs e)
            {
                base.OnDoubleClick(e);
                RaiseDoubleClickOnce();
            }

            protected override void OnKeyDown(KeyEventArgs e)
            {
                mView.RaiseKeyDown(e);
                if (!e.Handled && mView.GridControl != null) mView.GridControl.RaiseKey(e, true);
                if (e.Handled) return;
                if (e.KeyCode == Keys.F2 || e.KeyCode == Keys.Enter && !mView.IsEditing)
                {
                    mView.ShowEditor();
                    if (mView.IsEditing) { e.Handled = true; return; }
                }
                if (e.KeyCode == Keys.A && e.Control) { mView.SelectAll(); e.Handled = true; return; }
                int handle = mView.FocusedRowHandle;
                if (handle < 0 && handle != GridControl.InvalidRowHandle && (e.KeyCode == Keys.Add || e.KeyCode == Keys.Right || e.KeyCode == Keys.Subtract || e.KeyCode == Keys.Left))
                {
                    mView.SetRowExpanded(handle, e.KeyCode == Keys.Add || e.KeyCode == Keys.Right);
                    e.Handled = true;
                    return;
                }
                base.OnKeyDown(e);
            }

            protected override void OnKeyUp(KeyEventArgs e)
            {
                mView.RaiseKeyUp(e);
                if (mView.GridControl != null) mView.GridControl.RaiseKey(e, false);
                base.OnKeyUp(e);
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                mView.RaiseKeyPress(e);
                base.OnKeyPress(e);
            }


            protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
            {
                e.ThrowException = false;
            }

            private MouseEventArgs ToGrid(MouseEventArgs e)
            {
                if (mView.GridControl == null || !IsHandleCreated || !mView.GridControl.IsHandleCreated) return e;
                Point p = mView.GridControl.PointToClient(PointToScreen(e.Location));
                return new MouseEventArgs(e.Button, e.Clicks, p.X, p.Y, e.Delta);
            }
        }
    }

    /// <summary>A read-only list of columns.</summary>
    public class GridColumnReadOnlyCollection : System.Collections.ObjectModel.ReadOnlyCollection<GridColumn>
    {
        public GridColumnReadOnlyCollection(IList<GridColumn> columns) : base(columns) { }
        public GridColumn this[string fieldName] { get { foreach (GridColumn c in this) if (c.FieldName == fieldName) return c; return null; } }
    }

}
