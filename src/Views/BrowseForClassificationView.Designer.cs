using OblaVo.Bacchus.Windows.OccurrencesControls;
namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	partial class BrowseForClassificationView
	{

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;


		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mBrowseTreeList = new DevExpress.XtraTreeList.TreeList();
            this.mCodeNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.mDescriptionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.mNameColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.mHiddenIDColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
            this.mBrowsingLabel = new DevExpress.XtraEditors.LabelControl();
            this.mClassificationListEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mOccurrenceTypeLabel = new OblaVo.Bacchus.Windows.OccurrencesControls.PopupListLinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.mBrowseTreeList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationListEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mBrowseTreeList
            // 
            this.mBrowseTreeList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mBrowseTreeList.Appearance.HideSelectionRow.BackColor = System.Drawing.SystemColors.Highlight;
            this.mBrowseTreeList.Appearance.HideSelectionRow.Options.UseBackColor = true;
            this.mBrowseTreeList.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.Simple;
            this.mBrowseTreeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
            this.mCodeNameColumn,
            this.mDescriptionColumn,
            this.mNameColumn,
            this.mHiddenIDColumn});
            this.mBrowseTreeList.Location = new System.Drawing.Point(3, 36);
            this.mBrowseTreeList.Name = "mBrowseTreeList";
            this.mBrowseTreeList.OptionsBehavior.AllowExpandOnDblClick = false;
            this.mBrowseTreeList.OptionsBehavior.Editable = false;
            this.mBrowseTreeList.OptionsMenu.EnableColumnMenu = false;
            this.mBrowseTreeList.OptionsMenu.EnableFooterMenu = false;
            this.mBrowseTreeList.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.mBrowseTreeList.OptionsSelection.MultiSelect = true;
            this.mBrowseTreeList.OptionsView.ShowFocusedFrame = false;
            this.mBrowseTreeList.OptionsView.ShowHorzLines = false;
            this.mBrowseTreeList.OptionsView.ShowIndicator = false;
            this.mBrowseTreeList.OptionsView.ShowVertLines = false;
            this.mBrowseTreeList.Size = new System.Drawing.Size(633, 269);
            this.mBrowseTreeList.TabIndex = 1;
            this.mBrowseTreeList.TreeLineStyle = DevExpress.XtraTreeList.LineStyle.None;
            this.mBrowseTreeList.SelectionChanged += new System.EventHandler(this.mBrowseTreeList_SelectionChanged);
            this.mBrowseTreeList.BeforeExpand += new DevExpress.XtraTreeList.BeforeExpandEventHandler(this.mBrowseTreeList_BeforeExpand);
            this.mBrowseTreeList.DoubleClick += new System.EventHandler(this.mBrowseTreeList_DoubleClick);
            // 
            // mCodeNameColumn
            // 
            this.mCodeNameColumn.Caption = "Code/Name";
            this.mCodeNameColumn.FieldName = "FriendlyName";
            this.mCodeNameColumn.Name = "mCodeNameColumn";
            this.mCodeNameColumn.SortOrder = System.Windows.Forms.SortOrder.Ascending;
            this.mCodeNameColumn.Visible = true;
            this.mCodeNameColumn.VisibleIndex = 0;
            this.mCodeNameColumn.Width = 174;
            // 
            // mDescriptionColumn
            // 
            this.mDescriptionColumn.Caption = "Description";
            this.mDescriptionColumn.FieldName = "Description";
            this.mDescriptionColumn.Name = "mDescriptionColumn";
            this.mDescriptionColumn.Visible = true;
            this.mDescriptionColumn.VisibleIndex = 1;
            this.mDescriptionColumn.Width = 438;
            // 
            // mNameColumn
            // 
            this.mNameColumn.Caption = "Name";
            this.mNameColumn.FieldName = "Name";
            this.mNameColumn.Name = "mNameColumn";
            this.mNameColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // mHiddenIDColumn
            // 
            this.mHiddenIDColumn.Caption = "ID";
            this.mHiddenIDColumn.FieldName = "ID";
            this.mHiddenIDColumn.Name = "mHiddenIDColumn";
            this.mHiddenIDColumn.OptionsColumn.ShowInCustomizationForm = false;
            // 
            // mBrowsingLabel
            // 
            this.mBrowsingLabel.Location = new System.Drawing.Point(16, 13);
            this.mBrowsingLabel.Name = "mBrowsingLabel";
            this.mBrowsingLabel.Size = new System.Drawing.Size(58, 13);
            this.mBrowsingLabel.TabIndex = 7;
            this.mBrowsingLabel.Text = "Browsing in:";
            // 
            // mClassificationListEdit
            // 
            this.mClassificationListEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mClassificationListEdit.Location = new System.Drawing.Point(80, 10);
            this.mClassificationListEdit.Name = "mClassificationListEdit";
            this.mClassificationListEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
            this.mClassificationListEdit.Size = new System.Drawing.Size(158, 19);
            this.mClassificationListEdit.TabIndex = 6;
            // 
            // mOccurrenceTypeLabel
            // 
            this.mOccurrenceTypeLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mOccurrenceTypeLabel.Location = new System.Drawing.Point(244, 11);
            this.mOccurrenceTypeLabel.Name = "mOccurrenceTypeLabel";
            this.mOccurrenceTypeLabel.Size = new System.Drawing.Size(350, 18);
            this.mOccurrenceTypeLabel.TabIndex = 11;
            // 
            // BrowseForClassificationView
            // 
            this.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.Appearance.Options.UseBackColor = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mOccurrenceTypeLabel);
            this.Controls.Add(this.mBrowsingLabel);
            this.Controls.Add(this.mClassificationListEdit);
            this.Controls.Add(this.mBrowseTreeList);
            this.Name = "BrowseForClassificationView";
            this.Size = new System.Drawing.Size(642, 308);
            ((System.ComponentModel.ISupportInitialize)(this.mBrowseTreeList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClassificationListEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion

        private DevExpress.XtraTreeList.TreeList mBrowseTreeList;
        private DevExpress.XtraTreeList.Columns.TreeListColumn mCodeNameColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn mDescriptionColumn;
        private DevExpress.XtraTreeList.Columns.TreeListColumn mNameColumn;
        private DevExpress.XtraEditors.LabelControl mBrowsingLabel;
        private DevExpress.XtraEditors.LookUpEdit mClassificationListEdit;
        private PopupListLinkLabel mOccurrenceTypeLabel;
        private DevExpress.XtraTreeList.Columns.TreeListColumn mHiddenIDColumn;

	}
}
