namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    partial class ClassificationListFilterView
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
            this.mShowArchivedCheck = new DevExpress.XtraEditors.CheckEdit();
            ((System.ComponentModel.ISupportInitialize)(this.mShowArchivedCheck.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mShowArchivedCheck
            // 
            this.mShowArchivedCheck.Dock = System.Windows.Forms.DockStyle.Top;
            this.mShowArchivedCheck.Location = new System.Drawing.Point(0, 0);
            this.mShowArchivedCheck.Name = "mShowArchivedCheck";
            this.mShowArchivedCheck.Properties.Caption = "Show archived lists";
            this.mShowArchivedCheck.Size = new System.Drawing.Size(168, 19);
            this.mShowArchivedCheck.TabIndex = 9;
            // 
            // ClassificationListFilterView
            // 
            this.AdvancedIsVisible = false;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.mXtraScrollableControl.Controls.Add(this.mShowArchivedCheck);
            this.Name = "ClassificationListFilterView";
            this.Size = new System.Drawing.Size(168, 66);
            this.mXtraScrollableControl.Controls.SetChildIndex(this.mShowArchivedCheck, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mShowArchivedCheck.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraEditors.CheckEdit mShowArchivedCheck;


    }
}
