using OblaVo.Bacchus.Common.Windows.ManagedLists;
using DevExpress.XtraEditors;
using System.Windows.Forms;
using System;
namespace OblaVo.Bacchus.Windows.Occurrences.ManagedLists
{
    partial class EditClassificationItemDialog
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
            this.mCodePanel = new System.Windows.Forms.Panel();
            this.mCodeLabel = new System.Windows.Forms.Label();
            this.mCodeEdit = new DevExpress.XtraEditors.TextEdit();
            this.mClassificationPanel = new System.Windows.Forms.Panel();
            this.mDescriptionLabel = new System.Windows.Forms.Label();
            this.mDescriptionEdit = new DevExpress.XtraEditors.MemoEdit();
            this.mNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.mNameLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            this.mCodePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCodeEdit.Properties)).BeginInit();
            this.mClassificationPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDescriptionEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNameEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 143);
            this.mButtonPanel.Size = new System.Drawing.Size(484, 47);
            // 
            // mCodePanel
            // 
            this.mCodePanel.Controls.Add(this.mCodeLabel);
            this.mCodePanel.Controls.Add(this.mCodeEdit);
            this.mCodePanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.mCodePanel.Location = new System.Drawing.Point(0, 0);
            this.mCodePanel.Name = "mCodePanel";
            this.mCodePanel.Size = new System.Drawing.Size(484, 32);
            this.mCodePanel.TabIndex = 0;
            // 
            // mCodeLabel
            // 
            this.mCodeLabel.AutoSize = true;
            this.mCodeLabel.Location = new System.Drawing.Point(33, 11);
            this.mCodeLabel.Name = "mCodeLabel";
            this.mCodeLabel.Size = new System.Drawing.Size(32, 13);
            this.mCodeLabel.TabIndex = 1;
            this.mCodeLabel.Text = "Code";
            // 
            // mCodeEdit
            // 
            this.mCodeEdit.Location = new System.Drawing.Point(71, 8);
            this.mCodeEdit.Name = "mCodeEdit";
            this.mCodeEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.False;
            this.mCodeEdit.Size = new System.Drawing.Size(120, 20);
            this.mCodeEdit.TabIndex = 0;
            // 
            // mClassificationPanel
            // 
            this.mClassificationPanel.Controls.Add(this.mDescriptionLabel);
            this.mClassificationPanel.Controls.Add(this.mDescriptionEdit);
            this.mClassificationPanel.Controls.Add(this.mNameEdit);
            this.mClassificationPanel.Controls.Add(this.mNameLabel);
            this.mClassificationPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mClassificationPanel.Location = new System.Drawing.Point(0, 32);
            this.mClassificationPanel.Name = "mClassificationPanel";
            this.mClassificationPanel.Size = new System.Drawing.Size(484, 111);
            this.mClassificationPanel.TabIndex = 1;
            // 
            // mDescriptionLabel
            // 
            this.mDescriptionLabel.AutoSize = true;
            this.mDescriptionLabel.Location = new System.Drawing.Point(5, 34);
            this.mDescriptionLabel.Name = "mDescriptionLabel";
            this.mDescriptionLabel.Size = new System.Drawing.Size(60, 13);
            this.mDescriptionLabel.TabIndex = 2;
            this.mDescriptionLabel.Text = "Description";
            // 
            // mDescriptionEdit
            // 
            this.mDescriptionEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDescriptionEdit.Location = new System.Drawing.Point(71, 32);
            this.mDescriptionEdit.Name = "mDescriptionEdit";
            this.mDescriptionEdit.Size = new System.Drawing.Size(394, 64);
            this.mDescriptionEdit.TabIndex = 3;
            // 
            // mNameEdit
            // 
            this.mNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mNameEdit.Location = new System.Drawing.Point(71, 6);
            this.mNameEdit.Name = "mNameEdit";
            this.mNameEdit.Size = new System.Drawing.Size(232, 20);
            this.mNameEdit.TabIndex = 1;
            // 
            // mNameLabel
            // 
            this.mNameLabel.AutoSize = true;
            this.mNameLabel.Location = new System.Drawing.Point(31, 9);
            this.mNameLabel.Name = "mNameLabel";
            this.mNameLabel.Size = new System.Drawing.Size(34, 13);
            this.mNameLabel.TabIndex = 0;
            this.mNameLabel.Text = "Name";
            // 
            // EditClassificationItemDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 190);
            this.Controls.Add(this.mClassificationPanel);
            this.Controls.Add(this.mCodePanel);
            this.MinimumSize = new System.Drawing.Size(492, 218);
            this.Name = "EditClassificationItemDialog";
            this.Text = "Edit Item";
            this.Load += new System.EventHandler(this.EditClassificationItemDialog_Load);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mCodePanel, 0);
            this.Controls.SetChildIndex(this.mClassificationPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            this.mCodePanel.ResumeLayout(false);
            this.mCodePanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mCodeEdit.Properties)).EndInit();
            this.mClassificationPanel.ResumeLayout(false);
            this.mClassificationPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mDescriptionEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNameEdit.Properties)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Panel mCodePanel;
        private TextEdit mCodeEdit;
        private Label mCodeLabel;
        private Panel mClassificationPanel;
        private Label mDescriptionLabel;
        private MemoEdit mDescriptionEdit;
        private TextEdit mNameEdit;
        private Label mNameLabel;
    }
}
