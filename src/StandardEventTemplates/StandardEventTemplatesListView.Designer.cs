namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
	using System.Collections;
	using System.Collections.Generic;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;
	using DevExpress.XtraGrid.Columns;
	using DevExpress.XtraGrid.Views.Grid;
	using OblaVo.Bacchus.Common.Windows.ListDetails;
	using ListGrids = OblaVo.Bacchus.Common.Windows.ListDetails.Grids;

	public class StandardEventTemplatesListView : BaseListView, IStandardEventTemplatesListView
	{
		private ListGrids.IGridView mStandardEventTemplatesView;
		private IContainer components;
        private DevExpress.XtraGrid.GridControl mStandardEventsGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView mStandardEventsGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mTitleColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mDescriptionColumn;
        private BindingSource mStandardEventsBS;


        #region Construction and Finalization

        public StandardEventTemplatesListView()
		{
			InitializeComponent();
		}
        #endregion

        #region IGridView Members

        public ListGrids.IGridView StandardEventTemplatesGridView
        {
            get
            {
                if (mStandardEventTemplatesView == null)
                {
                    mStandardEventTemplatesView = new ListGrids.GridViewWrapper(mStandardEventsGridView, StandardEventsPopup, Selection, false, null);
                }
                return mStandardEventTemplatesView;
            }
        }

		public bool EditStandardEventTemplate(OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents.StandardEventTemplate standardEventTemplate)
		{
			return AddEditStandardEventTemplateDialog.EditStandardEvent(this, standardEventTemplate);
		}

		public bool PromptForDeleteConfirmation()
		{
			using (var prompt = new OblaVo.Bacchus.Common.Windows.Deletion.ConfirmDeletePrompt(
				Strings.SDeleteStandardEventTemplatesDialogTitle,
				Strings.SDeleteStandardEventTemplateLabel))
			{
                return prompt.ShowDialog(this) == DialogResult.OK;
			}
		}

        public DevExpress.XtraBars.PopupMenu StandardEventsPopup { get; set; }

		#endregion

        #region Protected Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
    
        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mStandardEventsGridControl = new DevExpress.XtraGrid.GridControl();
            this.mStandardEventsBS = new System.Windows.Forms.BindingSource(this.components);
            this.mStandardEventsGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mTitleColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            ((System.ComponentModel.ISupportInitialize)(this.mStandardEventsGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStandardEventsBS)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStandardEventsGridView)).BeginInit();
            this.SuspendLayout();
            // 
            // mStandardEventsGridControl
            // 
            this.mStandardEventsGridControl.DataSource = this.mStandardEventsBS;
            this.mStandardEventsGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mStandardEventsGridControl.Location = new System.Drawing.Point(0, 0);
            this.mStandardEventsGridControl.MainView = this.mStandardEventsGridView;
            this.mStandardEventsGridControl.Name = "mStandardEventsGridControl";
            this.mStandardEventsGridControl.Size = new System.Drawing.Size(462, 298);
            this.mStandardEventsGridControl.TabIndex = 0;
            this.mStandardEventsGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mStandardEventsGridView});
            // 
            // mStandardEventsGridView
            // 
            this.mStandardEventsGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mTitleColumn,
            this.mDescriptionColumn});
            this.mStandardEventsGridView.GridControl = this.mStandardEventsGridControl;
            this.mStandardEventsGridView.Name = "mStandardEventsGridView";
            this.mStandardEventsGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mTitleColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // mTitleColumn
            // 
            this.mTitleColumn.Caption = "Title";
            this.mTitleColumn.FieldName = "Title";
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
            // StandardEventTemplatesListView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mStandardEventsGridControl);
            this.Name = "StandardEventTemplatesListView";
            this.Size = new System.Drawing.Size(462, 298);
            ((System.ComponentModel.ISupportInitialize)(this.mStandardEventsGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStandardEventsBS)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStandardEventsGridView)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        public override void ResumeBindings()
        {
            mStandardEventsBS.RaiseListChangedEvents = true;
            mStandardEventsBS.ResetBindings(false);
            OblaVo.Bacchus.Common.UI.DevX.XtraGridUtils.TransferViewToSelection(mStandardEventsGridView, Selection, new DevExpress.Data.SelectionChangedEventArgs());
        }

        public override void AssignData(IList data)
        {
            mStandardEventsBS.DataSource = data;
        }

        public override DevExpress.XtraGrid.GridControl GetGridControl()
        {
            return mStandardEventsGridControl;
        }

        public override DevExpress.XtraGrid.Views.Grid.GridView MainView
        {
            get { return (DevExpress.XtraGrid.Views.Grid.GridView)mStandardEventsGridControl.MainView; }
        }

        public override void SelectAll()
        {
            mStandardEventsGridView.SelectAll();
        }

        public override void SuspendBindings()
        {
            mStandardEventsBS.RaiseListChangedEvents = false;
        }

    }
}
