/*
 * Prompts the user to either keep working on an existing form or create a new form based on it,
 * with an option to mark the old form inactive. The radio group's EditValue is 0 for continue and
 * 1 for create. The checkbox is enabled only while 1 is selected, and callers read
 * RadioGroupResult and SetToInactive.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.QuickAdd
{
    public class OpenUsedFormPrompt : BaseDialog
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.LabelControl labelControl1;
        private RadioGroup mContinueCreateRadioGroup;
        private CheckEdit mSetToInactive;
        private TokenCustomiser mTextTokenCustomiser;

        /// <summary>
        /// ProcessControls runs after InitializeComponent because the token formats it uses are set
        /// on the controls there.
        /// </summary>
        public OpenUsedFormPrompt()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            IconUtils.LoadIcon(this);
            mTextTokenCustomiser.ProcessControls();
        }

        private void mContinueCreateRadioGroup_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if ((int)mContinueCreateRadioGroup.EditValue == 0)
            {
                mSetToInactive.Enabled = false;
            }
            else
                mSetToInactive.Enabled = true;

        }

        public int RadioGroupResult
        {
            get
            {
                return (int)mContinueCreateRadioGroup.EditValue;
            }
        }

        /// <summary>
        /// Returns the check state even while the box is disabled. For example, a user who picks 1,
        /// ticks the box and then goes back to 0 still yields true here, so callers should check
        /// RadioGroupResult first.
        /// </summary>
        public bool SetToInactive
        {
            get
            {
                return (bool)mSetToInactive.EditValue;
            }
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OpenUsedFormPrompt));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.mContinueCreateRadioGroup = new DevExpress.XtraEditors.RadioGroup();
            this.mSetToInactive = new DevExpress.XtraEditors.CheckEdit();
            this.mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mContinueCreateRadioGroup.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSetToInactive.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mCancelButton
            // 
            ((ITokenProvider)(this.mTextTokenCustomiser)).SetTokenFormat(this.mCancelButton, null);
            // 
            // mOkButton
            // 
            ((ITokenProvider)(this.mTextTokenCustomiser)).SetTokenFormat(this.mOkButton, null);
            // 
            // mApplyButton
            // 
            ((ITokenProvider)(this.mTextTokenCustomiser)).SetTokenFormat(this.mApplyButton, null);
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 148);
            this.mButtonPanel.Size = new System.Drawing.Size(404, 47);
            ((ITokenProvider)(this.mTextTokenCustomiser)).SetTokenFormat(this.mButtonPanel, null);
            // 
            // labelControl1
            // 
            this.labelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.labelControl1.AutoSizeMode = DevExpress.XtraEditors.LabelAutoSizeMode.Vertical;
            this.labelControl1.Location = new System.Drawing.Point(12, 12);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(380, 52);
            this.labelControl1.TabIndex = 3;
            this.labelControl1.Text = resources.GetString("labelControl1.Text");
            ((ITokenProvider)(this.mTextTokenCustomiser)).SetTokenFormat(this.labelControl1, resources.GetString("labelControl1.TokenFormat"));
            // 
            // mContinueCreateRadioGroup
            // 
            this.mContinueCreateRadioGroup.EditValue = 0;
            this.mContinueCreateRadioGroup.Location = new System.Drawing.Point(57, 70);
            this.mContinueCreateRadioGroup.Margin = new System.Windows.Forms.Padding(0);
            this.mContinueCreateRadioGroup.Name = "mContinueCreateRadioGroup";
            this.mContinueCreateRadioGroup.Properties.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mContinueCreateRadioGroup.Properties.Appearance.Options.UseBackColor = true;
            this.mContinueCreateRadioGroup.Properties.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.mContinueCreateRadioGroup.Properties.Items.AddRange(new DevExpress.XtraEditors.Controls.RadioGroupItem[] {
            new DevExpress.XtraEditors.Controls.RadioGroupItem(0, "Continue and View/Edit the current form"),
            new DevExpress.XtraEditors.Controls.RadioGroupItem(1, "Create a New form based on this one and open it for editing")});
            this.mContinueCreateRadioGroup.Size = new System.Drawing.Size(323, 44);
            this.mContinueCreateRadioGroup.TabIndex = 4;
            ((ITokenProvider)(this.mTextTokenCustomiser)).SetTokenFormat(this.mContinueCreateRadioGroup, null);
            this.mContinueCreateRadioGroup.SelectedIndexChanged += new System.EventHandler(this.mContinueCreateRadioGroup_SelectedIndexChanged);
            // 
            // mSetToInactive
            // 
            this.mSetToInactive.Enabled = false;
            this.mSetToInactive.Location = new System.Drawing.Point(96, 117);
            this.mSetToInactive.Name = "mSetToInactive";
            this.mSetToInactive.Properties.Caption = "Set the old form to \'Inactive\'";
            this.mSetToInactive.Size = new System.Drawing.Size(176, 19);
            this.mSetToInactive.TabIndex = 5;
            ((ITokenProvider)(this.mTextTokenCustomiser)).SetTokenFormat(this.mSetToInactive, null);
            // 
            // mTextTokenCustomiser
            // 
            this.mTextTokenCustomiser.PropertyName = "Text";
            // 
            // OpenUsedFormPrompt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(404, 195);
            this.Controls.Add(this.labelControl1);
            this.Controls.Add(this.mContinueCreateRadioGroup);
            this.Controls.Add(this.mSetToInactive);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "OpenUsedFormPrompt";
            this.Text = "";
            ((ITokenProvider)(this.mTextTokenCustomiser)).SetTokenFormat(this, null);
            this.Controls.SetChildIndex(this.mSetToInactive, 0);
            this.Controls.SetChildIndex(this.mContinueCreateRadioGroup, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mContinueCreateRadioGroup.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mSetToInactive.Properties)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
