namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	partial class UsedFieldListView
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
			this.mToolTipController = new DevExpress.Utils.ToolTipController(this.components);
			this.mTitlePanel = new System.Windows.Forms.Panel();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.mDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mCategoryColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mFieldGridControl = new DevExpress.XtraGrid.GridControl();
			this.mFieldGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mUIElementColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mTitlePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mFieldGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mFieldGridView)).BeginInit();
			this.SuspendLayout();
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
			this.mTitlePanel.TabIndex = 4;
			// 
			// labelControl1
			// 
			this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
			this.labelControl1.Appearance.Options.UseFont = true;
			this.labelControl1.Appearance.Options.UseForeColor = true;
			this.labelControl1.Location = new System.Drawing.Point(3, 3);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(98, 16);
			this.labelControl1.TabIndex = 0;
			this.labelControl1.Text = "Used Field Bank";
			// 
			// mDescriptionColumn
			// 
			this.mDescriptionColumn.Caption = "Default Label";
			this.mDescriptionColumn.FieldName = "DefaultLabel";
			this.mDescriptionColumn.Name = "mDescriptionColumn";
			// 
			// mCategoryColumn
			// 
			this.mCategoryColumn.FieldName = "CategoryName";
			this.mCategoryColumn.Name = "mCategoryColumn";
			this.mCategoryColumn.OptionsFilter.AllowAutoFilter = false;
			// 
			// mFieldGridControl
			// 
			this.mFieldGridControl.AllowDrop = true;
			this.mFieldGridControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.mFieldGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.mFieldGridControl.EmbeddedNavigator.Name = "";
			this.mFieldGridControl.Location = new System.Drawing.Point(0, 0);
			this.mFieldGridControl.MainView = this.mFieldGridView;
			this.mFieldGridControl.Margin = new System.Windows.Forms.Padding(0);
			this.mFieldGridControl.Name = "mFieldGridControl";
			this.mFieldGridControl.Size = new System.Drawing.Size(278, 257);
			this.mFieldGridControl.TabIndex = 3;
			this.mFieldGridControl.ToolTipController = this.mToolTipController;
			this.mFieldGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mFieldGridView});
			// 
			// mFieldGridView
			// 
			this.mFieldGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mUIElementColumn,
            this.mCategoryColumn,
            this.mDescriptionColumn});
			this.mFieldGridView.GridControl = this.mFieldGridControl;
			this.mFieldGridView.GroupCount = 1;
			this.mFieldGridView.GroupFormat = "{0} [#image]{1} {2}";
			this.mFieldGridView.Name = "mFieldGridView";
			this.mFieldGridView.OptionsBehavior.Editable = false;
			this.mFieldGridView.OptionsFilter.AllowColumnMRUFilterList = false;
			this.mFieldGridView.OptionsFilter.AllowFilterEditor = false;
			this.mFieldGridView.OptionsFilter.AllowMRUFilterList = false;
			this.mFieldGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
			this.mFieldGridView.OptionsSelection.EnableAppearanceHideSelection = false;
			this.mFieldGridView.OptionsSelection.UseIndicatorForSelection = false;
			this.mFieldGridView.OptionsView.ShowAutoFilterRow = true;
			this.mFieldGridView.OptionsView.ShowColumnHeaders = false;
			this.mFieldGridView.OptionsView.ShowDetailButtons = false;
			this.mFieldGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.mFieldGridView.OptionsView.ShowGroupPanel = false;
			this.mFieldGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.mFieldGridView.OptionsView.ShowIndicator = false;
			this.mFieldGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mCategoryColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.mFieldGridView.Click += new System.EventHandler(this.mFieldGridView_Click);
			// 
			// mUIElementColumn
			// 
			this.mUIElementColumn.Caption = "Field Name";
			this.mUIElementColumn.FieldName = "FieldName";
			this.mUIElementColumn.Name = "mUIElementColumn";
			this.mUIElementColumn.OptionsColumn.ShowCaption = false;
			this.mUIElementColumn.Visible = true;
			this.mUIElementColumn.VisibleIndex = 0;
			// 
			// UsedFieldListView
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mFieldGridControl);
			this.Controls.Add(this.mTitlePanel);
			this.Name = "UsedFieldListView";
			this.Size = new System.Drawing.Size(278, 257);
			this.mToolTipController.SetSuperTip(this, null);
			this.mTitlePanel.ResumeLayout(false);
			this.mTitlePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mFieldGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mFieldGridView)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

        private DevExpress.XtraDataLayout.DataLayoutControl mLayoutControl;
        private DevExpress.Utils.ToolTipController mToolTipController;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Panel mTitlePanel;
        private DevExpress.XtraGrid.Columns.GridColumn mDescriptionColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mCategoryColumn;
		private DevExpress.XtraGrid.GridControl mFieldGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView mFieldGridView;
		private DevExpress.XtraGrid.Columns.GridColumn mUIElementColumn;

	}
}
