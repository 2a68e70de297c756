namespace OblaVo.Bacchus.Windows.Occurrences
{
    partial class AuditAssociatedNcPrompt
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            simpleButton1 = new DevExpress.XtraEditors.SimpleButton();
            mAuditLabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // simpleButton1
            // 
            simpleButton1.DialogResult = System.Windows.Forms.DialogResult.OK;
            simpleButton1.Location = new System.Drawing.Point(236, 83);
            simpleButton1.Name = "simpleButton1";
            simpleButton1.Size = new System.Drawing.Size(75, 23);
            simpleButton1.TabIndex = 0;
            simpleButton1.Text = "OK";
            // 
            // mAuditLabel
            // 
            mAuditLabel.Location = new System.Drawing.Point(21, 9);
            mAuditLabel.Name = "mAuditLabel";
            mAuditLabel.Size = new System.Drawing.Size(290, 71);
            mAuditLabel.TabIndex = 2;
            mAuditLabel.Text = "One or more records are referenced as Audit Findings. These must be disassociated from their related Audits before deletion.";
            // 
            // AuditAssociatedNcPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(323, 118);
            this.Controls.Add(mAuditLabel);
            this.Controls.Add(simpleButton1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AuditAssociatedNcPrompt";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Delete Record(s)";
            this.ResumeLayout(false);
        }

        #endregion

        private DevExpress.XtraEditors.SimpleButton simpleButton1;
        private System.Windows.Forms.Label mAuditLabel;
    }
}
