namespace OblaVo.Bacchus.Windows.Occurrences
{
    partial class DeleteStagePrompt
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the unmanaged resources used by the Form and optionally releases the managed resources.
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mActionsLabel = new System.Windows.Forms.Label();
            this.mFindingsAlert = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFindingsAlert)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 90);
            this.mButtonPanel.Size = new System.Drawing.Size(392, 47);
            // 
            // mActionsLabel
            // 
            this.mActionsLabel.Location = new System.Drawing.Point(32, 23);
            this.mActionsLabel.Name = "mActionsLabel";
            this.mActionsLabel.Size = new System.Drawing.Size(351, 47);
            this.mActionsLabel.TabIndex = 3;
            this.mActionsLabel.Text = "This Stage, its Stage Actions and Findings will be deleted. Team \r\nMembers will b" +
    "e removed. Any Risk Assessments or Classifications\r\nassociated with a deleted fi" +
    "nding will also be removed.";

            // 
            // mFindingsAlert
            // 
            this.mFindingsAlert.Location = new System.Drawing.Point(10, 24);
            this.mFindingsAlert.Name = "mFindingsAlert";
            this.mFindingsAlert.Size = new System.Drawing.Size(16, 16);
            this.mFindingsAlert.TabIndex = 5;
            this.mFindingsAlert.TabStop = false;
            // 
            // DeleteStagePrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(392, 137);
            this.Controls.Add(this.mFindingsAlert);
            this.Controls.Add(this.mActionsLabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "DeleteStagePrompt";
            this.Text = "Delete Stage Confirmation";
            this.Controls.SetChildIndex(this.mActionsLabel, 0);
            this.Controls.SetChildIndex(this.mFindingsAlert, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mFindingsAlert)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.Label mActionsLabel;
        private System.Windows.Forms.PictureBox mFindingsAlert;
    }
}
