/*
 * A WinForms list control that shows incident templates in a DevExpress master-detail grid, where
 * data handed to AssignData flows through a BindingSource into the main view and each template row
 * can expand into a detail view of its assigned types. Selection changes in the main view are
 * copied into the base class's Selection, and those in the detail view into the separate
 * TypesSelection. The master-row events declare one relation, load its child list when a row is
 * expanded and mark rows with no assigned types as empty. SuspendBindings and ResumeBindings are
 * meant to bracket bulk changes to the bound list.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates {
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Windows.Forms;

    using DevExpress.Data;
    using DevExpress.XtraGrid;
    using DevExpress.XtraGrid.Columns;
    using DevExpress.XtraGrid.Views.Base;
    using DevExpress.XtraGrid.Views.Grid;
    using DevExpress.XtraGrid.Views.Grid.ViewInfo;

    using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
    using OblaVo.Bacchus.Common.UI;
    using OblaVo.Bacchus.Common.UI.DevX;
    using OblaVo.Bacchus.Common.Windows.ListDetails;

	public class OccurrenceIncidentTemplatesListView: BaseListView, ITemplatesListView {
        /// <summary>
        /// Must equal mTitleColumn's FieldName, since CustomDrawCell uses it to recognise the title
        /// cell.
        /// </summary>
        private const string TitleColumnFieldName = "Name";

        private System.ComponentModel.IContainer components;
        private GridControl mTemplatesGrid;
        private GridView mTemplatesView;
        private BindingSource mTemplatesBS;
        private GridColumn mTitleColumn;
        private GridColumn mDescriptionColumn;
        private ImageList mImages;
        private GridView mAssignedTypesView;
        private GridColumn mTypeColumn;

		public OccurrenceIncidentTemplatesListView() {
            this.InitializeComponent();
            SimpleXtraGridController.SetupGrid(this.mTemplatesGrid);
            // Lets rows of the main view expand into the detail level registered under
            // "AssignedTypes" in InitializeComponent.
            this.mTemplatesView.OptionsDetail.EnableMasterViewMode = true;
		}

        public override GridView MainView {
            get { return (GridView)this.mTemplatesGrid.MainView; }
        }

        public override GridControl GetGridControl() {
            return this.mTemplatesGrid;
        }

        public override void AssignData(IList data) {
            this.mTemplatesBS.DataSource = data;
        }

        public override void SelectAll() {
            this.mTemplatesView.SelectAll();
        }

        public override void SuspendBindings() {
            // While this is false, changes to the bound list do not refresh the grid until
            // ResumeBindings runs.
            this.mTemplatesBS.RaiseListChangedEvents = false;
        }

        public override void ResumeBindings() {
            this.mTemplatesBS.RaiseListChangedEvents = true;
            // ResetBindings(false) signals that the items changed but not their schema, so the
            // grid rereads every row.
            this.mTemplatesBS.ResetBindings(false);
            // Selection is pushed again after the reload so that Selection matches the rows now
            // selected in the grid.
            XtraGridUtils.TransferViewToSelection(this.mTemplatesView, this.Selection, new SelectionChangedEventArgs());
        }

        private void mTemplatesView_DoubleClick(object sender, System.EventArgs e) {
            GridView view = sender as GridView;
            // The mouse position is hit-tested in grid coordinates, so double-clicks on headers,
            // empty space or other non-cell areas are not forwarded.
            GridHitInfo hitinfo = view.CalcHitInfo(view.GridControl.PointToClient(Control.MousePosition));
            if (hitinfo.InRowCell) {
                base.OnGridDoubleClicked(sender, e);
            }
        }

        private void mTemplatesView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            XtraGridUtils.TransferViewToSelection(sender, base.Selection, e);
        }

        private void mTemplatesView_CustomDrawCell(object sender, DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventArgs e) {
            if (e.Column.FieldName == TitleColumnFieldName) {
                GridView view = sender as GridView;
                OccurrenceIncidentTemplate template =
                    view.GetRow(e.RowHandle) as OccurrenceIncidentTemplate;
                // Only default templates get the icon, taken from index 0 of the image list.
                if ((template != null) && template.IsDefault) {
                    XtraGridUtils.DrawCellImage(view, e, this.mImages.Images[0]);
                }
            }
        }

        private void ViewShowGridMenu(object sender, PopupMenuShowingEventArgs e) {
            base.HandleShowGridMenu(sender, e);
        }

        private void mTemplatesGridView_MasterRowGetRelationName(object sender, MasterRowGetRelationNameEventArgs e) {
            // Must match the RelationName of the level node in InitializeComponent, or the detail
            // rows would not use mAssignedTypesView.
            e.RelationName = "AssignedTypes";
        }

        private void mTemplatesGridView_MasterRowGetRelationCount(object sender, MasterRowGetRelationCountEventArgs e) {
            // Each template row has exactly one detail relation.
            e.RelationCount = 1;
        }

        private void mTemplatesGridView_MasterRowGetChildList(object sender, MasterRowGetChildListEventArgs e) {
            GridView view = sender as GridView;
            OccurrenceIncidentTemplate template =
                (OccurrenceIncidentTemplate)view.GetRow(e.RowHandle);
            if (template != null) {
                // Assigned types are loaded only when a row's children are requested, and that
                // collection then becomes the detail view's data.
                template.LoadAssignedTypes();
                e.ChildList = template.AssignedTypes;
            }
        }

        private void mTemplatesGridView_MasterRowEmpty(object sender, MasterRowEmptyEventArgs e) {
            // Once the control is disposed, the row lookup is skipped and IsEmpty keeps whatever
            // value the grid set.
            if (!this.IsDisposed) {
                GridView view = sender as GridView;
                OccurrenceIncidentTemplate template =
                    (OccurrenceIncidentTemplate)view.GetRow(e.RowHandle);
                if (template != null) {
                    // A template whose count is 0 is reported as having no detail rows to expand.
                    e.IsEmpty = (template.AssignedTypesCount == 0);
                }
            }
        }

        #region Detail View

        /// <summary>
        /// Kept apart from the base Selection so that types chosen in the detail view never mix
        /// with the selected templates.
        /// </summary>
        private readonly BusinessObjectSelection mTypesSelection = new BusinessObjectSelection();

        public BusinessObjectSelection TypesSelection {
            get { return this.mTypesSelection; }
        }

        private void mAssignedTypesView_SelectionChanged(object sender, DevExpress.Data.SelectionChangedEventArgs e) {
            XtraGridUtils.TransferViewToSelection(sender, this.mTypesSelection, e);
        }
        #endregion Detail View

        #region Component Designer generated code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing) {
            // The container owns the BindingSource and the ImageList, so disposing it releases
            // both.
            if (disposing && this.components != null) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OccurrenceIncidentTemplatesListView));
            this.mAssignedTypesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mTemplatesGrid = new DevExpress.XtraGrid.GridControl();
            this.mTemplatesBS = new System.Windows.Forms.BindingSource(this.components);
            this.mTemplatesView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mImages = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mAssignedTypesView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTemplatesGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTemplatesBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTemplatesView)).BeginInit();
            this.SuspendLayout();
            // 
            // mAssignedTypesView
            // 
            this.mAssignedTypesView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mTypeColumn});
            this.mAssignedTypesView.GridControl = this.mTemplatesGrid;
            this.mAssignedTypesView.Name = "mAssignedTypesView";
            this.mAssignedTypesView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mAssignedTypesView_SelectionChanged);
            this.mAssignedTypesView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.ViewShowGridMenu);
            // 
            // mTypeColumn
            // 
            this.mTypeColumn.Caption = "Occurrence Type";
            this.mTypeColumn.FieldName = "Description";
            this.mTypeColumn.Name = "mTypeColumn";
            this.mTypeColumn.Visible = true;
            this.mTypeColumn.VisibleIndex = 0;
            // 
            // mTemplatesGrid
            // 
            this.mTemplatesGrid.DataSource = this.mTemplatesBS;
            this.mTemplatesGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mTemplatesGrid.EmbeddedNavigator.Name = "";
            gridLevelNode1.LevelTemplate = this.mAssignedTypesView;
            gridLevelNode1.RelationName = "AssignedTypes";
            this.mTemplatesGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1});
            this.mTemplatesGrid.Location = new System.Drawing.Point(0, 0);
            this.mTemplatesGrid.MainView = this.mTemplatesView;
            this.mTemplatesGrid.Name = "mTemplatesGrid";
            this.mTemplatesGrid.Size = new System.Drawing.Size(486, 305);
            this.mTemplatesGrid.TabIndex = 0;
            this.mTemplatesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mTemplatesView,
            this.mAssignedTypesView});
            // 
            // mTemplatesView
            // 
            this.mTemplatesView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mTitleColumn,
            this.mDescriptionColumn});
            this.mTemplatesView.GridControl = this.mTemplatesGrid;
            this.mTemplatesView.Name = "mTemplatesView";
            this.mTemplatesView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mTitleColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mTemplatesView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mTemplatesView_SelectionChanged);
            this.mTemplatesView.DoubleClick += new System.EventHandler(this.mTemplatesView_DoubleClick);
            this.mTemplatesView.MasterRowGetRelationName += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationNameEventHandler(this.mTemplatesGridView_MasterRowGetRelationName);
            this.mTemplatesView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.mTemplatesView_CustomDrawCell);
            this.mTemplatesView.MasterRowEmpty += new DevExpress.XtraGrid.Views.Grid.MasterRowEmptyEventHandler(this.mTemplatesGridView_MasterRowEmpty);
            this.mTemplatesView.MasterRowGetChildList += new DevExpress.XtraGrid.Views.Grid.MasterRowGetChildListEventHandler(this.mTemplatesGridView_MasterRowGetChildList);
            this.mTemplatesView.MasterRowGetRelationCount += new DevExpress.XtraGrid.Views.Grid.MasterRowGetRelationCountEventHandler(this.mTemplatesGridView_MasterRowGetRelationCount);
            this.mTemplatesView.PopupMenuShowing += new DevExpress.XtraGrid.Views.Grid.PopupMenuShowingEventHandler(this.ViewShowGridMenu);
            // 
            // mTitleColumn
            // 
            this.mTitleColumn.Caption = "Title";
            this.mTitleColumn.FieldName = "Name";
            this.mTitleColumn.Name = "mTitleColumn";
            this.mTitleColumn.Visible = true;
            this.mTitleColumn.VisibleIndex = 0;
            // 
            // mDescriptionColumn
            // 
            this.mDescriptionColumn.Caption = "Description";
            this.mDescriptionColumn.FieldName = "Description";
            this.mDescriptionColumn.Name = "mDescriptionColumn";
            this.mDescriptionColumn.Visible = true;
            this.mDescriptionColumn.VisibleIndex = 1;
            // 
            // mImages
            // 
            this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
            this.mImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mImages.Images.SetKeyName(0, "ICI-C-027 Set Default Template.bmp");
            //
            // OccurrenceIncidentTemplatesListView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mTemplatesGrid);
            this.Name = "OccurrenceIncidentTemplatesListView";
            this.Size = new System.Drawing.Size(486, 305);
            ((System.ComponentModel.ISupportInitialize)(this.mAssignedTypesView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTemplatesGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTemplatesBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTemplatesView)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion Component Designer generated code
    }
}
