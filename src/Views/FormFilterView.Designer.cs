namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    partial class FormFilterView
    {
        private System.ComponentModel.IContainer components;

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
        	this.mKeywordFilter = new OblaVo.Filters.Controls.TextFilter();
        	this.mShowArchived = new DevExpress.XtraEditors.CheckEdit();
        	((System.ComponentModel.ISupportInitialize)(this.mShowArchived.Properties)).BeginInit();
        	this.SuspendLayout();
            // 
            // mKeywordFilter
            // 
            this.mKeywordFilter.Code = OblaVo.Filters.Conditions.Operator.Contains;
            this.mKeywordFilter.Condition = null;
            this.mKeywordFilter.DisplayFields = "";
            this.mKeywordFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.mKeywordFilter.FieldName = "ReportForm.FormName,ReportForm.Description";
            this.mKeywordFilter.Location = new System.Drawing.Point(0, 0);
            this.mKeywordFilter.Name = "mKeywordFilter";
            this.mKeywordFilter.Padding = new System.Windows.Forms.Padding(2);
            this.mKeywordFilter.SelectedFieldNames = "ReportForm.FormName;ReportForm.Description";
            this.mKeywordFilter.Size = new System.Drawing.Size(178, 42);
            this.mKeywordFilter.TabIndex = 10;
            this.mKeywordFilter.Title = "Keywords";
            this.mKeywordFilter.TitleAlign = System.Drawing.ContentAlignment.TopLeft;
            this.mKeywordFilter.TitleDock = System.Windows.Forms.DockStyle.Top;
            // 
            // mShowArchived
            // 
            this.mShowArchived.Dock = System.Windows.Forms.DockStyle.Top;
            this.mShowArchived.Location = new System.Drawing.Point(0, 42);
            this.mShowArchived.Name = "mShowArchived";
            this.mShowArchived.Properties.Caption = "Show archived forms";
            this.mShowArchived.Size = new System.Drawing.Size(178, 19);
            this.mShowArchived.TabIndex = 12;
            // 
            // FormFilterView
            // 
            this.AdvancedIsVisible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.mXtraScrollableControl.Controls.Add(this.mShowArchived);
            this.mXtraScrollableControl.Controls.Add(this.mKeywordFilter);
            this.Name = "FormFilterView";
            this.Size = new System.Drawing.Size(178, 132);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mKeywordFilter, 0);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mShowArchived, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mShowArchived.Properties)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
