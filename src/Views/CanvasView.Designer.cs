namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    partial class CanvasView
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                DropEventHandlers();
                this.mCanvasDataLayoutControl.Click -= new System.EventHandler(this.mCanvasDataLayoutControl_Click);
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.panel1 = new System.Windows.Forms.Panel();
            this.mTitlePanelControl = new DevExpress.XtraEditors.PanelControl();
            this.mFormNameLabel = new DevExpress.XtraEditors.LabelControl();
            this.mCanvasScrollableControl = new DevExpress.XtraEditors.XtraScrollableControl();
            this.mCanvasDataLayoutControl = new DevExpress.XtraDataLayout.DataLayoutControl();
            this.mRootControlGroup = new DevExpress.XtraLayout.LayoutControlGroup();
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.toolTipController1 = new DevExpress.Utils.ToolTipController(this.components);
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mTitlePanelControl)).BeginInit();
            this.mTitlePanelControl.SuspendLayout();
            this.mCanvasScrollableControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCanvasDataLayoutControl)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRootControlGroup)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Transparent;
            this.panel1.Controls.Add(this.mTitlePanelControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(579, 23);
            this.panel1.TabIndex = 0;
            // 
            // mTitlePanelControl
            // 
            this.mTitlePanelControl.Appearance.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.mTitlePanelControl.Appearance.Options.UseBackColor = true;
            this.mTitlePanelControl.Controls.Add(this.mFormNameLabel);
            this.mTitlePanelControl.Location = new System.Drawing.Point(0, 0);
            this.mTitlePanelControl.Name = "mTitlePanelControl";
            this.mTitlePanelControl.Size = new System.Drawing.Size(579, 23);
            this.mTitlePanelControl.TabIndex = 2;
            // 
            // mFormNameLabel
            // 
            this.mFormNameLabel.Appearance.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mFormNameLabel.Appearance.ForeColor = System.Drawing.Color.White;
            this.mFormNameLabel.Appearance.Options.UseFont = true;
            this.mFormNameLabel.Appearance.Options.UseForeColor = true;
            this.mFormNameLabel.Location = new System.Drawing.Point(5, 1);
            this.mFormNameLabel.Name = "mFormNameLabel";
            this.mFormNameLabel.Size = new System.Drawing.Size(121, 16);
            this.mFormNameLabel.TabIndex = 1;
            this.mFormNameLabel.Text = "Default Form Name";
            // 
            // mCanvasScrollableControl
            // 
            this.mCanvasScrollableControl.Controls.Add(this.mCanvasDataLayoutControl);
            this.mCanvasScrollableControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mCanvasScrollableControl.Location = new System.Drawing.Point(0, 23);
            this.mCanvasScrollableControl.LookAndFeel.SkinName = "Black";
            this.mCanvasScrollableControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mCanvasScrollableControl.Name = "mCanvasScrollableControl";
            this.mCanvasScrollableControl.Size = new System.Drawing.Size(579, 518);
            this.mCanvasScrollableControl.TabIndex = 1;
            // 
            // mCanvasDataLayoutControl
            // 
            this.mCanvasDataLayoutControl.AllowCustomizationMenu = false;
            this.mCanvasDataLayoutControl.AllowDrop = true;
            this.mCanvasDataLayoutControl.Appearance.DisabledLayoutGroupCaption.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mCanvasDataLayoutControl.Appearance.DisabledLayoutGroupCaption.Options.UseForeColor = true;
            this.mCanvasDataLayoutControl.Appearance.DisabledLayoutItem.ForeColor = System.Drawing.SystemColors.GrayText;
            this.mCanvasDataLayoutControl.Appearance.DisabledLayoutItem.Options.UseForeColor = true;
            this.mCanvasDataLayoutControl.Location = new System.Drawing.Point(0, 0);
            this.mCanvasDataLayoutControl.LookAndFeel.SkinName = "Blue";
            this.mCanvasDataLayoutControl.LookAndFeel.UseDefaultLookAndFeel = false;
            this.mCanvasDataLayoutControl.Margin = new System.Windows.Forms.Padding(0);
            this.mCanvasDataLayoutControl.Name = "mCanvasDataLayoutControl";
            this.mCanvasDataLayoutControl.OptionsItemText.TextAlignMode = DevExpress.XtraLayout.TextAlignMode.CustomSize;
            this.mCanvasDataLayoutControl.OptionsView.AllowItemSkinning = false;
            this.mCanvasDataLayoutControl.OptionsView.DrawItemBorders = true;
            this.mCanvasDataLayoutControl.OptionsView.EnableIndentsInGroupsWithoutBorders = true;
            this.mCanvasDataLayoutControl.Root = this.mRootControlGroup;
            this.mCanvasDataLayoutControl.Size = new System.Drawing.Size(800, 600);
            this.mCanvasDataLayoutControl.TabIndex = 0;
            this.mCanvasDataLayoutControl.Text = "FormDataLayoutControl";
            this.mCanvasDataLayoutControl.ToolTipController = this.toolTipController1;
            // 
            // mRootControlGroup
            // 
            this.mRootControlGroup.CustomizationFormText = "mRootControlGroup";
            this.mRootControlGroup.Location = new System.Drawing.Point(0, 0);
            this.mRootControlGroup.Name = "mRootControlGroup";
            this.mRootControlGroup.OptionsItemText.TextToControlDistance = 2;
            this.mRootControlGroup.Size = new System.Drawing.Size(800, 600);
            this.mRootControlGroup.Spacing = new DevExpress.XtraLayout.Utils.Padding(0, 0, 0, 0);
            this.mRootControlGroup.Text = "mRootControlGroup";
            this.mRootControlGroup.TextVisible = false;
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // CanvasView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mCanvasScrollableControl);
            this.Controls.Add(this.panel1);
            this.LookAndFeel.SkinName = "Black";
            this.LookAndFeel.UseDefaultLookAndFeel = false;
            this.Name = "CanvasView";
            this.Size = new System.Drawing.Size(579, 541);
            this.Resize += new System.EventHandler(this.CanvasView_Resize);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mTitlePanelControl)).EndInit();
            this.mTitlePanelControl.ResumeLayout(false);
            this.mTitlePanelControl.PerformLayout();
            this.mCanvasScrollableControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.mCanvasDataLayoutControl)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRootControlGroup)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel panel1;
        private DevExpress.XtraEditors.LabelControl mFormNameLabel;
        private DevExpress.XtraEditors.XtraScrollableControl mCanvasScrollableControl;
        private DevExpress.XtraEditors.PanelControl mTitlePanelControl;
        private DevExpress.XtraDataLayout.DataLayoutControl mCanvasDataLayoutControl;
        private DevExpress.XtraLayout.LayoutControlGroup mRootControlGroup;
        private System.Windows.Forms.ErrorProvider mErrorProvider;
        private DevExpress.Utils.ToolTipController toolTipController1;
    }
}
