namespace OblaVo.Bacchus.Windows.Occurrences.OccurrenceProperties
{
    partial class OccurrencePropertiesDialog
    {
        private System.ComponentModel.IContainer components;
        private OblaVo.Bacchus.Common.Customisation.TokenCustomiser mTextTokenCustomiser;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // mPropertiesPages
            // 
            this.mPropertiesPages.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left;
            this.mPropertiesPages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mPropertiesPages.Size = new System.Drawing.Size(592, 499);
            this.mTextTokenCustomiser.SetTokenFormat(this.mPropertiesPages, null);
            // 
            // mCancelButton
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mCancelButton, null);
            // 
            // mOkButton
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mOkButton, null);
            // 
            // mApplyButton
            // 
            this.mTextTokenCustomiser.SetTokenFormat(this.mApplyButton, null);
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mTextTokenCustomiser.SetTokenFormat(this.mButtonPanel, null);
            // 
            // mTextTokenCustomiser
            // 
            this.mTextTokenCustomiser.PropertyName = "Text";
            // 
            // OccurrencePropertiesDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(592, 546);
            this.Name = "OccurrencePropertiesDialog";
            this.mTextTokenCustomiser.SetTokenFormat(this, "{Occurrence} Properties");
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
