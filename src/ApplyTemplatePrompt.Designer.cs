namespace OblaVo.Bacchus.Windows.Occurrences
{
    partial class ApplyTemplatePrompt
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support.
        /// </summary>
        private void InitializeComponent()
        {
            this.mTemplateLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 77);
            this.mButtonPanel.Size = new System.Drawing.Size(317, 47);
            // 
            // mTemplateLabel
            // 
            this.mTemplateLabel.Location = new System.Drawing.Point(12, 9);
            this.mTemplateLabel.Name = "mTemplateLabel";
            this.mTemplateLabel.Size = new System.Drawing.Size(296, 54);
            this.mTemplateLabel.TabIndex = 3;
            this.mTemplateLabel.Text = "Template Stages, Classifications and Risk Assessments will be appended to the record.\r\n\r\nContinue?\r\n";
            // 
            // ApplyTemplatePrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 124);
            this.Controls.Add(this.mTemplateLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ApplyTemplatePrompt";
            this.Text = "Apply Template?";
            this.Controls.SetChildIndex(this.mTemplateLabel, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label mTemplateLabel;
    }
}
