/*
 * A dialog for creating or editing a classification list. BindClassificationList binds the name
 * editor to a ClassificationListType and sets the radio buttons from its SortType. SetValues later
 * writes the chosen sort type back to that same object, so it must run after binding. The mBinding
 * flag stops the no-code radio handler from overriding the panel states that binding sets.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class AddEditClassificationListDialog : BaseDialog
    {
        /// <summary>
        /// True only inside BindClassificationList's try block, so the CheckedChanged events raised
        /// by setting radio buttons there leave mNonCodePanel.Enabled as the switch sets it.
        /// </summary>
        private bool mBinding = false;
        /// <summary>
        /// Set by BindClassificationList and written to by SetValues; calling SetValues before any
        /// bind dereferences null.
        /// </summary>
        private ClassificationListType mListType;

        public AddEditClassificationListDialog()
        {
            InitializeComponent();

            // Magenta pixels are made transparent before the bitmap is turned into the window icon
            // handle.
            Bitmap icon = OccurrenceModuleResources.ICN_C_007;
            icon.MakeTransparent(Color.Magenta);

            Icon = Icon.FromHandle(icon.GetHicon());
        }

        internal void BindClassificationList(ClassificationListType listType)
        {
            mListType = listType;

            mBinding = true;

            try
            {
                // WinForms rejects a second binding to the same control property, so binding again
                // needs ClearDataBindings first.
                mNameEdit.DataBindings.Add("EditValue", listType, "Name");

                // A new list may still choose between code and no-code, so every option stays
                // enabled and the current SortType only picks the defaults.
                if (listType.IsNew)
                {
                    switch (listType.SortType)
                    {
                        case ClassificationListSortType.Code:
                            mNonCodePanel.Enabled = false;
                            mCodeRadioButton.Checked = true;

                            break;
                        case ClassificationListSortType.Name:
                            mNonCodePanel.Enabled = true;
                            mNoCodeRadioButton.Checked = true;
                            mNameRadioButton.Checked = true;

                            break;
                        case ClassificationListSortType.Manual:
                            mNonCodePanel.Enabled = true;
                            mNoCodeRadioButton.Checked = true;
                            mManualRadioButton.Checked = true;

                            break;
                    }
                }
                else
                {
                    // A saved code list cannot change its sort type, so the whole choice panel is
                    // hidden and the dialog shrinks by its height (114 at design size).
                    if (listType.SortType == ClassificationListSortType.Code)
                    {
                        mListTypePanel.Visible = false;
                        mCodeRadioButton.Checked = true;

                        Size = new Size(Width, Height - mListTypePanel.Height);
                    }
                    else
                    {
                        mNonCodePanel.Enabled = true;
                        // A saved non-code list cannot switch to a code list, so only the
                        // Name/Manual choice inside mNonCodePanel stays editable.
                        mNoCodeRadioButton.Enabled = mCodeRadioButton.Enabled = false;

                        mNoCodeRadioButton.Checked = true;

                        if (listType.SortType == ClassificationListSortType.Name)
                        {
                            mNameRadioButton.Checked = true;
                        }
                        else
                        {
                            mManualRadioButton.Checked = true;
                        }
                    }
                }
            }
            finally
            {
                mBinding = false;
            }
        }

        internal void ClearDataBindings()
        {
            mNameEdit.DataBindings.Clear();
        }

        /// <summary>
        /// Code wins, then Manual; any other state, including no-code with no sub-option checked,
        /// falls through to Name.
        /// </summary>
        internal void SetValues()
        {
            if (mCodeRadioButton.Checked)
            {
                mListType.SortType = ClassificationListSortType.Code;
            }
            else if (mManualRadioButton.Checked)
            {
                mListType.SortType = ClassificationListSortType.Manual;
            }
            else
            {
                mListType.SortType = ClassificationListSortType.Name;
            }
        }

        private void AddEditClassificationListDialog_Load(object sender, EventArgs e)
        {
            // Puts the caret in the name box when the dialog opens.
            mNameEdit.Select();
        }

        private void mNoCodeRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            if (!mBinding)
            {
                // Code and no-code share mListTypePanel, so checking Code unchecks No-code and
                // this disables the Name/Manual options.
                mNonCodePanel.Enabled = mNoCodeRadioButton.Checked;
            }
        }

        private void AddEditClassificationListDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens the help topic for this keyword when the user presses F1.
            ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Admin - Incidents and Occurrences/HOW TO CREATEADDDELCLASSIFICATIONS.htm");
        }

       #region Construction Code

        private DevExpress.XtraEditors.TextEdit mNameEdit;
        private System.Windows.Forms.Label label1;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label mCodeLabel;
        private System.Windows.Forms.RadioButton mNoCodeRadioButton;
        private System.Windows.Forms.RadioButton mCodeRadioButton;
        private System.Windows.Forms.Panel mListTypePanel;
        private System.Windows.Forms.Panel mNonCodePanel;
        private System.Windows.Forms.RadioButton mNameRadioButton;
        private System.Windows.Forms.RadioButton mManualRadioButton;

        /// <summary>
        /// Disposes designer components, then the base dialog.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; mButtonPanel, mOkButton and mCancelButton are inherited from
        /// BaseDialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.mNameEdit = new DevExpress.XtraEditors.TextEdit();
            this.label1 = new System.Windows.Forms.Label();
            this.mCodeLabel = new System.Windows.Forms.Label();
            this.mNoCodeRadioButton = new System.Windows.Forms.RadioButton();
            this.mCodeRadioButton = new System.Windows.Forms.RadioButton();
            this.mListTypePanel = new System.Windows.Forms.Panel();
            this.mNonCodePanel = new System.Windows.Forms.Panel();
            this.mManualRadioButton = new System.Windows.Forms.RadioButton();
            this.mNameRadioButton = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNameEdit.Properties)).BeginInit();
            this.mListTypePanel.SuspendLayout();
            this.mNonCodePanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 153);
            this.mButtonPanel.Size = new System.Drawing.Size(416, 47);
            // 
            // mNameEdit
            // 
            this.mNameEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.mNameEdit.Location = new System.Drawing.Point(71, 12);
            this.mNameEdit.Name = "mNameEdit";
            this.mNameEdit.Size = new System.Drawing.Size(314, 20);
            this.mNameEdit.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "List Name";
            // 
            // mCodeLabel
            // 
            this.mCodeLabel.Location = new System.Drawing.Point(21, 92);
            this.mCodeLabel.Name = "mCodeLabel";
            this.mCodeLabel.Size = new System.Drawing.Size(295, 19);
            this.mCodeLabel.TabIndex = 6;
            this.mCodeLabel.Text = "NB This property cannot be changed once saved!";
            // 
            // mNoCodeRadioButton
            // 
            this.mNoCodeRadioButton.AutoSize = true;
            this.mNoCodeRadioButton.Location = new System.Drawing.Point(5, 12);
            this.mNoCodeRadioButton.Name = "mNoCodeRadioButton";
            this.mNoCodeRadioButton.Size = new System.Drawing.Size(177, 17);
            this.mNoCodeRadioButton.TabIndex = 7;
            this.mNoCodeRadioButton.TabStop = true;
            this.mNoCodeRadioButton.Text = "This list does not require a code";
            this.mNoCodeRadioButton.UseVisualStyleBackColor = true;
            this.mNoCodeRadioButton.CheckedChanged += new System.EventHandler(this.mNoCodeRadioButton_CheckedChanged);
            // 
            // mCodeRadioButton
            // 
            this.mCodeRadioButton.Location = new System.Drawing.Point(5, 73);
            this.mCodeRadioButton.Name = "mCodeRadioButton";
            this.mCodeRadioButton.Size = new System.Drawing.Size(327, 22);
            this.mCodeRadioButton.TabIndex = 8;
            this.mCodeRadioButton.TabStop = true;
            this.mCodeRadioButton.Text = "This list requires a code which must be added for each item. ";
            this.mCodeRadioButton.UseVisualStyleBackColor = true;
            // 
            // mListTypePanel
            // 
            this.mListTypePanel.Controls.Add(this.mNonCodePanel);
            this.mListTypePanel.Controls.Add(this.mNoCodeRadioButton);
            this.mListTypePanel.Controls.Add(this.mCodeLabel);
            this.mListTypePanel.Controls.Add(this.mCodeRadioButton);
            this.mListTypePanel.Location = new System.Drawing.Point(69, 38);
            this.mListTypePanel.Name = "mListTypePanel";
            this.mListTypePanel.Size = new System.Drawing.Size(341, 114);
            this.mListTypePanel.TabIndex = 9;
            // 
            // mNonCodePanel
            // 
            this.mNonCodePanel.Controls.Add(this.mManualRadioButton);
            this.mNonCodePanel.Controls.Add(this.mNameRadioButton);
            this.mNonCodePanel.Location = new System.Drawing.Point(29, 30);
            this.mNonCodePanel.Name = "mNonCodePanel";
            this.mNonCodePanel.Size = new System.Drawing.Size(300, 44);
            this.mNonCodePanel.TabIndex = 9;
            this.mNonCodePanel.Visible = false;
            // 
            // mManualRadioButton
            // 
            this.mManualRadioButton.AutoSize = true;
            this.mManualRadioButton.Location = new System.Drawing.Point(3, 24);
            this.mManualRadioButton.Name = "mManualRadioButton";
            this.mManualRadioButton.Size = new System.Drawing.Size(201, 17);
            this.mManualRadioButton.TabIndex = 1;
            this.mManualRadioButton.TabStop = true;
            this.mManualRadioButton.Text = "Allow list items to be sorted manually";
            this.mManualRadioButton.UseVisualStyleBackColor = true;
            this.mManualRadioButton.Visible = false;
            // 
            // mNameRadioButton
            // 
            this.mNameRadioButton.AutoSize = true;
            this.mNameRadioButton.Location = new System.Drawing.Point(3, 3);
            this.mNameRadioButton.Name = "mNameRadioButton";
            this.mNameRadioButton.Size = new System.Drawing.Size(201, 17);
            this.mNameRadioButton.TabIndex = 0;
            this.mNameRadioButton.TabStop = true;
            this.mNameRadioButton.Text = "Sort the list by name ascending (a-z)";
            this.mNameRadioButton.UseVisualStyleBackColor = true;
            // 
            // AddEditClassificationListDialog
            // 
            this.AcceptButton = this.mOkButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(416, 200);
            this.Controls.Add(this.mListTypePanel);
            this.Controls.Add(this.mNameEdit);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(418, 155);
            this.Name = "AddEditClassificationListDialog";
            this.Text = "Add/Edit Classification List";
            this.Load += new System.EventHandler(this.AddEditClassificationListDialog_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddEditClassificationListDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.mNameEdit, 0);
            this.Controls.SetChildIndex(this.mListTypePanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNameEdit.Properties)).EndInit();
            this.mListTypePanel.ResumeLayout(false);
            this.mListTypePanel.PerformLayout();
            this.mNonCodePanel.ResumeLayout(false);
            this.mNonCodePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
