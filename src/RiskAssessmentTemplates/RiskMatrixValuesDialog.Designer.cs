using OblaVo.Bacchus.Windows.Occurrences.Properties;

namespace OblaVo.Bacchus.Windows.Occurrences.RiskAssessmentTemplates
{
    partial class RiskMatrixValuesDialog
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RiskMatrixValuesDialog));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mRiskValuesGridControl = new DevExpress.XtraGrid.GridControl();
            this.mRiskValuesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mXValuesRowNumColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mValueTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.mDescriptionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDescriptionTextEdit = new DevExpress.XtraEditors.Repository.RepositoryItemTextEdit();
            this.mDefaultActionColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.mDefaultActionLookupEdit = new DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit();
            this.repositoryItemSpinEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskValuesGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskValuesGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mValueTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDescriptionTextEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDefaultActionLookupEdit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 310);
            this.mButtonPanel.Size = new System.Drawing.Size(559, 47);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(23, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(519, 39);
            this.labelControl1.TabIndex = 8;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            // 
            // mRiskValuesGridControl
            // 
            this.mRiskValuesGridControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mRiskValuesGridControl.Location = new System.Drawing.Point(23, 57);
            this.mRiskValuesGridControl.MainView = this.mRiskValuesGridView;
            this.mRiskValuesGridControl.Name = "mRiskValuesGridControl";
            this.mRiskValuesGridControl.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.mValueTextEdit,
            this.repositoryItemSpinEdit1,
            this.mDescriptionTextEdit,
            this.mDefaultActionLookupEdit});
            this.mRiskValuesGridControl.Size = new System.Drawing.Size(519, 226);
            this.mRiskValuesGridControl.TabIndex = 7;
            this.mRiskValuesGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mRiskValuesGridView});
            this.mRiskValuesGridControl.KeyDown += new System.Windows.Forms.KeyEventHandler(this.mXValuesGridControl_EditorKeyDown);
            // 
            // mRiskValuesGridView
            // 
            this.mRiskValuesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mXValuesRowNumColumn,
            this.mDescriptionColumn,
            this.mDefaultActionColumn});
            this.mRiskValuesGridView.GridControl = this.mRiskValuesGridControl;
            this.mRiskValuesGridView.Name = "mRiskValuesGridView";
            this.mRiskValuesGridView.OptionsBehavior.EditorShowMode = DevExpress.Utils.EditorShowMode.Click;
            this.mRiskValuesGridView.OptionsCustomization.AllowColumnMoving = false;
            this.mRiskValuesGridView.OptionsCustomization.AllowFilter = false;
            this.mRiskValuesGridView.OptionsCustomization.AllowGroup = false;
            this.mRiskValuesGridView.OptionsCustomization.AllowSort = false;
            this.mRiskValuesGridView.OptionsView.NewItemRowPosition = DevExpress.XtraGrid.Views.Grid.NewItemRowPosition.Bottom;
            this.mRiskValuesGridView.OptionsView.ShowDetailButtons = false;
            this.mRiskValuesGridView.OptionsView.ShowFilterPanelMode = DevExpress.XtraGrid.Views.Base.ShowFilterPanelMode.Never;
            this.mRiskValuesGridView.OptionsView.ShowGroupPanel = false;
            this.mRiskValuesGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.mRiskValuesGridView.OptionsView.ShowIndicator = false;
            this.mRiskValuesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
            new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mXValuesRowNumColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
            // 
            // mXValuesRowNumColumn
            // 
            this.mXValuesRowNumColumn.Caption = "Value";
            this.mXValuesRowNumColumn.ColumnEdit = this.mValueTextEdit;
            this.mXValuesRowNumColumn.FieldName = "Name";
            this.mXValuesRowNumColumn.Name = "mXValuesRowNumColumn";
            this.mXValuesRowNumColumn.OptionsColumn.AllowMove = false;
            this.mXValuesRowNumColumn.OptionsColumn.AllowSize = false;
            this.mXValuesRowNumColumn.OptionsColumn.FixedWidth = true;
            this.mXValuesRowNumColumn.Visible = true;
            this.mXValuesRowNumColumn.VisibleIndex = 0;
            this.mXValuesRowNumColumn.Width = 91;
            // 
            // mValueTextEdit
            // 
            this.mValueTextEdit.AutoHeight = false;
            this.mValueTextEdit.Name = "mValueTextEdit";
            // 
            // mDescriptionColumn
            // 
            this.mDescriptionColumn.Caption = "Description";
            this.mDescriptionColumn.ColumnEdit = this.mDescriptionTextEdit;
            this.mDescriptionColumn.FieldName = "Description";
            this.mDescriptionColumn.Name = "mDescriptionColumn";
            this.mDescriptionColumn.Visible = true;
            this.mDescriptionColumn.VisibleIndex = 1;
            this.mDescriptionColumn.Width = 208;
            // 
            // mDescriptionTextEdit
            // 
            this.mDescriptionTextEdit.AutoHeight = false;
            this.mDescriptionTextEdit.Name = "mDescriptionTextEdit";
            // 
            // mDefaultActionColumn
            // 
            this.mDefaultActionColumn.Caption = "Suggested Action";
            this.mDefaultActionColumn.ColumnEdit = this.mDefaultActionLookupEdit;
            this.mDefaultActionColumn.FieldName = "DefaultActionID";
            this.mDefaultActionColumn.Name = "mDefaultActionColumn";
            this.mDefaultActionColumn.Visible = true;
            this.mDefaultActionColumn.VisibleIndex = 2;
            this.mDefaultActionColumn.Width = 218;
            // 
            // mDefaultActionLookupEdit
            // 
            this.mDefaultActionLookupEdit.AutoHeight = false;
            this.mDefaultActionLookupEdit.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mDefaultActionLookupEdit.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("Name", "Name")});
            this.mDefaultActionLookupEdit.DisplayMember = "Name";
            this.mDefaultActionLookupEdit.Name = "mDefaultActionLookupEdit";
            this.mDefaultActionLookupEdit.NullText = "";
            this.mDefaultActionLookupEdit.ShowHeader = false;
            this.mDefaultActionLookupEdit.ValueMember = "ID";
            // 
            // repositoryItemSpinEdit1
            // 
            this.repositoryItemSpinEdit1.AutoHeight = false;
            this.repositoryItemSpinEdit1.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.repositoryItemSpinEdit1.Name = "repositoryItemSpinEdit1";
            // 
            // RiskMatrixValuesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(559, 357);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.mRiskValuesGridControl);
            this.MinimizeBox = false;
            this.Name = "RiskMatrixValuesDialog";
            this.Text = "Risk Matrix - Edit Risk Values";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RiskMatrixValuesDialog_FormClosing);
            this.Load += new System.EventHandler(this.RiskMatrixValuesDialog_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.RiskMatrixValuesDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mRiskValuesGridControl, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskValuesGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRiskValuesGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mValueTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDescriptionTextEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDefaultActionLookupEdit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemSpinEdit1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraGrid.GridControl mRiskValuesGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView mRiskValuesGridView;
        private DevExpress.XtraGrid.Columns.GridColumn mXValuesRowNumColumn;
        private DevExpress.XtraGrid.Columns.GridColumn mDescriptionColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit mValueTextEdit;
        private DevExpress.XtraGrid.Columns.GridColumn mDefaultActionColumn;
        private DevExpress.XtraEditors.Repository.RepositoryItemTextEdit mDescriptionTextEdit;
        private DevExpress.XtraEditors.Repository.RepositoryItemSpinEdit repositoryItemSpinEdit1;
        private DevExpress.XtraEditors.Repository.RepositoryItemLookUpEdit mDefaultActionLookupEdit;
    }
}
