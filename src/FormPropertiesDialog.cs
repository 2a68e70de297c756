/*
 * Edits a ReportForm's name, description, canvas width and height, active flag and assigned report
 * types in a tabbed dialog. Setting DataSource unbinds the previous object through
 * ClearDataBindings and then binds the new one through PerformDataBindings, which also loads the
 * assigned types into the assign editor and points the error provider at the same object. The two
 * public methods must be called in pairs: binding twice without clearing would add a second
 * WinForms binding to the same control property, which the binding collection rejects.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.EditControllers;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Core.Components;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	public class FormPropertiesDialog : BaseDialog
	{
		#region Fields

		private ReportForm mDataSource;

		private System.ComponentModel.IContainer components;
		private MemoEdit mFormDescriptionMemoEdit;
		private LabelControl labelControl2;
		private TextEdit mFormNameTextEdit;
		private LabelControl labelControl1;
		private LabelControl labelControl3;
		private TextEdit mWidthTextEdit;
		private LabelControl mWidthLabel;
		private TextEdit mHeightTextEdit;
		private LabelControl mHeightLabel;
		private DevExpress.XtraTab.XtraTabControl mTabControl;
		private DevExpress.XtraTab.XtraTabPage mGeneralPage;
		private System.Windows.Forms.Label mInfoLabel;
		private CheckEdit mIsActiveCheckEdit;
		private DevExpress.XtraTab.XtraTabPage mTypesPage;
		private System.Windows.Forms.Label mTypesInfoLabel;
		private OblaVo.Bacchus.Common.Windows.Controls.AssignItemEdit mAssignItemEdit;
		private System.Windows.Forms.Label label1;
		private TokenCustomiser mTextTokenCustomiser;
		#endregion

		public FormPropertiesDialog()
		{
			InitializeComponent();
			new MemoEditController(this.mFormDescriptionMemoEdit, false);
            // Runs after InitializeComponent because that is where each control's token format is
            // registered with the customiser.
            mTextTokenCustomiser.ProcessControls();

		}

		#region object mDataSource

		public ReportForm DataSource
		{
			get
			{
				return mDataSource;
			}
			set
			{
				// The old object's bindings are cleared first so the controls are not still tied
				// to it when the new one is bound.
				if (mDataSource != null)
				{
					// remove old databindings from form
					ClearDataBindings();

				}

				mDataSource = value;

				// A null value leaves every control unbound.
				if (mDataSource != null)
				{

					// add new databindings to form
					PerformDataBindings();
				}

			}
		}
		public void PerformDataBindings()
		{
			mFormNameTextEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", mDataSource, "FormName"));
			mFormDescriptionMemoEdit.DataBindings.Add(new System.Windows.Forms.Binding("Text", mDataSource, "Description"));

			mWidthTextEdit.DataBindings.Add("Text", mDataSource, "Width");
			mHeightTextEdit.DataBindings.Add("Text", mDataSource, "Height");
			mIsActiveCheckEdit.DataBindings.Add("Checked", mDataSource, "IsActive");

			// Must run before AssignData below, which reads AssignedTypes.
			this.mDataSource.LoadAssignedTypes();

			// The choices come from the cached "ReportType" lookup list, and the form's current
			// types are shown as assigned.
			mAssignItemEdit.AssignData(LookupListCache.Instance.GetList("ReportType"),
                mDataSource.AssignedTypes, "ReportFormID");
            mAssignItemEdit.ShowNewButton = true;
            // ClearDataBindings removes this handler, so each binding holds only one.
            mAssignItemEdit.QuickAddItem += new EventHandler(mAssignItemEdit_QuickAddItem);


			mErrorProvider.DataSource = mDataSource;

			// The new button is always shown, but it is enabled only when the current user is
			// allowed the NewReportType command.
			mAssignItemEdit.NewButtonEnabled = (AuthorisationManager.Instance.IsAllowed(SecurableCommandID.NewReportType));
            
		}

        /// <summary>
        /// Quick add hands the "ReportType" list and this dialog to a LookupEditController so the
        /// user can create a type in place.
        /// </summary>
        private void mAssignItemEdit_QuickAddItem(object sender, EventArgs e)
        {
            var c = new LookupEditController();
            c.ManuallyAddNewItem("ReportType", this);
        }
		
		public void ClearDataBindings()
		{
			mFormNameTextEdit.DataBindings.Clear();
			mFormDescriptionMemoEdit.DataBindings.Clear();
			mWidthTextEdit.DataBindings.Clear();
			mHeightTextEdit.DataBindings.Clear();
			mIsActiveCheckEdit.DataBindings.Clear();

			mAssignItemEdit.ClearData();
			// A fresh delegate still removes the handler, because delegates compare equal by
			// target and method.
			mAssignItemEdit.QuickAddItem -= new EventHandler(mAssignItemEdit_QuickAddItem);


			// Detaches validation display from the old object.
			mErrorProvider.DataSource = null;
		}
		#endregion

		private void FormPropertiesDialog_Shown(object sender, EventArgs e)
		{
			// Puts the cursor in the name box as soon as the dialog appears.
			this.mFormNameTextEdit.Focus();
		}

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Detaches the handler even when ClearDataBindings was never called.
                mAssignItemEdit.QuickAddItem -= new EventHandler(mAssignItemEdit_QuickAddItem);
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
			this.components = new System.ComponentModel.Container();
			this.mFormDescriptionMemoEdit = new DevExpress.XtraEditors.MemoEdit();
			this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
			this.mFormNameTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
			this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
			this.mHeightTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.mHeightLabel = new DevExpress.XtraEditors.LabelControl();
			this.mWidthTextEdit = new DevExpress.XtraEditors.TextEdit();
			this.mWidthLabel = new DevExpress.XtraEditors.LabelControl();
			this.mTabControl = new DevExpress.XtraTab.XtraTabControl();
			this.mGeneralPage = new DevExpress.XtraTab.XtraTabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.mInfoLabel = new System.Windows.Forms.Label();
			this.mIsActiveCheckEdit = new DevExpress.XtraEditors.CheckEdit();
			this.mTypesPage = new DevExpress.XtraTab.XtraTabPage();
			this.mAssignItemEdit = new OblaVo.Bacchus.Common.Windows.Controls.AssignItemEdit();
			this.mTypesInfoLabel = new System.Windows.Forms.Label();
			this.mTextTokenCustomiser = new OblaVo.Bacchus.Common.Customisation.TokenCustomiser(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mFormDescriptionMemoEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mFormNameTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mHeightTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mWidthTextEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTabControl)).BeginInit();
			this.mTabControl.SuspendLayout();
			this.mGeneralPage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mIsActiveCheckEdit.Properties)).BeginInit();
			this.mTypesPage.SuspendLayout();
			this.SuspendLayout();
			// 
			// mTextTokenCustomiser
			// 
			this.mTextTokenCustomiser.SetTokenFormat(this.mCancelButton, null);
			this.mTextTokenCustomiser.SetTokenFormat(this.mOkButton, null);
			this.mTextTokenCustomiser.SetTokenFormat(this.mApplyButton, null);
			// 
			// mButtonPanel
			// 
			this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
			this.mButtonPanel.Appearance.Options.UseBackColor = true;
			this.mButtonPanel.Location = new System.Drawing.Point(0, 277);
			this.mButtonPanel.Size = new System.Drawing.Size(454, 47);
			this.mTextTokenCustomiser.SetTokenFormat(this.mButtonPanel, null);
			// 
			// mFormDescriptionMemoEdit
			// 
			this.mFormDescriptionMemoEdit.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.mFormDescriptionMemoEdit.Location = new System.Drawing.Point(73, 29);
			this.mFormDescriptionMemoEdit.Name = "mFormDescriptionMemoEdit";
			this.mFormDescriptionMemoEdit.Size = new System.Drawing.Size(284, 56);
			this.mFormDescriptionMemoEdit.TabIndex = 1;
			this.mTextTokenCustomiser.SetTokenFormat(this.mFormDescriptionMemoEdit, null);
			// 
			// labelControl2
			// 
			this.labelControl2.Location = new System.Drawing.Point(14, 32);
			this.labelControl2.Name = "labelControl2";
			this.labelControl2.Size = new System.Drawing.Size(53, 13);
			this.labelControl2.TabIndex = 8;
			this.labelControl2.Text = "Description";
			this.mTextTokenCustomiser.SetTokenFormat(this.labelControl2, null);
			// 
			// mFormNameTextEdit
			// 
			this.mFormNameTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.mFormNameTextEdit.Location = new System.Drawing.Point(73, 3);
			this.mFormNameTextEdit.Name = "mFormNameTextEdit";
			this.mFormNameTextEdit.Size = new System.Drawing.Size(284, 19);
			this.mFormNameTextEdit.TabIndex = 0;
			this.mTextTokenCustomiser.SetTokenFormat(this.mFormNameTextEdit, null);
			// 
			// labelControl1
			// 
			this.labelControl1.Location = new System.Drawing.Point(40, 6);
			this.labelControl1.Name = "labelControl1";
			this.labelControl1.Size = new System.Drawing.Size(27, 13);
			this.labelControl1.TabIndex = 6;
			this.labelControl1.Text = "Name";
			this.mTextTokenCustomiser.SetTokenFormat(this.labelControl1, null);
			// 
			// labelControl3
			// 
			this.labelControl3.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.labelControl3.Location = new System.Drawing.Point(9, 158);
			this.labelControl3.Name = "labelControl3";
			this.labelControl3.Size = new System.Drawing.Size(96, 13);
			this.labelControl3.TabIndex = 12;
			this.labelControl3.Text = "Canvas Size (pixels)";
			this.mTextTokenCustomiser.SetTokenFormat(this.labelControl3, null);
			// 
			// mHeightTextEdit
			// 
			this.mHeightTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mHeightTextEdit.EditValue = "600";
			this.mHeightTextEdit.Location = new System.Drawing.Point(73, 205);
			this.mHeightTextEdit.Name = "mHeightTextEdit";
			this.mHeightTextEdit.Size = new System.Drawing.Size(70, 19);
			this.mHeightTextEdit.TabIndex = 4;
			this.mTextTokenCustomiser.SetTokenFormat(this.mHeightTextEdit, null);
			// 
			// mHeightLabel
			// 
			this.mHeightLabel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.mHeightLabel.Location = new System.Drawing.Point(36, 208);
			this.mHeightLabel.Name = "mHeightLabel";
			this.mHeightLabel.Size = new System.Drawing.Size(31, 13);
			this.mHeightLabel.TabIndex = 13;
			this.mHeightLabel.Text = "Height";
			this.mTextTokenCustomiser.SetTokenFormat(this.mHeightLabel, null);
			// 
			// mWidthTextEdit
			// 
			this.mWidthTextEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.mWidthTextEdit.EditValue = "800";
			this.mWidthTextEdit.Location = new System.Drawing.Point(73, 179);
			this.mWidthTextEdit.Name = "mWidthTextEdit";
			this.mWidthTextEdit.Size = new System.Drawing.Size(70, 19);
			this.mWidthTextEdit.TabIndex = 3;
			this.mTextTokenCustomiser.SetTokenFormat(this.mWidthTextEdit, null);
			// 
			// mWidthLabel
			// 
			this.mWidthLabel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.mWidthLabel.Location = new System.Drawing.Point(39, 182);
			this.mWidthLabel.Name = "mWidthLabel";
			this.mWidthLabel.Size = new System.Drawing.Size(28, 13);
			this.mWidthLabel.TabIndex = 15;
			this.mWidthLabel.Text = "Width";
			this.mTextTokenCustomiser.SetTokenFormat(this.mWidthLabel, null);
			// 
			// mTabControl
			// 
			this.mTabControl.Location = new System.Drawing.Point(9, 9);
			this.mTabControl.Margin = new System.Windows.Forms.Padding(0);
			this.mTabControl.Name = "mTabControl";
			this.mTabControl.SelectedTabPage = this.mGeneralPage;
			this.mTabControl.Size = new System.Drawing.Size(436, 268);
			this.mTabControl.TabIndex = 16;
			this.mTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
            this.mGeneralPage,
            this.mTypesPage});
			this.mTextTokenCustomiser.SetTokenFormat(this.mTabControl, null);
			// 
			// mGeneralPage
			// 
			this.mGeneralPage.Controls.Add(this.label1);
			this.mGeneralPage.Controls.Add(this.mInfoLabel);
			this.mGeneralPage.Controls.Add(this.mIsActiveCheckEdit);
			this.mGeneralPage.Controls.Add(this.mFormDescriptionMemoEdit);
			this.mGeneralPage.Controls.Add(this.mWidthLabel);
			this.mGeneralPage.Controls.Add(this.mWidthTextEdit);
			this.mGeneralPage.Controls.Add(this.mFormNameTextEdit);
			this.mGeneralPage.Controls.Add(this.labelControl1);
			this.mGeneralPage.Controls.Add(this.mHeightLabel);
			this.mGeneralPage.Controls.Add(this.mHeightTextEdit);
			this.mGeneralPage.Controls.Add(this.labelControl2);
			this.mGeneralPage.Controls.Add(this.labelControl3);
			this.mGeneralPage.Name = "mGeneralPage";
			this.mGeneralPage.Size = new System.Drawing.Size(427, 237);
			this.mGeneralPage.Text = "General";
			this.mTextTokenCustomiser.SetTokenFormat(this.mGeneralPage, null);
			// 
			// label1
			// 
			this.label1.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.label1.Location = new System.Drawing.Point(167, 178);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(253, 47);
			this.label1.TabIndex = 18;
			this.label1.Text = "Determines the size of the form. Choose a suitable size for the smallest monitor" +
				" resolutions of your users. If this is unknown, use 800 * 600";
			this.mTextTokenCustomiser.SetTokenFormat(this.label1, null);
			// 
			// mInfoLabel
			// 
			this.mInfoLabel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.mInfoLabel.Location = new System.Drawing.Point(72, 113);
			this.mInfoLabel.Name = "mInfoLabel";
			this.mInfoLabel.Size = new System.Drawing.Size(336, 31);
			this.mInfoLabel.TabIndex = 17;
			this.mInfoLabel.Text = "NB Before a form can be selected by a user for input it must have at least one a" +
				"ssociated type AND be active.";
			this.mTextTokenCustomiser.SetTokenFormat(this.mInfoLabel, null);
			// 
			// mIsActiveCheckEdit
			// 
			this.mIsActiveCheckEdit.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.mIsActiveCheckEdit.Location = new System.Drawing.Point(71, 91);
			this.mIsActiveCheckEdit.Name = "mIsActiveCheckEdit";
			this.mIsActiveCheckEdit.Properties.Caption = "Active?";
			this.mIsActiveCheckEdit.Size = new System.Drawing.Size(75, 19);
			this.mIsActiveCheckEdit.TabIndex = 2;
			this.mTextTokenCustomiser.SetTokenFormat(this.mIsActiveCheckEdit, null);
			// 
			// mTypesPage
			// 
			this.mTypesPage.Controls.Add(this.mAssignItemEdit);
			this.mTypesPage.Controls.Add(this.mTypesInfoLabel);
			this.mTypesPage.Name = "mTypesPage";
			this.mTypesPage.Size = new System.Drawing.Size(427, 237);
			this.mTypesPage.Text = "Associated Types";
			this.mTextTokenCustomiser.SetTokenFormat(this.mTypesPage, null);
			// 
			// mAssignItemEdit
			// 
			this.mAssignItemEdit.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
			this.mAssignItemEdit.Location = new System.Drawing.Point(12, 57);
			this.mAssignItemEdit.Name = "mAssignItemEdit";
			this.mAssignItemEdit.Size = new System.Drawing.Size(413, 179);
			this.mAssignItemEdit.TabIndex = 1;
			this.mTextTokenCustomiser.SetTokenFormat(this.mAssignItemEdit, null);
			// 
			// mTypesInfoLabel
			// 
			this.mTypesInfoLabel.Location = new System.Drawing.Point(9, 13);
			this.mTypesInfoLabel.Name = "mTypesInfoLabel";
			this.mTypesInfoLabel.Size = new System.Drawing.Size(415, 41);
			this.mTypesInfoLabel.TabIndex = 0;
			this.mTypesInfoLabel.Text = "Choose the type of {Occurrence(s)} that this form can be used to report.  NB you " +
				"can only select types that have not already been assigned to another form.";
			this.mTextTokenCustomiser.SetTokenFormat(this.mTypesInfoLabel, "Choose the type of {Occurrence(s)} that this form can be used to report.  NB you" +
            " can only select types that have not already been assigned to another form" +
            ".");
			this.mTextTokenCustomiser.PropertyName = "Text";
			// 
			// FormPropertiesDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(454, 324);
			this.Controls.Add(this.mTabControl);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.HelpButton = true;
			this.LookAndFeel.SkinName = "Black";
			this.LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Office2003;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(460, 350);
			this.Name = "FormPropertiesDialog";
			this.Text = "Form Properties";
			this.mTextTokenCustomiser.SetTokenFormat(this, null);
			this.Shown += new System.EventHandler(this.FormPropertiesDialog_Shown);
			this.Controls.SetChildIndex(this.mButtonPanel, 0);
			this.Controls.SetChildIndex(this.mTabControl, 0);
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mFormDescriptionMemoEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mFormNameTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mHeightTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mWidthTextEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTabControl)).EndInit();
			this.mTabControl.ResumeLayout(false);
			this.mGeneralPage.ResumeLayout(false);
			this.mGeneralPage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.mIsActiveCheckEdit.Properties)).EndInit();
			this.mTypesPage.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
