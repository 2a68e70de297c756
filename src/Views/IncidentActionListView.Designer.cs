namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    partial class IncidentActionListView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mActionGrid = new DevExpress.XtraGrid.GridControl();
            this.mActionGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mActionCompletedByColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionCompletedDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionDetailsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionDetailsEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.mActionNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionOwnerPersonNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionResponseDetailsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mResponseDetailsEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.mActionTargetDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStageTypeName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStageOwnerPersonName = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStageDetailsColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIncidentNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIncidentReportTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIncidentStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIncidentTargetDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIncidentTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIncidentPriorityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDevExpressGridColumnLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mActionGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionDetailsEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mResponseDetailsEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // mActionGrid
            // 
            this.mActionGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mActionGrid.Location = new System.Drawing.Point(0, 0);
            this.mActionGrid.MainView = this.mActionGridView;
            this.mActionGrid.Name = "mActionGrid";
            this.mActionGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mActionDetailsEdit,
            this.mResponseDetailsEdit});
            this.mActionGrid.Size = new System.Drawing.Size(656, 436);
            this.mActionGrid.TabIndex = 1;
            this.mActionGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mActionGridView});
            // 
            // mActionGridView
            // 
            this.mActionGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mActionCompletedByColumn,
            this.mActionCompletedDateColumn,
            this.mActionDetailsColumn,
            this.mActionNumberColumn,
            this.mActionOwnerPersonNameColumn,
            this.mActionResponseDetailsColumn,
            this.mActionTargetDateColumn,
            this.mStageTypeName,
            this.mStageOwnerPersonName,
            this.mStageDetailsColumn,
            this.mIncidentNumberColumn,
            this.mIncidentReportTypeColumn,
            this.mIncidentStatusColumn,
            this.mIncidentTargetDateColumn,
            this.mIncidentTitleColumn,
            this.mIncidentPriorityColumn});
            this.mActionGridView.GridControl = this.mActionGrid;
            this.mActionGridView.Name = "mActionGridView";
            this.mActionGridView.OptionsView.ShowGroupPanel = false;
            this.mActionGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mActionTargetDateColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // mActionCompletedByColumn
            // 
            this.mActionCompletedByColumn.Caption = "Completed By";
            this.mActionCompletedByColumn.FieldName = "ClosedByPersonName";
            this.mActionCompletedByColumn.Name = "mActionCompletedByColumn";
            // 
            // mActionCompletedDateColumn
            // 
            this.mActionCompletedDateColumn.Caption = "Completed Date";
            this.mActionCompletedDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.mActionCompletedDateColumn.FieldName = "ClosedDate";
            this.mActionCompletedDateColumn.Name = "mActionCompletedDateColumn";
            this.mActionCompletedDateColumn.OptionsColumn.ReadOnly = true;
            this.mActionCompletedDateColumn.OptionsFilter.AllowAutoFilter = false;
            this.mActionCompletedDateColumn.OptionsFilter.AllowFilter = false;
            this.mActionCompletedDateColumn.Width = 293;
            // 
            // mActionDetailsColumn
            // 
            this.mActionDetailsColumn.Caption = "Details";
            this.mActionDetailsColumn.ColumnEdit = this.mActionDetailsEdit;
            this.mActionDetailsColumn.FieldName = "Description";
            this.mActionDetailsColumn.Name = "mActionDetailsColumn";
            this.mActionDetailsColumn.OptionsColumn.ReadOnly = true;
            this.mActionDetailsColumn.OptionsFilter.AllowAutoFilter = false;
            this.mActionDetailsColumn.OptionsFilter.AllowFilter = false;
            this.mActionDetailsColumn.Visible = true;
            this.mActionDetailsColumn.VisibleIndex = 3;
            this.mActionDetailsColumn.Width = 178;
            // 
            // mActionDetailsEdit
            // 
            this.mActionDetailsEdit.Name = "mActionDetailsEdit";
            // 
            // mActionNumberColumn
            // 
            this.mActionNumberColumn.Caption = "Number";
            this.mActionNumberColumn.FieldName = "Number";
            this.mActionNumberColumn.Name = "mActionNumberColumn";
            this.mActionNumberColumn.OptionsColumn.ReadOnly = true;
            this.mActionNumberColumn.OptionsFilter.AllowAutoFilter = false;
            this.mActionNumberColumn.OptionsFilter.AllowFilter = false;
            this.mActionNumberColumn.Visible = true;
            this.mActionNumberColumn.VisibleIndex = 2;
            this.mActionNumberColumn.Width = 78;
            // 
            // mActionOwnerPersonNameColumn
            // 
            this.mActionOwnerPersonNameColumn.Caption = "Owner";
            this.mActionOwnerPersonNameColumn.FieldName = "OwnerPersonName";
            this.mActionOwnerPersonNameColumn.Name = "mActionOwnerPersonNameColumn";
            this.mActionOwnerPersonNameColumn.OptionsColumn.ReadOnly = true;
            this.mActionOwnerPersonNameColumn.OptionsFilter.AllowAutoFilter = false;
            this.mActionOwnerPersonNameColumn.OptionsFilter.AllowFilter = false;
            this.mActionOwnerPersonNameColumn.Visible = true;
            this.mActionOwnerPersonNameColumn.VisibleIndex = 5;
            this.mActionOwnerPersonNameColumn.Width = 108;
            // 
            // mActionResponseDetailsColumn
            // 
            this.mActionResponseDetailsColumn.Caption = "Response";
            this.mActionResponseDetailsColumn.ColumnEdit = this.mResponseDetailsEdit;
            this.mActionResponseDetailsColumn.FieldName = "ResponseDetails";
            this.mActionResponseDetailsColumn.Name = "mActionResponseDetailsColumn";
            this.mActionResponseDetailsColumn.OptionsColumn.ReadOnly = true;
            this.mActionResponseDetailsColumn.OptionsFilter.AllowAutoFilter = false;
            this.mActionResponseDetailsColumn.OptionsFilter.AllowFilter = false;
            // 
            // mResponseDetailsEdit
            // 
            this.mResponseDetailsEdit.Name = "mResponseDetailsEdit";
            // 
            // mActionTargetDateColumn
            // 
            this.mActionTargetDateColumn.Caption = "Target Date";
            this.mActionTargetDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.mActionTargetDateColumn.FieldName = "TargetDate";
            this.mActionTargetDateColumn.Name = "mActionTargetDateColumn";
            this.mActionTargetDateColumn.OptionsColumn.ReadOnly = true;
            this.mActionTargetDateColumn.OptionsFilter.AllowAutoFilter = false;
            this.mActionTargetDateColumn.OptionsFilter.AllowFilter = false;
            this.mActionTargetDateColumn.Visible = true;
            this.mActionTargetDateColumn.VisibleIndex = 4;
            this.mActionTargetDateColumn.Width = 98;
            // 
            // mStageTypeName
            // 
            this.mStageTypeName.Caption = "Stage";
            this.mStageTypeName.FieldName = "StageTypeName";
            this.mStageTypeName.Name = "mStageTypeName";
            this.mStageTypeName.Visible = true;
            this.mStageTypeName.VisibleIndex = 1;
            this.mStageTypeName.Width = 87;
            // 
            // mStageOwnerPersonName
            // 
            this.mStageOwnerPersonName.Caption = "Stage Owner";
            this.mStageOwnerPersonName.FieldName = "StageOwnerPersonName";
            this.mStageOwnerPersonName.Name = "mStageOwnerPersonName";
            // 
            // mStageDetailsColumn
            // 
            this.mStageDetailsColumn.Caption = "Stage Details";
            this.mStageDetailsColumn.FieldName = "StageDescription";
            this.mStageDetailsColumn.Name = "mStageDetailsColumn";
            // 
            // mIncidentNumberColumn
            // 
            this.mIncidentNumberColumn.Caption = "Incident Number";
            this.mIncidentNumberColumn.FieldName = "IncidentNumber";
            this.mIncidentNumberColumn.Name = "mIncidentNumberColumn";
            this.mIncidentNumberColumn.Visible = true;
            this.mIncidentNumberColumn.VisibleIndex = 0;
            this.mIncidentNumberColumn.Width = 88;
            // 
            // mIncidentReportTypeColumn
            // 
            this.mIncidentReportTypeColumn.Caption = "Incident Type";
            this.mIncidentReportTypeColumn.FieldName = "IncidentReportTypeDescription";
            this.mIncidentReportTypeColumn.Name = "mIncidentReportTypeColumn";
            // 
            // mIncidentStatusColumn
            // 
            this.mIncidentStatusColumn.Caption = "Status";
            this.mIncidentStatusColumn.FieldName = "IncidentStatusDescription";
            this.mIncidentStatusColumn.Name = "mIncidentStatusColumn";
            // 
            // mIncidentTargetDateColumn
            // 
            this.mIncidentTargetDateColumn.Caption = "Target Date";
            this.mIncidentTargetDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.mIncidentTargetDateColumn.FieldName = "IncidentTargetDate";
            this.mIncidentTargetDateColumn.Name = "mIncidentTargetDateColumn";
            // 
            // mIncidentTitleColumn
            // 
            this.mIncidentTitleColumn.Caption = "Event Title";
            this.mIncidentTitleColumn.FieldName = "IncidentTitle";
            this.mIncidentTitleColumn.Name = "mIncidentTitleColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mIncidentTitleColumn, "OccurrenceIncident.Description");
            // 
            // mIncidentPriorityColumn
            // 
            this.mIncidentPriorityColumn.Caption = "Priority";
            this.mIncidentPriorityColumn.FieldName = "IncidentPriorityDescription";
            this.mIncidentPriorityColumn.Name = "mIncidentPriorityColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mIncidentPriorityColumn, "OccurrenceIncident.Priority");
            // 
            // mDevExpressGridColumnLabelCustomiser
            // 
            this.mDevExpressGridColumnLabelCustomiser.CustomisationData = null;
            // 
            // IncidentActionListView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mActionGrid);
            this.Name = "IncidentActionListView";
            this.Size = new System.Drawing.Size(656, 436);
            ((System.ComponentModel.ISupportInitialize)(this.mActionGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionDetailsEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mResponseDetailsEdit)).EndInit();
            this.ResumeLayout(false);
        }

        private DevExpress.XtraGrid.GridControl mActionGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mActionGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mActionCompletedDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mActionDetailsColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit mActionDetailsEdit;
        private DevExpress.XtraGrid.Columns.GridColumn mActionNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mActionOwnerPersonNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mActionResponseDetailsColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mActionTargetDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mIncidentNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mIncidentReportTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mIncidentTargetDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mIncidentStatusColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mStageTypeName;
        private DevExpress.XtraGrid.Columns.GridColumn mStageOwnerPersonName;
        private DevExpress.XtraGrid.Columns.GridColumn mStageDetailsColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mIncidentTitleColumn;
        private OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser mDevExpressGridColumnLabelCustomiser;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit mResponseDetailsEdit;
        private DevExpress.XtraGrid.Columns.GridColumn mActionCompletedByColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mIncidentPriorityColumn;
    }
}
