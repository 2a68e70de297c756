namespace OblaVo.Bacchus.Windows.Occurrences.RiskAssessmentTemplates
{
	partial class AddEditYValueDialog : OblaVo.Bacchus.Common.Windows.Core.BaseDialog
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private DevExpress.XtraEditors.TextEdit mYAxisNameTextEdit;
		private DevExpress.XtraEditors.LabelControl labelControl2;
		private DevExpress.XtraEditors.LabelControl labelControl1;
		private DevExpress.XtraGrid.GridControl mYValuesGridControl;
		private DevExpress.XtraGrid.Views.Grid.GridView mYValuesGridView;
		private DevExpress.XtraGrid.Columns.GridColumn mXValuesRowNumColumn;
		private DevExpress.XtraGrid.Columns.GridColumn mXValuesNameColumn;
    private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit1;
		private DevExpress.XtraGrid.Columns.GridColumn mXValuesDescriptionColumn;
		private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit repositoryItemTextEdit2;
		private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				UnbindObject();
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.mYAxisNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.mYValuesGridControl = new DevExpress.XtraGrid.GridControl();
			this.mYValuesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mXValuesRowNumColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mXValuesNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.mXValuesDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemTextEdit2 = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
			this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mYAxisNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mYValuesGridControl)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mYValuesGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
			this.SuspendLayout();
			// 
			// mButtonPanel
			// 
			this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.mButtonPanel.Appearance.Options.UseBackColor = true;
			this.mButtonPanel.Location = new System.Drawing.Point(0, 353);
			this.mButtonPanel.Size = new System.Drawing.Size(298, 47);
			// 
			// mYAxisNameTextEdit
			// 
			this.mYAxisNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mYAxisNameTextEdit.Location = new System.Drawing.Point(91, 64);
			this.mYAxisNameTextEdit.Name = "mYAxisNameTextEdit";
			this.mYAxisNameTextEdit.Size = new System.Drawing.Size(185, 20);
			this.mYAxisNameTextEdit.TabIndex = 10;
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(26, 67);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(59, 13);
			this.labelControl2.TabIndex = 9;
			this.labelControl2.Text = "Y Axis Name";
			// 
			// labelControl1
			// 
			this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
			this.labelControl1.Location = new System.Drawing.Point(22, 12);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(254, 39);
			this.labelControl1.TabIndex = 8;
			this.labelControl1.Text = "Enter values for the Y axis of the matrix directly into the grid below. Descripti" +
				"on is optional, if defined it is displayed when using the matrix.";
			// 
			// mYValuesGridControl
			// 
			this.mYValuesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mYValuesGridControl.Location = new System.Drawing.Point(22, 88);
			this.mYValuesGridControl.MainView = this.mYValuesGridView;
			this.mYValuesGridControl.Name = "mYValuesGridControl";
			this.mYValuesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemTextEdit1,
            this.repositoryItemSpinEdit1,
            this.repositoryItemTextEdit2});
			this.mYValuesGridControl.Size = new System.Drawing.Size(254, 237);
			this.mYValuesGridControl.TabIndex = 7;
			this.mYValuesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mYValuesGridView});
			this.mYValuesGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mYValuesGridControl_EditorKeyDown);
			// 
			// mYValuesGridView
			// 
			this.mYValuesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mXValuesRowNumColumn,
            this.mXValuesNameColumn,
            this.mXValuesDescriptionColumn});
			this.mYValuesGridView.GridControl = this.mYValuesGridControl;
			this.mYValuesGridView.Name = "mYValuesGridView";
			this.mYValuesGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
			this.mYValuesGridView.OptionsCustomization.AllowColumnMoving = false;
			this.mYValuesGridView.OptionsCustomization.AllowFilter = false;
			this.mYValuesGridView.OptionsCustomization.AllowGroup = false;
			this.mYValuesGridView.OptionsCustomization.AllowSort = false;
			this.mYValuesGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
			this.mYValuesGridView.OptionsView.ShowDetailButtons = false;
			this.mYValuesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
			this.mYValuesGridView.OptionsView.ShowGroupPanel = false;
			this.mYValuesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
			this.mYValuesGridView.OptionsView.ShowIndicator = false;
			this.mYValuesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mXValuesRowNumColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			// 
			// mXValuesRowNumColumn
			// 
			this.mXValuesRowNumColumn.Caption = "Row#";
			this.mXValuesRowNumColumn.FieldName = "SortOrder";
			this.mXValuesRowNumColumn.Name = "mXValuesRowNumColumn";
			this.mXValuesRowNumColumn.OptionsColumn.AllowEdit = false;
			this.mXValuesRowNumColumn.OptionsColumn.AllowFocus = false;
			this.mXValuesRowNumColumn.OptionsColumn.AllowMove = false;
			this.mXValuesRowNumColumn.OptionsColumn.AllowSize = false;
			this.mXValuesRowNumColumn.OptionsColumn.FixedWidth = true;
			this.mXValuesRowNumColumn.OptionsColumn.ReadOnly = true;
			this.mXValuesRowNumColumn.Visible = true;
			this.mXValuesRowNumColumn.VisibleIndex = 0;
			this.mXValuesRowNumColumn.Width = 53;
			// 
			// mXValuesNameColumn
			// 
			this.mXValuesNameColumn.Caption = "Value";
			this.mXValuesNameColumn.ColumnEdit = this.repositoryItemTextEdit1;
			this.mXValuesNameColumn.FieldName = "Name";
			this.mXValuesNameColumn.Name = "mXValuesNameColumn";
			this.mXValuesNameColumn.Visible = true;
			this.mXValuesNameColumn.VisibleIndex = 1;
			this.mXValuesNameColumn.Width = 79;
			// 
			// repositoryItemTextEdit1
			// 
			this.repositoryItemTextEdit1.AutoHeight = false;
			this.repositoryItemTextEdit1.Name = "repositoryItemTextEdit1";
			// 
			// mXValuesDescriptionColumn
			// 
			this.mXValuesDescriptionColumn.Caption = "Description";
			this.mXValuesDescriptionColumn.ColumnEdit = this.repositoryItemTextEdit2;
			this.mXValuesDescriptionColumn.FieldName = "Description";
			this.mXValuesDescriptionColumn.Name = "mXValuesDescriptionColumn";
			this.mXValuesDescriptionColumn.Visible = true;
			this.mXValuesDescriptionColumn.VisibleIndex = 2;
			this.mXValuesDescriptionColumn.Width = 82;
			// 
			// repositoryItemTextEdit2
			// 
			this.repositoryItemTextEdit2.AutoHeight = false;
			this.repositoryItemTextEdit2.Name = "repositoryItemTextEdit2";
			// 
			// repositoryItemSpinEdit1
			// 
			this.repositoryItemSpinEdit1.AutoHeight = false;
			this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
			this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
			// 
			// AddEditYValueDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(298, 400);
			this.Controls.Add(this.mYAxisNameTextEdit);
			this.Controls.Add(this.labelControl2);
			this.Controls.Add(this.labelControl1);
			this.Controls.Add(this.mYValuesGridControl);
			this.MinimizeBox = false;
			this.Name = "AddEditYValueDialog";
			this.Text = "Risk Matrix - Edit Y Values";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.AddEditYValueDialog_FormClosing);
			this.Load += new System.EventHandler(this.AddEditYValueDialog_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddEditYValueDialog_HelpRequested);
			this.Controls.SetChildIndex(this.mButtonPanel, 0);
			this.Controls.SetChildIndex(this.mYValuesGridControl, 0);
			this.Controls.SetChildIndex(this.labelControl1, 0);
			this.Controls.SetChildIndex(this.labelControl2, 0);
			this.Controls.SetChildIndex(this.mYAxisNameTextEdit, 0);
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mYAxisNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mYValuesGridControl)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mYValuesGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemTextEdit2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
