/*
 * A Windows Forms control that lists UIElement items in a grid grouped by category and sorted by
 * category, then field name, and lets the user drag rows out of it. Setting DataSource binds the
 * list and collapses every group. AddField and RemoveField change that same list and redraw the
 * grid. Pressing the left button and moving the mouse builds a drag payload from the selected
 * rows. The Sync methods either take items out of the list and mark them old, or filter out
 * archived rows and the element names given.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.Views {
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using OblaVo.Bacchus.BusinessObjects.Occurrences;
    using OblaVo.Bacchus.Common.Windows.Core;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;
    using System.Text;
    

    public class FieldListView : AppViewBase {
        UIElementList mDataSource;
        /// <summary>
        /// Drag payload, rebuilt by GetSelection on each left-button mouse move; each entry is one
        /// UIElementCollection.
        /// </summary>
        List<UIElementCollection> mDragObject;
        private DevExpress.XtraGrid.GridControl mFieldGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView mFieldGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mUIElementColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mCategoryColumn;
        private System.Windows.Forms.Panel mTitlePanel;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.Columns.GridColumn mDescriptionColumn;
        private DevExpress.Utils.ToolTipController mToolTipController;
        private DevExpress.XtraGrid.Columns.GridColumn mElementNameColumn;
        private System.ComponentModel.IContainer components;
        private DevExpress.XtraGrid.Columns.GridColumn mArchivedColumn;


        public FieldListView() {
            this.InitializeComponent();
        }

        public DevExpress.XtraGrid.GridControl GridControl {
            get { return mFieldGridControl; }
        }

        public UIElementList DataSource {
            get { return mDataSource; }
            // Binds first and then collapses, so a newly assigned list appears with all category
            // groups closed.
            set { 
                mDataSource = value;
                this.DataBindToGrid();
                mFieldGridView.CollapseAllGroups();
            }
        }

        private void DataBindToGrid() {
            mFieldGridControl.DataSource = mDataSource;
        }

        /// <summary>
        /// A null element is ignored; otherwise the element leaves the bound list, is marked
        /// undeleted, and the grid is redrawn.
        /// </summary>
        public void RemoveField(UIElement element) {
            if (element != null) {
                mDataSource.Remove(element);
                element.SetUnDeleted();
                mFieldGridControl.Refresh();
            }
        }

        /// <summary>
        /// A null element is ignored; the grid is refreshed so the added row is drawn at its sorted
        /// place.
        /// </summary>
        public void AddField(UIElement element) {
            if (element != null) {
                mDataSource.Add(element);
                mFieldGridControl.Refresh();
            }
        }

        private void mFieldGridControl_MouseMove(object sender, MouseEventArgs e) {
            // MouseMove keeps firing while the button is held, so the selection is recomputed
            // before every DoDragDrop call, which returns only when the drag ends.
            if (e.Button == MouseButtons.Left) {
                this.GetSelection();
                mFieldGridControl.DoDragDrop(mDragObject, DragDropEffects.Copy | DragDropEffects.Move);
            }
        }

        /// <summary>
        /// Group rows become their own collections with IsGroup set, and loose rows share one
        /// collection added last. For example, selecting a group of 3 rows plus 2 single rows gives
        /// two collections, of 3 and 2 items. An empty selection gives an empty list.
        /// </summary>
        private void GetSelection() {
            List<UIElementCollection> groups = new List<UIElementCollection>();
            UIElementCollection items = UIElementCollection.NewUIElementList();
            int[] selectedRows = this.mFieldGridView.GetSelectedRows();
            UIElementCollection arrayOfColumns;
            int i, childItems, handle;
            UIElement col;
            foreach (int index in selectedRows) {
                if (this.mFieldGridView.IsGroupRow(index)) {
                    arrayOfColumns = UIElementCollection.NewUIElementList();
                     arrayOfColumns.IsGroup = true;
                    // Counts only the direct children of the group row, which are data rows
                    // because the view has one grouping level.
                    childItems = this.mFieldGridView.GetChildRowCount(index);

                    for (i = 0; i < childItems; i++) {
                        handle = this.mFieldGridView.GetChildRowHandle(index, i);
                        col = (UIElement)(this.mFieldGridView.GetRow(handle) as UIElement);
                        if (col != null) {
                            // The view groups by CategoryName, so the children normally share one
                            // category and GroupName takes it from the first child.
                            if (arrayOfColumns.GroupName != col.CategoryName) {
                                arrayOfColumns.GroupName = col.CategoryName;
                            }
                            arrayOfColumns.Add(col);
                        }
                    }

                    groups.Add(arrayOfColumns);
                }
                else {
                    UIElement item = mFieldGridView.GetRow(index) as UIElement;
                    if (item != null) {
                        items.Add(item);
                    }
                }
            }

            if (items.Count > 0) {
                groups.Add(items);
            }
            mDragObject = groups;
        }

        private void mFieldGridControl_Click(object sender, EventArgs e) {
            GridView view = sender as GridView;
            if (view != null) {
                GridHitInfo info = view.CalcHitInfo(new Point(Control.MousePosition.X, Control.MousePosition.Y));
                if (info.InRow) {
                    view.FocusedRowHandle = info.RowHandle;
                }
            }
        }

        private void mFieldGridControl_Resize(object sender, EventArgs e) {
            // Below 250 pixels of width the label column is hidden, leaving the name column the
            // room.
            if (mFieldGridControl.Width >= 250) {
                mDescriptionColumn.Visible = true;
            }
            else {
                mDescriptionColumn.Visible = false;
            }
        }

        private void mToolTipController_GetActiveObjectInfo(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e) {
            // Acts only when no other tooltip is set and the pointer is over this grid. Hovering
            // over any cell of a row shows that element's DefaultLabel.
            if ((e.Info == null) && (e.SelectedControl == mFieldGridControl)) {
                GridView view = this.mFieldGridControl.FocusedView as GridView;
                GridHitInfo info = view.CalcHitInfo(e.ControlMousePosition);
                if (info.InRowCell) {
                    UIElement element = view.GetRow(info.RowHandle) as UIElement;
                    if (element != null) {
                        string defaultLabel = element.DefaultLabel;
                        // The row handle and column identify the tooltip object, so the tip
                        // refreshes when the pointer moves to another cell.
                        e.Info = new ToolTipControlInfo(new CellToolTipInfo(info.RowHandle, info.Column, "cell"), defaultLabel);
                    }
                }
            }
        }

        private void mFieldGridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e) {
            // Draws gray hint text in the empty auto-filter cells of the name and label columns.
            if (e.RowHandle == DevExpress.XtraGrid.GridControl.AutoFilterRowHandle) {
                if (e.Column == mUIElementColumn) {
                    e.Appearance.ForeColor = Color.Gray;
                    if (e.DisplayText == string.Empty) {
                        e.DisplayText = "Filter On Name";
                    }
                }
                if (e.Column == mDescriptionColumn) {
                    e.Appearance.ForeColor = Color.Gray;
                    if (e.DisplayText == string.Empty) {
                        e.DisplayText = "Filter On Label";
                    }
                }
            }
        }

        #region "Sync FieldList"
        internal void SyncFieldList(UIElementList collection) {
            // Batching the removals in one data update makes the grid regroup only once. SetOld
            // follows RemoveField, so it runs after SetUnDeleted on each item.
            mFieldGridView.BeginDataUpdate();
            foreach (UIElement item in collection) {
                this.RemoveField(item);
                item.SetOld();
            }
            mFieldGridView.EndDataUpdate();
            this.mFieldGridView.CollapseAllGroups();
        }

        internal void SyncFieldCollection(UIElementCollection collection) {
            mFieldGridView.BeginDataUpdate();
            foreach (UIElement item in collection) {
                this.RemoveField(item);
                item.SetOld();
            }
            mFieldGridView.EndDataUpdate();
            this.mFieldGridView.CollapseAllGroups();
        }

        /// <summary>
        /// Handles one element; unlike the collection overloads it leaves the group expansion as it
        /// is.
        /// </summary>
        internal void SyncFieldList(UIElement element) {
            mFieldGridView.BeginDataUpdate();
            this.RemoveField(element);
            element.SetOld();
            mFieldGridView.EndDataUpdate();
        }

        internal void SyncFieldList(string fieldList) {
            // Moves the focus to the previous row handle, then replaces the whole filter. For
            // "A,O'B" the result is ([Archived] <> True) AND ([ElementName] <>'A') AND
            // ([ElementName] <>'O''B'). Doubling the quote keeps the name inside the string
            // literal. An empty list splits to one empty entry and keeps only the Archived clause.
            int handle = this.mFieldGridView.FocusedRowHandle;
            handle--;
            this.mFieldGridView.FocusedRowHandle = handle;
            string[] fields = fieldList.Split(new char[] { ',' });
            StringBuilder filterString = new StringBuilder();
            filterString.Append("([Archived] <> True)");
            if ((fields.Length > 0) && (fields[0] != string.Empty)) {
                for (int i = 0; i < fields.Length; i++) {
                    filterString.Append(" AND ([ElementName] <>'" + fields[i].Replace("'", "''") + "')");
                }
            }
            this.mFieldGridView.ActiveFilterString = filterString.ToString();
        }
        #endregion
        #region "Designer Generated Code"
        protected override void Dispose(bool disposing) {
            // components owns the tooltip controller, so disposing it frees that controller too.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a read-only, multi-select view with an auto-filter row and no headers. GroupCount
        /// 1 makes the first sort column, CategoryName, the group column. The ElementName and
        /// Archived columns back the filter built by SyncFieldList(string).
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.mFieldGridControl = new DevExpress.XtraGrid.GridControl();
            this.mFieldGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mUIElementColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mElementNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mArchivedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.mTitlePanel = new System.Windows.Forms.Panel();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            ((System.ComponentModel.ISupportInitialize)(this.mFieldGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFieldGridView)).BeginInit();
            this.mTitlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mFieldGridControl
            // 
            this.mFieldGridControl.AllowDrop = true;
            this.mFieldGridControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mFieldGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mFieldGridControl.EmbeddedNavigator.Name = "";
            this.mFieldGridControl.Location = new System.Drawing.Point(0, 25);
            this.mFieldGridControl.MainView = this.mFieldGridView;
            this.mFieldGridControl.Margin = new System.Windows.Forms.Padding(0);
            this.mFieldGridControl.Name = "mFieldGridControl";
            this.mFieldGridControl.Size = new System.Drawing.Size(278, 232);
            this.mFieldGridControl.TabIndex = 1;
            this.mFieldGridControl.ToolTipController = this.mToolTipController;
            this.mFieldGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mFieldGridView});
            this.mFieldGridControl.Resize += new System.EventHandler(this.mFieldGridControl_Resize);
            this.mFieldGridControl.Click += new System.EventHandler(this.mFieldGridControl_Click);
            this.mFieldGridControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mFieldGridControl_MouseMove);
            // 
            // mFieldGridView
            // 
            this.mFieldGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mUIElementColumn,
            this.mCategoryColumn,
            this.mDescriptionColumn,
            this.mElementNameColumn,
            this.mArchivedColumn});
            this.mFieldGridView.GridControl = this.mFieldGridControl;
            this.mFieldGridView.GroupCount = 1;
            this.mFieldGridView.GroupFormat = "{0} [#image]{1} {2}";
            this.mFieldGridView.Name = "mFieldGridView";
            this.mFieldGridView.OptionsBehavior.Editable = false;
            this.mFieldGridView.OptionsBehavior.ImmediateUpdateRowPosition = false;
            this.mFieldGridView.OptionsBehavior.KeepFocusedRowOnUpdate = false;
            this.mFieldGridView.OptionsBehavior.KeepGroupExpandedOnSorting = false;
            this.mFieldGridView.OptionsFilter.AllowColumnMRUFilterList = false;
            this.mFieldGridView.OptionsFilter.AllowFilterEditor = false;
            this.mFieldGridView.OptionsFilter.AllowMRUFilterList = false;
            this.mFieldGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.mFieldGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.mFieldGridView.OptionsSelection.MultiSelect = true;
            this.mFieldGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.mFieldGridView.OptionsView.ShowAutoFilterRow = true;
            this.mFieldGridView.OptionsView.ShowColumnHeaders = false;
            this.mFieldGridView.OptionsView.ShowDetailButtons = false;
            this.mFieldGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mFieldGridView.OptionsView.ShowGroupPanel = false;
            this.mFieldGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.mFieldGridView.OptionsView.ShowIndicator = false;
            this.mFieldGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mCategoryColumn, DevExpress.Data.ColumnSortOrder.Ascending),
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mUIElementColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mFieldGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.mFieldGridView_CustomDrawCell);
            // 
            // mUIElementColumn
            // 
            this.mUIElementColumn.Caption = "Field Name";
            this.mUIElementColumn.FieldName = "FieldName";
            this.mUIElementColumn.Name = "mUIElementColumn";
            this.mUIElementColumn.OptionsColumn.ShowCaption = false;
            this.mUIElementColumn.SortMode = DevExpress.XtraGrid.ColumnSortMode.DisplayText;
            this.mUIElementColumn.Visible = true;
            this.mUIElementColumn.VisibleIndex = 0;
            // 
            // mCategoryColumn
            // 
            this.mCategoryColumn.FieldName = "CategoryName";
            this.mCategoryColumn.Name = "mCategoryColumn";
            this.mCategoryColumn.OptionsFilter.AllowAutoFilter = false;
            // 
            // mDescriptionColumn
            // 
            this.mDescriptionColumn.Caption = "Default Label";
            this.mDescriptionColumn.FieldName = "DefaultLabel";
            this.mDescriptionColumn.Name = "mDescriptionColumn";
            // 
            // mElementNameColumn
            // 
            this.mElementNameColumn.Caption = "Element Name";
            this.mElementNameColumn.FieldName = "ElementName";
            this.mElementNameColumn.FilterMode = DevExpress.XtraGrid.ColumnFilterMode.DisplayText;
            this.mElementNameColumn.Name = "mElementNameColumn";
            // 
            // mArchivedColumn
            // 
            this.mArchivedColumn.Caption = "Archived";
            this.mArchivedColumn.FieldName = "Archived";
            this.mArchivedColumn.Name = "mArchivedColumn";
            // 
            // mToolTipController
            // 
            this.mToolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.mToolTipController_GetActiveObjectInfo);
            // 
            // mTitlePanel
            // 
            this.mTitlePanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.mTitlePanel.Controls.Add(this.labelControl1);
            this.mTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mTitlePanel.Location = new System.Drawing.Point(0, 0);
            this.mTitlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.mTitlePanel.Name = "mTitlePanel";
            this.mTitlePanel.Size = new System.Drawing.Size(278, 25);
            this.mToolTipController.SetSuperTip(this.mTitlePanel, null);
            this.mTitlePanel.TabIndex = 2;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(74, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Field Bank";
            // 
            // FieldListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mFieldGridControl);
            this.Controls.Add(this.mTitlePanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "FieldListView";
            this.Size = new System.Drawing.Size(278, 257);
            this.mToolTipController.SetSuperTip(this, null);
            ((System.ComponentModel.ISupportInitialize)(this.mFieldGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFieldGridView)).EndInit();
            this.mTitlePanel.ResumeLayout(false);
            this.mTitlePanel.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
