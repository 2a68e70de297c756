namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    partial class FieldFilterView
    {
        private System.ComponentModel.IContainer components;

        private OblaVo.Filters.Controls.FlatLookupComboFilter mFieldCategoryFilter;
        private OblaVo.Filters.Controls.TextFilter mKeywordFilter;
        private DevExpress.XtraEditors.CheckEdit mShowArchived;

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
        	this.mFieldCategoryFilter = new OblaVo.Filters.Controls.FlatLookupComboFilter();
        	this.mKeywordFilter = new OblaVo.Filters.Controls.TextFilter();
        	this.mShowArchived = new DevExpress.XtraEditors.CheckEdit();
        	((System.ComponentModel.ISupportInitialize)(this.mShowArchived.Properties)).BeginInit();
        	this.SuspendLayout();
            // 
            // mFieldCategoryFilter
            // 
            this.mFieldCategoryFilter.Code = OblaVo.Filters.Conditions.Operator.Equals;
            this.mFieldCategoryFilter.Condition = null;
            this.mFieldCategoryFilter.DataSource = null;
            this.mFieldCategoryFilter.DisplayFields = "";
            this.mFieldCategoryFilter.DisplayMember = "Name";
            this.mFieldCategoryFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mFieldCategoryFilter.FieldName = "UIElement.FieldCategoryID";
            this.mFieldCategoryFilter.Location = new System.Drawing.Point(0, 0);
            this.mFieldCategoryFilter.Name = "mFieldCategoryFilter";
            this.mFieldCategoryFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mFieldCategoryFilter.Size = new System.Drawing.Size(171, 42);
            this.mFieldCategoryFilter.TabIndex = 9;
            this.mFieldCategoryFilter.Title = "Category";
            this.mFieldCategoryFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mFieldCategoryFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            this.mFieldCategoryFilter.ValueMember = "ID";
            // 
            // mKeywordFilter
            // 
            this.mKeywordFilter.Code = OblaVo.Filters.Conditions.Operator.Contains;
            this.mKeywordFilter.Condition = null;
            this.mKeywordFilter.DisplayFields = "";
            this.mKeywordFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mKeywordFilter.FieldName = "UIElement.FieldName";
            this.mKeywordFilter.Location = new System.Drawing.Point(0, 42);
            this.mKeywordFilter.Name = "mKeywordFilter";
            this.mKeywordFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mKeywordFilter.SelectedFieldNames = "";
            this.mKeywordFilter.Size = new System.Drawing.Size(171, 42);
            this.mKeywordFilter.TabIndex = 10;
            this.mKeywordFilter.Title = "Keyword";
            this.mKeywordFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mKeywordFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            // 
            // mShowArchived
            // 
            this.mShowArchived.Dock = System.Windows.Forms.DockStyle.Top;
            this.mShowArchived.Location = new System.Drawing.Point(0, 84);
            this.mShowArchived.Name = "mShowArchived";
            this.mShowArchived.Properties.Caption = "Show archived fields";
            this.mShowArchived.Size = new System.Drawing.Size(171, 19);
            this.mShowArchived.TabIndex = 11;
            // 
            // FieldFilterView
            // 
            this.AdvancedIsVisible = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.mXtraScrollableControl.Controls.Add(this.mShowArchived);
            this.mXtraScrollableControl.Controls.Add(this.mKeywordFilter);
            this.mXtraScrollableControl.Controls.Add(this.mFieldCategoryFilter);
            this.Name = "FieldFilterView";
            this.Size = new System.Drawing.Size(171, 220);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mFieldCategoryFilter, 0);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mKeywordFilter, 0);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mShowArchived, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mShowArchived.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
