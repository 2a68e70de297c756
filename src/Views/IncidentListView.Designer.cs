namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    partial class IncidentListView
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode1 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode2 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode3 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode4 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode5 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode6 = new DevExpress.XtraGrid.GridLevelNode();
            DevExpress.XtraGrid.GridLevelNode gridLevelNode7 = new DevExpress.XtraGrid.GridLevelNode();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IncidentListView));
            this.mOccurrencesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mOccurrenceNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mOccurrenceReportTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIsConfidentialColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mOccIsMandatoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mEventDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mReportedByColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mOccTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mAviationIncidentsGrid = new DevExpress.XtraGrid.GridControl();
            this.mStagesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mStageWorkflowStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStageNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStageOwnerPersonNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStageTargetDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStageDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStageDescriptionEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.mActionsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mActionsNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionOwnerPersonColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionsTargetDateTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionCompletedDateTimeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mActionsDescriptionEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.mFindingsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mFindingNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mFindingTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mFindingNCStatusColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mFindingDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mFindingsDescriptionEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.mTeamMembersGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mTeamMemberFullNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mTeamMemberDepartmentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mTeamMemberNoteColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mTeamMemberNoteEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.mClassificationsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mListColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mCodeNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mPathColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRiskAssessmentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mRiskAssessmentTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRiskAssessmentMatrixUsedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRiskAssessmentRiskValueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRiskAssessmentPerformedDate = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mSuggestedActionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRiskAssessmentOwnerPersonNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mCommentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mXAxisValueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mYAxisValueColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIncidentsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mNumberColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRaisedByColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRaisedDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mTitleEdit = new DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit();
            this.mMandatoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mStatusNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mPriorityColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mReportSentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mRegulatorNoColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mTargetDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mClosedDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mTotalCostColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mOwnerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mCurrencyNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDocumentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDurationUnitNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mIsRestrictedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDepartmentColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mCustomerColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mSupplierColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mClosedByColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDateCreatedColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mExportedDateColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mClassificationToolTipController = new DevExpress.Utils.ToolTipController(this.components);
            this.mDevExpressGridColumnLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser(this.components);
            this.mImages = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mOccurrencesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAviationIncidentsGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStagesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageDescriptionEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsDescriptionEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFindingsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFindingsDescriptionEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTeamMembersGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTeamMemberNoteEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentsGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTitleEdit)).BeginInit();
            this.SuspendLayout();
            // 
            // mOccurrencesGridView
            // 
            this.mOccurrencesGridView.ChildGridLevelName = "Occurrences";
            this.mOccurrencesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mOccurrenceNumberColumn,
            this.mOccurrenceReportTypeColumn,
            this.mIsConfidentialColumn,
            this.mOccIsMandatoryColumn,
            this.mEventDateColumn,
            this.mReportedByColumn,
            this.mStatusColumn,
            this.mOccTitleColumn});
            this.mOccurrencesGridView.GridControl = this.mAviationIncidentsGrid;
            this.mOccurrencesGridView.Name = "mOccurrencesGridView";
            this.mOccurrencesGridView.OptionsCustomization.AllowFilter = false;
            this.mOccurrencesGridView.OptionsCustomization.AllowGroup = false;
            this.mOccurrencesGridView.OptionsDetail.EnableMasterViewMode = false;
            this.mOccurrencesGridView.OptionsDetail.ShowDetailTabs = false;
            this.mOccurrencesGridView.OptionsMenu.EnableGroupPanelMenu = false;
            this.mOccurrencesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mOccurrenceNumberColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // mOccurrenceNumberColumn
            // 
            this.mOccurrenceNumberColumn.Caption = "Occ Number";
            this.mOccurrenceNumberColumn.FieldName = "Number";
            this.mOccurrenceNumberColumn.Name = "mOccurrenceNumberColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mOccurrenceNumberColumn, "Occurrence.Number");
            this.mOccurrenceNumberColumn.Visible = true;
            this.mOccurrenceNumberColumn.VisibleIndex = 0;
            // 
            // mOccurrenceReportTypeColumn
            // 
            this.mOccurrenceReportTypeColumn.Caption = "Type";
            this.mOccurrenceReportTypeColumn.FieldName = "ReportTypeName";
            this.mOccurrenceReportTypeColumn.Name = "mOccurrenceReportTypeColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mOccurrenceReportTypeColumn, "Occurrence.ReportTypeName");
            this.mOccurrenceReportTypeColumn.Visible = true;
            this.mOccurrenceReportTypeColumn.VisibleIndex = 1;
            // 
            // mIsConfidentialColumn
            // 
            this.mIsConfidentialColumn.Caption = "Confidential?";
            this.mIsConfidentialColumn.FieldName = "IsConfidential";
            this.mIsConfidentialColumn.Name = "mIsConfidentialColumn";
            // 
            // mOccIsMandatoryColumn
            // 
            this.mOccIsMandatoryColumn.Caption = "Is Mandatory?";
            this.mOccIsMandatoryColumn.FieldName = "IsMOR";
            this.mOccIsMandatoryColumn.Name = "mOccIsMandatoryColumn";
            // 
            // mEventDateColumn
            // 
            this.mEventDateColumn.Caption = "Event Date";
            this.mEventDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.mEventDateColumn.FieldName = "ReportedDateTime";
            this.mEventDateColumn.Name = "mEventDateColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mEventDateColumn, "Occurrence.EventDate");
            // 
            // mReportedByColumn
            // 
            this.mReportedByColumn.Caption = "Reported By";
            this.mReportedByColumn.FieldName = "ReportedByPersonName";
            this.mReportedByColumn.Name = "mReportedByColumn";
            // 
            // mStatusColumn
            // 
            this.mStatusColumn.Caption = "Status";
            this.mStatusColumn.FieldName = "Status";
            this.mStatusColumn.Name = "mStatusColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mStatusColumn, "Occurrence.Status");
            // 
            // mOccTitleColumn
            // 
            this.mOccTitleColumn.Caption = "Title";
            this.mOccTitleColumn.FieldName = "Title";
            this.mOccTitleColumn.Name = "mOccTitleColumn";
            // 
            // mAviationIncidentsGrid
            // 
            this.mAviationIncidentsGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            gridLevelNode1.LevelTemplate = this.mOccurrencesGridView;
            gridLevelNode1.RelationName = "Occurrences";
            gridLevelNode2.LevelTemplate = this.mStagesGridView;
            gridLevelNode3.LevelTemplate = this.mActionsGridView;
            gridLevelNode3.RelationName = "Actions";
            gridLevelNode4.LevelTemplate = this.mFindingsGridView;
            gridLevelNode4.RelationName = "Findings";
            gridLevelNode5.LevelTemplate = this.mTeamMembersGridView;
            gridLevelNode5.RelationName = "Team";
            gridLevelNode2.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode3,
            gridLevelNode4,
            gridLevelNode5});
            gridLevelNode2.RelationName = "Stages";
            gridLevelNode6.LevelTemplate = this.mClassificationsGridView;
            gridLevelNode6.RelationName = "Classifications";
            gridLevelNode7.LevelTemplate = this.mRiskAssessmentsGridView;
            gridLevelNode7.RelationName = "RiskAssessments";
            this.mAviationIncidentsGrid.LevelTree.Nodes.AddRange(new DevExpress.XtraGrid.GridLevelNode[] {
            gridLevelNode1,
            gridLevelNode2,
            gridLevelNode6,
            gridLevelNode7});
            this.mAviationIncidentsGrid.Location = new System.Drawing.Point(0, 0);
            this.mAviationIncidentsGrid.MainView = this.mIncidentsGridView;
            this.mAviationIncidentsGrid.Name = "mAviationIncidentsGrid";
            this.mAviationIncidentsGrid.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mTitleEdit,
            this.mStageDescriptionEdit,
            this.mActionsDescriptionEdit,
            this.mFindingsDescriptionEdit,
            this.mTeamMemberNoteEdit});
            this.mAviationIncidentsGrid.ShowOnlyPredefinedDetails = true;
            this.mAviationIncidentsGrid.Size = new System.Drawing.Size(433, 324);
            this.mAviationIncidentsGrid.TabIndex = 0;
            this.mAviationIncidentsGrid.ToolTipController = this.mClassificationToolTipController;
            this.mAviationIncidentsGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mStagesGridView,
            this.mActionsGridView,
            this.mFindingsGridView,
            this.mTeamMembersGridView,
            this.mClassificationsGridView,
            this.mRiskAssessmentsGridView,
            this.mIncidentsGridView,
            this.mOccurrencesGridView});
            // 
            // mStagesGridView
            // 
            this.mStagesGridView.ChildGridLevelName = "Stages";
            this.mStagesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mStageWorkflowStatusColumn,
            this.mStageNameColumn,
            this.mStageOwnerPersonNameColumn,
            this.mStageTargetDateColumn,
            this.mStageDescriptionColumn});
            this.mStagesGridView.GridControl = this.mAviationIncidentsGrid;
            this.mStagesGridView.Name = "mStagesGridView";
            this.mStagesGridView.OptionsCustomization.AllowFilter = false;
            this.mStagesGridView.OptionsLayout.LayoutVersion = "1";
            this.mStagesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mStageWorkflowStatusColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // mStageWorkflowStatusColumn
            // 
            this.mStageWorkflowStatusColumn.Caption = "Workflow Status";
            this.mStageWorkflowStatusColumn.FieldName = "WorkflowStatus";
            this.mStageWorkflowStatusColumn.Name = "mStageWorkflowStatusColumn";
            this.mStageWorkflowStatusColumn.Visible = true;
            this.mStageWorkflowStatusColumn.VisibleIndex = 0;
            // 
            // mStageNameColumn
            // 
            this.mStageNameColumn.Caption = "Type";
            this.mStageNameColumn.FieldName = "StageTypeName";
            this.mStageNameColumn.Name = "mStageNameColumn";
            this.mStageNameColumn.Visible = true;
            this.mStageNameColumn.VisibleIndex = 1;
            // 
            // mStageOwnerPersonNameColumn
            // 
            this.mStageOwnerPersonNameColumn.Caption = "Owner";
            this.mStageOwnerPersonNameColumn.FieldName = "OwnerPersonName";
            this.mStageOwnerPersonNameColumn.Name = "mStageOwnerPersonNameColumn";
            this.mStageOwnerPersonNameColumn.Visible = true;
            this.mStageOwnerPersonNameColumn.VisibleIndex = 2;
            // 
            // mStageTargetDateColumn
            // 
            this.mStageTargetDateColumn.Caption = "Target Date";
            this.mStageTargetDateColumn.FieldName = "TargetDateTime";
            this.mStageTargetDateColumn.Name = "mStageTargetDateColumn";
            this.mStageTargetDateColumn.Visible = true;
            this.mStageTargetDateColumn.VisibleIndex = 3;
            // 
            // mStageDescriptionColumn
            // 
            this.mStageDescriptionColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mStageDescriptionColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.mStageDescriptionColumn.Caption = "Details";
            this.mStageDescriptionColumn.ColumnEdit = this.mStageDescriptionEdit;
            this.mStageDescriptionColumn.FieldName = "Description";
            this.mStageDescriptionColumn.Name = "mStageDescriptionColumn";
            this.mStageDescriptionColumn.Visible = true;
            this.mStageDescriptionColumn.VisibleIndex = 4;
            // 
            // mStageDescriptionEdit
            // 
            this.mStageDescriptionEdit.Name = "mStageDescriptionEdit";
            // 
            // mActionsGridView
            // 
            this.mActionsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mActionsNumberColumn,
            this.mActionOwnerPersonColumn,
            this.mActionsTargetDateTimeColumn,
            this.mActionCompletedDateTimeColumn,
            this.mActionDescriptionColumn});
            this.mActionsGridView.GridControl = this.mAviationIncidentsGrid;
            this.mActionsGridView.Name = "mActionsGridView";
            this.mActionsGridView.OptionsCustomization.AllowFilter = false;
            this.mActionsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mActionsNumberColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mActionsGridView.ViewCaption = "Actions";
            // 
            // mActionsNumberColumn
            // 
            this.mActionsNumberColumn.Caption = "Number";
            this.mActionsNumberColumn.FieldName = "Number";
            this.mActionsNumberColumn.Name = "mActionsNumberColumn";
            this.mActionsNumberColumn.Visible = true;
            this.mActionsNumberColumn.VisibleIndex = 0;
            // 
            // mActionOwnerPersonColumn
            // 
            this.mActionOwnerPersonColumn.Caption = "Owner";
            this.mActionOwnerPersonColumn.FieldName = "OwnerPersonName";
            this.mActionOwnerPersonColumn.Name = "mActionOwnerPersonColumn";
            this.mActionOwnerPersonColumn.Visible = true;
            this.mActionOwnerPersonColumn.VisibleIndex = 1;
            // 
            // mActionsTargetDateTimeColumn
            // 
            this.mActionsTargetDateTimeColumn.Caption = "Target Date";
            this.mActionsTargetDateTimeColumn.FieldName = "TargetDateTime";
            this.mActionsTargetDateTimeColumn.Name = "mActionsTargetDateTimeColumn";
            this.mActionsTargetDateTimeColumn.Visible = true;
            this.mActionsTargetDateTimeColumn.VisibleIndex = 2;
            // 
            // mActionCompletedDateTimeColumn
            // 
            this.mActionCompletedDateTimeColumn.Caption = "Completed Date";
            this.mActionCompletedDateTimeColumn.FieldName = "ClosedDateTime";
            this.mActionCompletedDateTimeColumn.Name = "mActionCompletedDateTimeColumn";
            this.mActionCompletedDateTimeColumn.Visible = true;
            this.mActionCompletedDateTimeColumn.VisibleIndex = 3;
            // 
            // mActionDescriptionColumn
            // 
            this.mActionDescriptionColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mActionDescriptionColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.mActionDescriptionColumn.Caption = "Description";
            this.mActionDescriptionColumn.ColumnEdit = this.mActionsDescriptionEdit;
            this.mActionDescriptionColumn.FieldName = "Description";
            this.mActionDescriptionColumn.Name = "mActionDescriptionColumn";
            this.mActionDescriptionColumn.Visible = true;
            this.mActionDescriptionColumn.VisibleIndex = 4;
            // 
            // mActionsDescriptionEdit
            // 
            this.mActionsDescriptionEdit.Name = "mActionsDescriptionEdit";
            // 
            // mFindingsGridView
            // 
            this.mFindingsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mFindingNumberColumn,
            this.mFindingTypeColumn,
            this.mFindingNCStatusColumn,
            this.mFindingDescriptionColumn});
            this.mFindingsGridView.GridControl = this.mAviationIncidentsGrid;
            this.mFindingsGridView.Name = "mFindingsGridView";
            this.mFindingsGridView.OptionsCustomization.AllowFilter = false;
            this.mFindingsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mFindingTypeColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mFindingsGridView.ViewCaption = "Findings";
            // 
            // mFindingNumberColumn
            // 
            this.mFindingNumberColumn.Caption = "Number";
            this.mFindingNumberColumn.FieldName = "FindingNumber";
            this.mFindingNumberColumn.Name = "mFindingNumberColumn";
            this.mFindingNumberColumn.Visible = true;
            this.mFindingNumberColumn.VisibleIndex = 0;
            // 
            // mFindingTypeColumn
            // 
            this.mFindingTypeColumn.Caption = "Type";
            this.mFindingTypeColumn.FieldName = "Type";
            this.mFindingTypeColumn.Name = "mFindingTypeColumn";
            this.mFindingTypeColumn.Visible = true;
            this.mFindingTypeColumn.VisibleIndex = 1;
            // 
            // mFindingNCStatusColumn
            // 
            this.mFindingNCStatusColumn.Caption = "Status";
            this.mFindingNCStatusColumn.FieldName = "Status";
            this.mFindingNCStatusColumn.Name = "mFindingNCStatusColumn";
            this.mFindingNCStatusColumn.Visible = true;
            this.mFindingNCStatusColumn.VisibleIndex = 2;
            // 
            // mFindingDescriptionColumn
            // 
            this.mFindingDescriptionColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mFindingDescriptionColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.mFindingDescriptionColumn.Caption = "Description";
            this.mFindingDescriptionColumn.ColumnEdit = this.mFindingsDescriptionEdit;
            this.mFindingDescriptionColumn.FieldName = "Description";
            this.mFindingDescriptionColumn.Name = "mFindingDescriptionColumn";
            this.mFindingDescriptionColumn.Visible = true;
            this.mFindingDescriptionColumn.VisibleIndex = 3;
            // 
            // mFindingsDescriptionEdit
            // 
            this.mFindingsDescriptionEdit.Name = "mFindingsDescriptionEdit";
            // 
            // mTeamMembersGridView
            // 
            this.mTeamMembersGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mTeamMemberFullNameColumn,
            this.mTeamMemberDepartmentColumn,
            this.mTeamMemberNoteColumn});
            this.mTeamMembersGridView.GridControl = this.mAviationIncidentsGrid;
            this.mTeamMembersGridView.Name = "mTeamMembersGridView";
            this.mTeamMembersGridView.OptionsCustomization.AllowFilter = false;
            this.mTeamMembersGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mTeamMemberFullNameColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mTeamMembersGridView.ViewCaption = "Team";
            // 
            // mTeamMemberFullNameColumn
            // 
            this.mTeamMemberFullNameColumn.Caption = "Full Name";
            this.mTeamMemberFullNameColumn.FieldName = "PersonName";
            this.mTeamMemberFullNameColumn.Name = "mTeamMemberFullNameColumn";
            this.mTeamMemberFullNameColumn.Visible = true;
            this.mTeamMemberFullNameColumn.VisibleIndex = 0;
            // 
            // mTeamMemberDepartmentColumn
            // 
            this.mTeamMemberDepartmentColumn.Caption = "Department/Organisation";
            this.mTeamMemberDepartmentColumn.FieldName = "DepartmentOrganisation";
            this.mTeamMemberDepartmentColumn.Name = "mTeamMemberDepartmentColumn";
            this.mTeamMemberDepartmentColumn.Visible = true;
            this.mTeamMemberDepartmentColumn.VisibleIndex = 1;
            // 
            // mTeamMemberNoteColumn
            // 
            this.mTeamMemberNoteColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mTeamMemberNoteColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.mTeamMemberNoteColumn.Caption = "Note";
            this.mTeamMemberNoteColumn.ColumnEdit = this.mTeamMemberNoteEdit;
            this.mTeamMemberNoteColumn.FieldName = "Note";
            this.mTeamMemberNoteColumn.Name = "mTeamMemberNoteColumn";
            this.mTeamMemberNoteColumn.Visible = true;
            this.mTeamMemberNoteColumn.VisibleIndex = 2;
            // 
            // mTeamMemberNoteEdit
            // 
            this.mTeamMemberNoteEdit.Name = "mTeamMemberNoteEdit";
            // 
            // mClassificationsGridView
            // 
            this.mClassificationsGridView.ChildGridLevelName = "Classifications";
            this.mClassificationsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mListColumn,
            this.mCodeNameColumn,
            this.mPathColumn});
            this.mClassificationsGridView.GridControl = this.mAviationIncidentsGrid;
            this.mClassificationsGridView.Name = "mClassificationsGridView";
            this.mClassificationsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mListColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mClassificationsGridView.CustomDrawCell += new DevExpress.XtraGrid.Views.Base.RowCellCustomDrawEventHandler(this.mClassificationsView_CustomDrawCell);
            // 
            // mListColumn
            // 
            this.mListColumn.Caption = "List";
            this.mListColumn.FieldName = ListColumnFieldName;
            this.mListColumn.Name = "mListColumn";
            this.mListColumn.Visible = true;
            this.mListColumn.VisibleIndex = 0;
            // 
            // mCodeNameColumn
            // 
            this.mCodeNameColumn.Caption = "Code/Name";
            this.mCodeNameColumn.FieldName = "FriendlyName";
            this.mCodeNameColumn.Name = "mCodeNameColumn";
            this.mCodeNameColumn.Visible = true;
            this.mCodeNameColumn.VisibleIndex = 1;
            // 
            // mPathColumn
            // 
            this.mPathColumn.Caption = "Path";
            this.mPathColumn.FieldName = "ClassificationPath";
            this.mPathColumn.Name = "mPathColumn";
            this.mPathColumn.Visible = true;
            this.mPathColumn.VisibleIndex = 2;
            // 
            // mRiskAssessmentsGridView
            // 
            this.mRiskAssessmentsGridView.ChildGridLevelName = "RiskAssessments";
            this.mRiskAssessmentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mRiskAssessmentTitleColumn,
            this.mRiskAssessmentMatrixUsedColumn,
            this.mRiskAssessmentRiskValueColumn,
            this.mRiskAssessmentPerformedDate,
            this.mSuggestedActionColumn,
            this.mRiskAssessmentOwnerPersonNameColumn,
            this.mCommentColumn,
            this.mXAxisValueColumn,
            this.mYAxisValueColumn});
            this.mRiskAssessmentsGridView.GridControl = this.mAviationIncidentsGrid;
            this.mRiskAssessmentsGridView.Name = "mRiskAssessmentsGridView";
            // 
            // mRiskAssessmentTitleColumn
            // 
            this.mRiskAssessmentTitleColumn.Caption = "Title";
            this.mRiskAssessmentTitleColumn.FieldName = "Title";
            this.mRiskAssessmentTitleColumn.Name = "mRiskAssessmentTitleColumn";
            this.mRiskAssessmentTitleColumn.Visible = true;
            this.mRiskAssessmentTitleColumn.VisibleIndex = 0;
            // 
            // mRiskAssessmentMatrixUsedColumn
            // 
            this.mRiskAssessmentMatrixUsedColumn.Caption = "Matrix";
            this.mRiskAssessmentMatrixUsedColumn.FieldName = "MatrixUsed";
            this.mRiskAssessmentMatrixUsedColumn.Name = "mRiskAssessmentMatrixUsedColumn";
            this.mRiskAssessmentMatrixUsedColumn.Visible = true;
            this.mRiskAssessmentMatrixUsedColumn.VisibleIndex = 1;
            // 
            // mRiskAssessmentRiskValueColumn
            // 
            this.mRiskAssessmentRiskValueColumn.Caption = "Result";
            this.mRiskAssessmentRiskValueColumn.FieldName = "RiskValue";
            this.mRiskAssessmentRiskValueColumn.Name = "mRiskAssessmentRiskValueColumn";
            this.mRiskAssessmentRiskValueColumn.Visible = true;
            this.mRiskAssessmentRiskValueColumn.VisibleIndex = 2;
            // 
            // mRiskAssessmentPerformedDate
            // 
            this.mRiskAssessmentPerformedDate.Caption = "Performed Date";
            this.mRiskAssessmentPerformedDate.FieldName = "PerformedDateTime";
            this.mRiskAssessmentPerformedDate.Name = "mRiskAssessmentPerformedDate";
            this.mRiskAssessmentPerformedDate.Visible = true;
            this.mRiskAssessmentPerformedDate.VisibleIndex = 3;
            // 
            // mSuggestedActionColumn
            // 
            this.mSuggestedActionColumn.Caption = "Action";
            this.mSuggestedActionColumn.FieldName = "DefaultActionName";
            this.mSuggestedActionColumn.Name = "mSuggestedActionColumn";
            this.mSuggestedActionColumn.Visible = true;
            this.mSuggestedActionColumn.VisibleIndex = 4;
            // 
            // mRiskAssessmentOwnerPersonNameColumn
            // 
            this.mRiskAssessmentOwnerPersonNameColumn.Caption = "Owner";
            this.mRiskAssessmentOwnerPersonNameColumn.FieldName = "OwnerPersonName";
            this.mRiskAssessmentOwnerPersonNameColumn.Name = "mRiskAssessmentOwnerPersonNameColumn";
            // 
            // mCommentColumn
            // 
            this.mCommentColumn.Caption = "Comment";
            this.mCommentColumn.FieldName = "Comment";
            this.mCommentColumn.Name = "mCommentColumn";
            // 
            // mXAxisValueColumn
            // 
            this.mXAxisValueColumn.Caption = "X";
            this.mXAxisValueColumn.FieldName = "MatrixXValue";
            this.mXAxisValueColumn.Name = "mXAxisValueColumn";
            // 
            // mYAxisValueColumn
            // 
            this.mYAxisValueColumn.Caption = "Y";
            this.mYAxisValueColumn.FieldName = "MatrixYValue";
            this.mYAxisValueColumn.Name = "mYAxisValueColumn";
            // 
            // mIncidentsGridView
            // 
            this.mIncidentsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mNumberColumn,
            this.mTypeColumn,
            this.mRaisedByColumn,
            this.mRaisedDateColumn,
            this.mTitleColumn,
            this.mMandatoryColumn,
            this.mStatusNameColumn,
            this.mPriorityColumn,
            this.mReportSentColumn,
            this.mRegulatorNoColumn,
            this.mTargetDateColumn,
            this.mClosedDateColumn,
            this.mTotalCostColumn,
            this.mOwnerColumn,
            this.mCurrencyNameColumn,
            this.mDocumentColumn,
            this.mDurationUnitNameColumn,
            this.mIsRestrictedColumn,
            this.mDepartmentColumn,
            this.mCustomerColumn,
            this.mSupplierColumn,
            this.mClosedByColumn,
            this.mDateCreatedColumn,
            this.mExportedDateColumn});
            this.mIncidentsGridView.GridControl = this.mAviationIncidentsGrid;
            this.mIncidentsGridView.Name = "mIncidentsGridView";
            this.mIncidentsGridView.OptionsBehavior.Editable = false;
            this.mIncidentsGridView.OptionsCustomization.AllowFilter = false;
            this.mIncidentsGridView.OptionsLayout.LayoutVersion = "1";
            this.mIncidentsGridView.OptionsView.ShowIndicator = false;
            this.mIncidentsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mNumberColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            this.mIncidentsGridView.DoubleClick += new System.EventHandler(this.mAviationIncidentsGridView_DoubleClick);
            // 
            // mNumberColumn
            // 
            this.mNumberColumn.Caption = "Number";
            this.mNumberColumn.FieldName = "Number";
            this.mNumberColumn.Name = "mNumberColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mNumberColumn, "OccurrenceIncident.Number");
            this.mNumberColumn.Visible = true;
            this.mNumberColumn.VisibleIndex = 0;
            this.mNumberColumn.Width = 58;
            // 
            // mTypeColumn
            // 
            this.mTypeColumn.Caption = "Type";
            this.mTypeColumn.FieldName = "ReportTypeName";
            this.mTypeColumn.Name = "mTypeColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mTypeColumn, "OccurrenceIncident.ReportTypeName");
            this.mTypeColumn.Visible = true;
            this.mTypeColumn.VisibleIndex = 1;
            this.mTypeColumn.Width = 59;
            // 
            // mRaisedByColumn
            // 
            this.mRaisedByColumn.Caption = "Raised By";
            this.mRaisedByColumn.FieldName = "OwnerPersonName";
            this.mRaisedByColumn.Name = "mRaisedByColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mRaisedByColumn, "OccurrenceIncident.OwnerPersonName");
            this.mRaisedByColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // mRaisedDateColumn
            // 
            this.mRaisedDateColumn.Caption = "Event Date";
            this.mRaisedDateColumn.FieldName = "EventDateTime";
            this.mRaisedDateColumn.Name = "mRaisedDateColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mRaisedDateColumn, "OccurrenceIncident.EventDate");
            this.mRaisedDateColumn.Visible = true;
            this.mRaisedDateColumn.VisibleIndex = 4;
            // 
            // mTitleColumn
            // 
            this.mTitleColumn.AppearanceCell.Options.UseTextOptions = true;
            this.mTitleColumn.AppearanceCell.TextOptions.WordWrap = DevExpress.Utils.WordWrap.NoWrap;
            this.mTitleColumn.Caption = "Title";
            this.mTitleColumn.ColumnEdit = this.mTitleEdit;
            this.mTitleColumn.FieldName = "Title";
            this.mTitleColumn.Name = "mTitleColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mTitleColumn, "OccurrenceIncident.Description");
            this.mTitleColumn.Visible = true;
            this.mTitleColumn.VisibleIndex = 2;
            this.mTitleColumn.Width = 86;
            // 
            // mTitleEdit
            // 
            this.mTitleEdit.Name = "mTitleEdit";
            // 
            // mMandatoryColumn
            // 
            this.mMandatoryColumn.Caption = "Mandatory?";
            this.mMandatoryColumn.FieldName = "IsMOR";
            this.mMandatoryColumn.Name = "mMandatoryColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mMandatoryColumn, "OccurrenceIncident.IsMOR");
            this.mMandatoryColumn.Width = 76;
            // 
            // mStatusNameColumn
            // 
            this.mStatusNameColumn.Caption = "Status";
            this.mStatusNameColumn.FieldName = "StatusName";
            this.mStatusNameColumn.Name = "mStatusNameColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mStatusNameColumn, "OccurrenceIncident.StatusName");
            this.mStatusNameColumn.Visible = true;
            this.mStatusNameColumn.VisibleIndex = 3;
            // 
            // mPriorityColumn
            // 
            this.mPriorityColumn.Caption = "Priority";
            this.mPriorityColumn.FieldName = "PriorityName";
            this.mPriorityColumn.Name = "mPriorityColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mPriorityColumn, "OccurrenceIncident.Priority");
            this.mPriorityColumn.Visible = true;
            this.mPriorityColumn.VisibleIndex = 7;
            // 
            // mReportSentColumn
            // 
            this.mReportSentColumn.Caption = "Report Sent";
            this.mReportSentColumn.FieldName = "ReportSentDateTime";
            this.mReportSentColumn.Name = "mReportSentColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mReportSentColumn, "OccurrenceIncident.ReportSentDate");
            // 
            // mRegulatorNoColumn
            // 
            this.mRegulatorNoColumn.Caption = "Regulator No.";
            this.mRegulatorNoColumn.FieldName = "RegulatorNumber";
            this.mRegulatorNoColumn.Name = "mRegulatorNoColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mRegulatorNoColumn, "OccurrenceIncident.RegulatorNumber");
            // 
            // mTargetDateColumn
            // 
            this.mTargetDateColumn.Caption = "Target Date";
            this.mTargetDateColumn.FieldName = "TargetDateTime";
            this.mTargetDateColumn.Name = "mTargetDateColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mTargetDateColumn, "OccurrenceIncident.TargetDate");
            this.mTargetDateColumn.Visible = true;
            this.mTargetDateColumn.VisibleIndex = 6;
            // 
            // mClosedDateColumn
            // 
            this.mClosedDateColumn.Caption = "Closed Date";
            this.mClosedDateColumn.FieldName = "ClosedDateTime";
            this.mClosedDateColumn.Name = "mClosedDateColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mClosedDateColumn, "OccurrenceIncident.ClosedDate");
            // 
            // mTotalCostColumn
            // 
            this.mTotalCostColumn.Caption = "Total Cost";
            this.mTotalCostColumn.FieldName = "TotalCost";
            this.mTotalCostColumn.Name = "mTotalCostColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mTotalCostColumn, "OccurrenceIncident.TotalCost");
            // 
            // mOwnerColumn
            // 
            this.mOwnerColumn.Caption = "Owner";
            this.mOwnerColumn.FieldName = "OwnerPersonName";
            this.mOwnerColumn.Name = "mOwnerColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mOwnerColumn, "OccurrenceIncident.OwnerPersonName");
            this.mOwnerColumn.Visible = true;
            this.mOwnerColumn.VisibleIndex = 5;
            // 
            // mCurrencyNameColumn
            // 
            this.mCurrencyNameColumn.Caption = "Currency";
            this.mCurrencyNameColumn.FieldName = "CurrencyName";
            this.mCurrencyNameColumn.Name = "mCurrencyNameColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mCurrencyNameColumn, "OccurrenceIncident.CurrencyName");
            // 
            // mDocumentColumn
            // 
            this.mDocumentColumn.Caption = "Document";
            this.mDocumentColumn.FieldName = "RevisionDescription";
            this.mDocumentColumn.Name = "mDocumentColumn";
            // 
            // mDurationUnitNameColumn
            // 
            this.mDurationUnitNameColumn.Caption = "Duration Unit";
            this.mDurationUnitNameColumn.FieldName = "DurationUnitName";
            this.mDurationUnitNameColumn.Name = "mDurationUnitNameColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mDurationUnitNameColumn, "OccurrenceIncident.DurationUnitName");
            // 
            // mIsRestrictedColumn
            // 
            this.mIsRestrictedColumn.Caption = "Restricted";
            this.mIsRestrictedColumn.FieldName = "IsRestricted";
            this.mIsRestrictedColumn.Name = "mIsRestrictedColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mIsRestrictedColumn, "OccurrenceIncident.IsRestricted");
            // 
            // mDepartmentColumn
            // 
            this.mDepartmentColumn.Caption = "Department";
            this.mDepartmentColumn.FieldName = "DepartmentDescription";
            this.mDepartmentColumn.Name = "mDepartmentColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mDepartmentColumn, "OccurrenceIncident.DepartmentDescription");
            // 
            // mCustomerColumn
            // 
            this.mCustomerColumn.Caption = "Customer";
            this.mCustomerColumn.FieldName = "CustomerDescription";
            this.mCustomerColumn.Name = "mCustomerColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mCustomerColumn, "OccurrenceIncident.CustomerDescription");
            // 
            // mSupplierColumn
            // 
            this.mSupplierColumn.Caption = "Supplier";
            this.mSupplierColumn.FieldName = "SupplierDescription";
            this.mSupplierColumn.Name = "mSupplierColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mSupplierColumn, "OccurrenceIncident.SupplierDescription");
            // 
            // mClosedByColumn
            // 
            this.mClosedByColumn.Caption = "Closed By";
            this.mClosedByColumn.FieldName = "ClosedByPersonName";
            this.mClosedByColumn.Name = "mClosedByColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mClosedByColumn, "OccurrenceIncident.ClosedByPersonName");
            // 
            // mDateCreatedColumn
            // 
            this.mDateCreatedColumn.Caption = "Date Created";
            this.mDateCreatedColumn.FieldName = "DateCreatedTime";
            this.mDateCreatedColumn.Name = "mDateCreatedColumn";
            this.mDevExpressGridColumnLabelCustomiser.SetObjectPath(this.mDateCreatedColumn, "OccurrenceIncident.DateCreated");
            // 
            // mExportedDateColumn
            // 
            this.mExportedDateColumn.Caption = "Exported Date";
            this.mExportedDateColumn.DisplayFormat.FormatType = DevExpress.Utils.FormatType.Custom;
            this.mExportedDateColumn.FieldName = "ExportedDateTime";
            this.mExportedDateColumn.Name = "mExportedDateColumn";
            // 
            // mClassificationToolTipController
            // 
            this.mClassificationToolTipController.GetActiveObjectInfo += new DevExpress.Utils.ToolTipControllerGetActiveObjectInfoEventHandler(this.mClassificationTooltipController_GetActiveObjectInfo);
            // 
            // mDevExpressGridColumnLabelCustomiser
            // 
            this.mDevExpressGridColumnLabelCustomiser.CustomisationData = null;
            // 
            // mImages
            // 
            this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
            this.mImages.TransparentColor = System.Drawing.Color.Magenta;
            this.mImages.Images.SetKeyName(0, "ICA-I-028 Findings Indicator.bmp");
            // 
            // IncidentListView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mAviationIncidentsGrid);
            this.Name = "IncidentListView";
            this.Size = new System.Drawing.Size(433, 324);
            ((System.ComponentModel.ISupportInitialize)(this.mOccurrencesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mAviationIncidentsGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStagesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStageDescriptionEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionsDescriptionEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFindingsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFindingsDescriptionEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTeamMembersGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTeamMemberNoteEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskAssessmentsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mIncidentsGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTitleEdit)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraGrid.GridControl mAviationIncidentsGrid;
        private DevExpress.XtraGrid.Views.Grid.GridView mIncidentsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mRaisedDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mRaisedByColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mTitleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mMandatoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mStatusNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mReportSentColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mRegulatorNoColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mTargetDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mClosedDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mTotalCostColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mOwnerColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mCurrencyNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mDurationUnitNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mIsRestrictedColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mDepartmentColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mCustomerColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mSupplierColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mClosedByColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mDateCreatedColumn;
        private DevExpress.XtraGrid.Views.Grid.GridView mOccurrencesGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView mStagesGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView mActionsGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView mFindingsGridView;
        private DevExpress.XtraGrid.Views.Grid.GridView mTeamMembersGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mStageWorkflowStatusColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mStageNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mStageOwnerPersonNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mStageTargetDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mStageDescriptionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mActionOwnerPersonColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mActionsTargetDateTimeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mActionCompletedDateTimeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mActionDescriptionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mFindingNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mTeamMemberFullNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mTeamMemberDepartmentColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mOccurrenceNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mOccurrenceReportTypeColumn;
        private OblaVo.Bacchus.Common.Customisation.DevExpressGridColumnLabelCustomiser mDevExpressGridColumnLabelCustomiser;
        private DevExpress.XtraGrid.Columns.GridColumn mFindingDescriptionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mFindingNCStatusColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mActionsNumberColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mFindingTypeColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mPriorityColumn;
        private DevExpress.XtraGrid.Views.Grid.GridView mClassificationsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mListColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mCodeNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mPathColumn;
        private System.Windows.Forms.ImageList mImages;
        private DevExpress.Utils.ToolTipController mClassificationToolTipController;
        private DevExpress.XtraGrid.Columns.GridColumn mTeamMemberNoteColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mIsConfidentialColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mOccIsMandatoryColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mEventDateColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mReportedByColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mStatusColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mOccTitleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mExportedDateColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit mTitleEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit mStageDescriptionEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit mActionsDescriptionEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit mFindingsDescriptionEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemMemoEdit mTeamMemberNoteEdit;
        private DevExpress.XtraGrid.Views.Grid.GridView mRiskAssessmentsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mRiskAssessmentTitleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mRiskAssessmentMatrixUsedColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mRiskAssessmentRiskValueColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mRiskAssessmentPerformedDate;
        private DevExpress.XtraGrid.Columns.GridColumn mRiskAssessmentOwnerPersonNameColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mSuggestedActionColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mCommentColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mXAxisValueColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mYAxisValueColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mDocumentColumn;
    }
}
