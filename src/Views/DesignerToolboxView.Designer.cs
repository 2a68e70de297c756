namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    partial class DesignerToolboxView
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
            this.mToolboxGridControl = new DevExpress.XtraGrid.GridControl();
            this.mToolboxGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.mDisplayNameColumn = new DevExpress.XtraGrid.Columns.GridColumn();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mTitlePanel = new System.Windows.Forms.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.mToolboxGridControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolboxGridView)).BeginInit();
            this.mTitlePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mToolboxGridControl
            // 
            this.mToolboxGridControl.AllowDrop = true;
            this.mToolboxGridControl.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.mToolboxGridControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mToolboxGridControl.EmbeddedNavigator.Name = "";
            this.mToolboxGridControl.Location = new System.Drawing.Point(0, 25);
            this.mToolboxGridControl.MainView = this.mToolboxGridView;
            this.mToolboxGridControl.Margin = new System.Windows.Forms.Padding(0);
            this.mToolboxGridControl.Name = "mToolboxGridControl";
            this.mToolboxGridControl.Size = new System.Drawing.Size(235, 206);
            this.mToolboxGridControl.TabIndex = 3;
            this.mToolboxGridControl.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.mToolboxGridView});
            this.mToolboxGridControl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.mToolboxGridControl_MouseUp);
            this.mToolboxGridControl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.mToolboxGridControl_MouseMove);
            this.mToolboxGridControl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mToolboxGridControl_MouseDown);
            // 
            // mToolboxGridView
            // 
            this.mToolboxGridView.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mToolboxGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.mDisplayNameColumn});
            this.mToolboxGridView.GridControl = this.mToolboxGridControl;
            this.mToolboxGridView.Name = "mToolboxGridView";
            this.mToolboxGridView.OptionsBehavior.Editable = false;
            this.mToolboxGridView.OptionsSelection.EnableAppearanceFocusedCell = false;
            this.mToolboxGridView.OptionsSelection.EnableAppearanceHideSelection = false;
            this.mToolboxGridView.OptionsSelection.UseIndicatorForSelection = false;
            this.mToolboxGridView.OptionsView.ShowColumnHeaders = false;
            this.mToolboxGridView.OptionsView.ShowDetailButtons = false;
            this.mToolboxGridView.OptionsView.ShowGroupPanel = false;
            this.mToolboxGridView.OptionsView.ShowHorizontalLines = DevExpress.Utils.DefaultBoolean.False;
            this.mToolboxGridView.OptionsView.ShowIndicator = false;
            this.mToolboxGridView.OptionsView.ShowPreviewRowLines = DevExpress.Utils.DefaultBoolean.False;
            this.mToolboxGridView.OptionsView.ShowVerticalLines = DevExpress.Utils.DefaultBoolean.False;
            // 
            // mDisplayNameColumn
            // 
            this.mDisplayNameColumn.Caption = "Toolbox Item";
            this.mDisplayNameColumn.FieldName = "DisplayName";
            this.mDisplayNameColumn.Name = "mDisplayNameColumn";
            this.mDisplayNameColumn.Visible = true;
            this.mDisplayNameColumn.VisibleIndex = 0;
            // 
            // labelControl1
            // 
            this.labelControl1.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelControl1.Appearance.ForeColor = System.Drawing.Color.White;
            this.labelControl1.Appearance.Options.UseFont = true;
            this.labelControl1.Appearance.Options.UseForeColor = true;
            this.labelControl1.Location = new System.Drawing.Point(3, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(49, 16);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Toolbox";
            // 
            // mTitlePanel
            // 
            this.mTitlePanel.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.mTitlePanel.Controls.Add(this.labelControl1);
            this.mTitlePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mTitlePanel.Location = new System.Drawing.Point(0, 0);
            this.mTitlePanel.Margin = new System.Windows.Forms.Padding(0);
            this.mTitlePanel.Name = "mTitlePanel";
            this.mTitlePanel.Size = new System.Drawing.Size(235, 25);
            this.mTitlePanel.TabIndex = 4;
            // 
            // DesignerToolboxView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mToolboxGridControl);
            this.Controls.Add(this.mTitlePanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "DesignerToolboxView";
            this.Size = new System.Drawing.Size(235, 231);
            ((System.ComponentModel.ISupportInitialize)(this.mToolboxGridControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mToolboxGridView)).EndInit();
            this.mTitlePanel.ResumeLayout(false);
            this.mTitlePanel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private DevExpress.XtraGrid.GridControl mToolboxGridControl;
        private DevExpress.XtraGrid.Views.Grid.GridView mToolboxGridView;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private System.Windows.Forms.Panel mTitlePanel;
        private DevExpress.XtraGrid.Columns.GridColumn mDisplayNameColumn;
    }
}
