/*
 * Modal dialog for editing an incident template: text, lookup and spin edits bound to the
 * template, a grid of its assigned types fed through a binding source, and three tab pages that
 * host child views the controller supplies. EditTemplate builds the dialog, hands the template to
 * AddEditIncidentTemplateDialogController, shows it modally and then deactivates the controller.
 * The Load handler activates the controller and gives the command manager the shared selection.
 * Grid selection flows into that selection, and both toolbar commands send their command plus the
 * selection back to the controller for execution and enabled-state updates.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using DevExpress.Data;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.EditControllers;
using OblaVo.Bacchus.Common.Customisation;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates {
	public class AddEditOccurrenceIncidentTemplateDialog : BaseDialog {

		/// <summary>
		/// Shared by three parties: the grid writes selected rows into it, the command manager
		/// reads it once Load assigns it, and the command handlers pass it to the controller.
		/// </summary>
		private readonly BusinessObjectSelection mSelection = new BusinessObjectSelection();
		private readonly AddEditIncidentTemplateDialogController mDialogController;

		/// <summary>
		/// Each call to SetStatusList or SetOwnerList replaces the previous controller in these
		/// fields.
		/// </summary>
		private LookupEditController mController;
        private PersonLookupController mPersonController;

		private System.ComponentModel.IContainer components;
		private DevExpress.XtraEditors.TextEdit mTitleEdit;
		private DevExpress.XtraEditors.MemoEdit mDescriptionEdit;
		private DevExpress.XtraGrid.GridControl mOccurrenceTypesGrid;
		private DevExpress.XtraGrid.Views.Grid.GridView mOccurrenceTypesGridView;
		private DevExpress.XtraTab.XtraTabControl mChildDataTabControl;
		private DevExpress.XtraTab.XtraTabPage mClassificationsTabPage;
		private DevExpress.XtraTab.XtraTabPage mRiskAssessmentsPage;
		private DevExpress.XtraTab.XtraTabPage mStagesPage;
		private System.Windows.Forms.PictureBox mTemplateImageBox;
		private System.Windows.Forms.Label mTitleLabel;
		private System.Windows.Forms.Label mDescriptionLabel;
		private System.Windows.Forms.Label mDefaultLabel;
		private System.Windows.Forms.Label mStatusLabel;
		private System.Windows.Forms.Label mOwnerLabel;
		private DevExpress.XtraEditors.LookUpEdit mStatusEdit;
		private DevExpress.XtraEditors.LookUpEdit mOwnerEdit;
		private DevExpress.XtraEditors.CheckEdit mTargetDateEnabledEdit;
		private DevExpress.XtraEditors.SpinEdit mTargetDateEdit;
		private System.Windows.Forms.Label mTargetDateDaysLabel;
		private System.Windows.Forms.Label mAssociateLabel;
		private DevExpress.XtraBars.BarManager mBarManager;
		private DevExpress.XtraBars.Bar mOccurrenceTypesToolbar;
		private DevExpress.XtraBars.BarDockControl barDockControlTop;
		private DevExpress.XtraBars.BarDockControl barDockControlBottom;
		private DevExpress.XtraBars.BarDockControl barDockControlLeft;
		private DevExpress.XtraBars.BarDockControl barDockControlRight;
		private DevExpress.XtraBars.StandaloneBarDockControl mOccurrenceTypesDockControl;
		private DevExpress.XtraBars.BarButtonItem mAssignOccurrenceTypesItem;
		private System.Windows.Forms.ImageList mImages;
		private DevExpress.XtraBars.BarButtonItem mRemoveOccurrenceTypesItem;
		private System.Windows.Forms.BindingSource mOccurrenceTypesBS;
		private OblaVo.Bacchus.CommandsCore.CommandManager mCommandManager;
		private DevExpress.XtraGrid.Columns.GridColumn mTypeColumn;
		private OblaVo.Bacchus.CommandsCore.Command AssignTypesCommand;
		private OblaVo.Bacchus.CommandsCore.Command RemoveTypesCommand;
		private TokenCustomiser mTextTokenCustomiser;
		private TokenCustomiser mCaptionTokenCustomiser;
		private TokenCustomiser mHintTokenCustomiser;
		
		/// <summary>
		/// InitializeComponent must run first so the controls and token customisers exist before
		/// the grid setup, the controller and ProcessTokenCustomisation use them.
		/// </summary>
		public AddEditOccurrenceIncidentTemplateDialog() {
			InitializeComponent();
			SimpleXtraGridController.SetupGrid(mOccurrenceTypesGrid);
			mDialogController = new AddEditIncidentTemplateDialogController(this);
			mDialogController.InitializeAppControllerCore();

			// The instance is not stored in a field.
			new MemoEditController(mDescriptionEdit, false);

			ProcessTokenCustomisation();
		}

		/// <summary>
		/// Returns true only when the dialog closes with OK. ActivateCore(false) runs whatever the
		/// result, before the using block disposes the dialog. The parent is cast to Form for its
		/// icon, so a non-Form window throws InvalidCastException.
		/// </summary>
		public static bool EditTemplate(IWin32Window parent, OccurrenceIncidentTemplate template) {
			using (AddEditOccurrenceIncidentTemplateDialog dlg = new AddEditOccurrenceIncidentTemplateDialog()) {
				dlg.Icon = ((Form)parent).Icon;
				dlg.mDialogController.Template = template;
				bool result = dlg.ShowDialog(parent) == DialogResult.OK;
				dlg.mDialogController.ActivateCore(false);
				return result;
			}
		}


		#region View Methods
		internal void AddClassificationView(AppViewBase view) {
			mClassificationsTabPage.Controls.Add(view);
			view.Dock = DockStyle.Fill;
		}
		internal void AddRiskAssessmentsView(AppViewBase view) {
			mRiskAssessmentsPage.Controls.Add(view);
			view.Dock = DockStyle.Fill;
		}

		internal void AddStagesView(AppViewBase view) {
			mStagesPage.Controls.Add(view);
			view.Dock = DockStyle.Fill;
		}

		
		/// <summary>
		/// Target date is not data-bound: a null duration leaves the box unchecked and the spin
		/// disabled showing 0, while a duration of 5 checks it, enables the spin and shows 5. The
		/// value is read back through GetTargetDateDuration.
		/// </summary>
		internal void BindObject(OccurrenceIncidentTemplate template) {
			mTitleEdit.DataBindings.Add("EditValue", template, "Name");
			mDescriptionEdit.DataBindings.Add("EditValue", template, "Description");
			mTargetDateEnabledEdit.Checked = template.TargetDateDuration.HasValue;
			mTargetDateEdit.Enabled = mTargetDateEnabledEdit.Checked;
			mTargetDateEdit.EditValue = mTargetDateEnabledEdit.Checked ? template.TargetDateDuration : (int?)0;

			mOccurrenceTypesBS.DataSource = template.AssignedTypes;

			mStatusEdit.DataBindings.Add("EditValue", template, "StatusID");
			mOwnerEdit.DataBindings.Add("EditValue", template, "OwnerPersonID");
		}
		/// <summary>
		/// The spin's Enabled state stands in for the check box: disabled gives null, otherwise its
		/// decimal value is converted, so 7 gives 7.
		/// </summary>
		internal int? GetTargetDateDuration() {
			if (!mTargetDateEdit.Enabled) {
				return null;
			}
			return Convert.ToInt32(mTargetDateEdit.EditValue);
		}


		/// <summary>
		/// Clears every binding BindObject added; WinForms rejects a second binding to the same
		/// property, so this must run before binding another template.
		/// </summary>
		internal void UnbindObject() {
			mTitleEdit.DataBindings.Clear();
			mDescriptionEdit.DataBindings.Clear();
			mStatusEdit.DataBindings.Clear();
			mOwnerEdit.DataBindings.Clear();
			mOccurrenceTypesBS.DataSource = null;
		}


		/// <summary>
		/// Builds the lookup controller, then binds the list with ID as value and Name as display.
		/// </summary>
		internal void SetStatusList(IList list) {
            mController = new LookupEditController(mStatusEdit);
			XtraEditorUtils.BindLookupControlToList(mStatusEdit, list, "ID", "Name");
		}

		internal void SetOwnerList(IList list) {
            mPersonController = new PersonLookupController(mOwnerEdit);
            XtraEditorUtils.BindLookupControlToList(mOwnerEdit, list, "ID", "Name");
		}
		#endregion


		#region Event Handling
		/// <summary>
		/// Keeps the spin's enabled state in step with the box, which GetTargetDateDuration relies
		/// on.
		/// </summary>
		private void mTargetDateEnabledEdit_CheckedChanged(object sender, EventArgs e) {
			mTargetDateEdit.Enabled = mTargetDateEnabledEdit.Checked;
		}
        #endregion

		/// <summary>
		/// Activation precedes wiring the selection, so the commands receive the selection only
		/// after the controller is active.
		/// </summary>
		private void AddEditOccurrenceIncidentTemplateDialog_Load(object sender, EventArgs e) {
			mDialogController.ActivateCore(true);
			mCommandManager.Selection = mSelection;
		}

		private void ProcessTokenCustomisation() {
			//Do custom tokens
			mHintTokenCustomiser.ProcessControls();
			mTextTokenCustomiser.ProcessControls();
			mCaptionTokenCustomiser.ProcessControls();
		}

		#region Occurrence Types grid

		/// <summary>
		/// Copies the grid view's selected rows into the shared selection on every change.
		/// </summary>
		private void mOccurrenceTypesGridView_SelectionChanged(object sender, SelectionChangedEventArgs e) {
			XtraGridUtils.TransferViewToSelection(sender, mSelection, e);
		}
		#endregion

		private void CommandExecute(object sender, CommandsCore.CommandEventArgs e) {
			mDialogController.ExecuteCommand(e.Command, mSelection);
		}

		private void CommandUpdate(object sender, CommandsCore.CommandEventArgs e) {
			mDialogController.UpdateCommand(e.Command, mSelection);
		}

		private void AddEditOccurrenceIncidentTemplateDialog_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent) {
            ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Incidents module/MANAGING INCIDENT TEMPLATES.htm");
        }

		/// <summary>
		/// While suspended, list changes from the controller do not reach the grid.
		/// </summary>
		internal void SuspendBindings() {
			mOccurrenceTypesBS.RaiseListChangedEvents = false;
		}

		/// <summary>
		/// ResetBindings(false) makes the grid re-read every row once, without a schema change.
		/// </summary>
		internal void ResumeBindings() {
			mOccurrenceTypesBS.RaiseListChangedEvents = true;
			mOccurrenceTypesBS.ResetBindings(false);
		}

		/// <summary>
		/// The container owns the binding source, bar manager, images, command manager, commands
		/// and customisers created with it.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Each control is given a token format for its Text, Caption or Hint;
		/// ProcessTokenCustomisation later applies these formats.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditOccurrenceIncidentTemplateDialog));
			this.mTitleEdit = new DevExpress.XtraEditors.TextEdit();
			this.mDescriptionEdit = new DevExpress.XtraEditors.MemoEdit();
			this.mOccurrenceTypesGrid = new DevExpress.XtraGrid.GridControl();
			this.mOccurrenceTypesBS = new System.Windows.Forms.BindingSource(this.components);
			this.mOccurrenceTypesGridView = new DevExpress.XtraGrid.Views.Grid.GridView();
			this.mTypeColumn = new DevExpress.XtraGrid.Columns.GridColumn();
			this.mChildDataTabControl = new DevExpress.XtraTab.XtraTabControl();
			this.mStagesPage = new DevExpress.XtraTab.XtraTabPage();
			this.mClassificationsTabPage = new DevExpress.XtraTab.XtraTabPage();
			this.mRiskAssessmentsPage = new DevExpress.XtraTab.XtraTabPage();
			this.mTemplateImageBox = new System.Windows.Forms.PictureBox();
			this.mTitleLabel = new System.Windows.Forms.Label();
			this.mDescriptionLabel = new System.Windows.Forms.Label();
			this.mDefaultLabel = new System.Windows.Forms.Label();
			this.mStatusLabel = new System.Windows.Forms.Label();
			this.mOwnerLabel = new System.Windows.Forms.Label();
			this.mStatusEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.mOwnerEdit = new DevExpress.XtraEditors.LookUpEdit();
			this.mTargetDateEnabledEdit = new DevExpress.XtraEditors.CheckEdit();
			this.mTargetDateEdit = new DevExpress.XtraEditors.SpinEdit();
			this.mTargetDateDaysLabel = new System.Windows.Forms.Label();
			this.mAssociateLabel = new System.Windows.Forms.Label();
			this.mBarManager = new DevExpress.XtraBars.BarManager(this.components);
			this.mOccurrenceTypesToolbar = new DevExpress.XtraBars.Bar();
			this.mAssignOccurrenceTypesItem = new DevExpress.XtraBars.BarButtonItem();
			this.mRemoveOccurrenceTypesItem = new DevExpress.XtraBars.BarButtonItem();
			this.mOccurrenceTypesDockControl = new DevExpress.XtraBars.StandaloneBarDockControl();
			this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
			this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
			this.mImages = new System.Windows.Forms.ImageList(this.components);
			this.mCommandManager = new OblaVo.Bacchus.CommandsCore.CommandManager(this.components);
			this.AssignTypesCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.RemoveTypesCommand = new OblaVo.Bacchus.CommandsCore.Command(this.components);
			this.mTextTokenCustomiser = new TokenCustomiser(this.components);
			this.mCaptionTokenCustomiser = new TokenCustomiser(this.components);
			this.mHintTokenCustomiser = new TokenCustomiser(this.components);
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTitleEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mDescriptionEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mOccurrenceTypesGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mOccurrenceTypesBS)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mOccurrenceTypesGridView)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mChildDataTabControl)).BeginInit();
			this.mChildDataTabControl.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.mTemplateImageBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mStatusEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTargetDateEnabledEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mTargetDateEdit.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).BeginInit();
			this.SuspendLayout();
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
			this.mButtonPanel.Location = new System.Drawing.Point(0, 542);
			this.mButtonPanel.Size = new System.Drawing.Size(684, 47);
			this.mButtonPanel.TabIndex = 15;
			this.mTextTokenCustomiser.SetTokenFormat(this.mButtonPanel, null);
			// 
			// mTitleEdit
			// 
			this.mTitleEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mTitleEdit.Location = new System.Drawing.Point(79, 12);
			this.mTitleEdit.Name = "mTitleEdit";
			this.mTitleEdit.Size = new System.Drawing.Size(444, 19);
			this.mTitleEdit.TabIndex = 1;
			this.mTextTokenCustomiser.SetTokenFormat(this.mTitleEdit, null);
			// 
			// mDescriptionEdit
			// 
			this.mDescriptionEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mDescriptionEdit.Location = new System.Drawing.Point(79, 38);
			this.mDescriptionEdit.Name = "mDescriptionEdit";
			this.mDescriptionEdit.Size = new System.Drawing.Size(503, 58);
			this.mDescriptionEdit.TabIndex = 3;
			this.mTextTokenCustomiser.SetTokenFormat(this.mDescriptionEdit, null);
			// 
			// mOccurrenceTypesGrid
			// 
			this.mOccurrenceTypesGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mOccurrenceTypesGrid.DataSource = this.mOccurrenceTypesBS;
			this.mOccurrenceTypesGrid.Location = new System.Drawing.Point(15, 425);
			this.mOccurrenceTypesGrid.MainView = this.mOccurrenceTypesGridView;
			this.mOccurrenceTypesGrid.Name = "mOccurrenceTypesGrid";
			this.mOccurrenceTypesGrid.Size = new System.Drawing.Size(618, 101);
			this.mOccurrenceTypesGrid.TabIndex = 14;
			this.mTextTokenCustomiser.SetTokenFormat(this.mOccurrenceTypesGrid, null);
			this.mOccurrenceTypesGrid.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
			this.mOccurrenceTypesGridView});
			// 
			// mOccurrenceTypesGridView
			// 
			this.mOccurrenceTypesGridView.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
			this.mTypeColumn});
			this.mOccurrenceTypesGridView.GridControl = this.mOccurrenceTypesGrid;
			this.mOccurrenceTypesGridView.Name = "mOccurrenceTypesGridView";
			this.mOccurrenceTypesGridView.SortInfo.AddRange(new DevExpress.XtraGrid.Columns.GridColumnSortInfo[] {
			new DevExpress.XtraGrid.Columns.GridColumnSortInfo(this.mTypeColumn, DevExpress.Data.ColumnSortOrder.Ascending)});
			this.mOccurrenceTypesGridView.SelectionChanged += new DevExpress.Data.SelectionChangedEventHandler(this.mOccurrenceTypesGridView_SelectionChanged);
			// 
			// mTypeColumn
			// 
			this.mTypeColumn.Caption = "{Occurrence} Type";
			this.mTypeColumn.FieldName = "Description";
			this.mTypeColumn.Name = "mTypeColumn";
			this.mCaptionTokenCustomiser.SetTokenFormat(this.mTypeColumn, "{Occurrence} Type");
			this.mTypeColumn.Visible = true;
			this.mTypeColumn.VisibleIndex = 0;
			// 
			// mChildDataTabControl
			// 
			this.mChildDataTabControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mChildDataTabControl.Location = new System.Drawing.Point(15, 212);
			this.mChildDataTabControl.Name = "mChildDataTabControl";
			this.mChildDataTabControl.SelectedTabPage = this.mStagesPage;
			this.mChildDataTabControl.Size = new System.Drawing.Size(660, 190);
			this.mChildDataTabControl.TabIndex = 12;
			this.mChildDataTabControl.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[] {
			this.mStagesPage,
			this.mClassificationsTabPage,
			this.mRiskAssessmentsPage});
			this.mTextTokenCustomiser.SetTokenFormat(this.mChildDataTabControl, null);
			// 
			// mStagesPage
			// 
			this.mStagesPage.Name = "mStagesPage";
			this.mStagesPage.Size = new System.Drawing.Size(651, 159);
			this.mStagesPage.Text = "Stages";
			this.mTextTokenCustomiser.SetTokenFormat(this.mStagesPage, null);
			// 
			// mClassificationsTabPage
			// 
			this.mClassificationsTabPage.Name = "mClassificationsTabPage";
			this.mClassificationsTabPage.Size = new System.Drawing.Size(651, 159);
			this.mClassificationsTabPage.Text = "Classifications";
			this.mTextTokenCustomiser.SetTokenFormat(this.mClassificationsTabPage, null);
			// 
			// mRiskAssessmentsPage
			// 
			this.mRiskAssessmentsPage.Name = "mRiskAssessmentsPage";
			this.mRiskAssessmentsPage.Size = new System.Drawing.Size(651, 159);
			this.mRiskAssessmentsPage.Text = "Risk Assessment";
			this.mTextTokenCustomiser.SetTokenFormat(this.mRiskAssessmentsPage, null);
			// 
			// mTemplateImageBox
			// 
			this.mTemplateImageBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mTemplateImageBox.Image = global::OblaVo.Bacchus.Windows.Occurrences.Properties.Resources.ICN_I_001;
			this.mTemplateImageBox.Location = new System.Drawing.Point(599, 19);
			this.mTemplateImageBox.Name = "mTemplateImageBox";
			this.mTemplateImageBox.Size = new System.Drawing.Size(64, 64);
			this.mTemplateImageBox.TabIndex = 7;
			this.mTemplateImageBox.TabStop = false;
			this.mTextTokenCustomiser.SetTokenFormat(this.mTemplateImageBox, null);
			// 
			// mTitleLabel
			// 
			this.mTitleLabel.AutoSize = true;
			this.mTitleLabel.Location = new System.Drawing.Point(45, 16);
			this.mTitleLabel.Name = "mTitleLabel";
			this.mTitleLabel.Size = new System.Drawing.Size(27, 13);
			this.mTitleLabel.TabIndex = 0;
			this.mTitleLabel.Text = "Title";
			this.mTextTokenCustomiser.SetTokenFormat(this.mTitleLabel, null);
			// 
			// mDescriptionLabel
			// 
			this.mDescriptionLabel.AutoSize = true;
			this.mDescriptionLabel.Location = new System.Drawing.Point(12, 40);
			this.mDescriptionLabel.Name = "mDescriptionLabel";
			this.mDescriptionLabel.Size = new System.Drawing.Size(60, 13);
			this.mDescriptionLabel.TabIndex = 2;
			this.mDescriptionLabel.Text = "Description";
			this.mDescriptionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.mTextTokenCustomiser.SetTokenFormat(this.mDescriptionLabel, null);
			// 
			// mDefaultLabel
			// 
			this.mDefaultLabel.AutoSize = true;
			this.mDefaultLabel.Location = new System.Drawing.Point(17, 111);
			this.mDefaultLabel.Name = "mDefaultLabel";
			this.mDefaultLabel.Size = new System.Drawing.Size(341, 13);
			this.mDefaultLabel.TabIndex = 4;
			this.mDefaultLabel.Text = "Records based on this template will have the following default values:";
			this.mTextTokenCustomiser.SetTokenFormat(this.mDefaultLabel, null);
			// 
			// mStatusLabel
			// 
			this.mStatusLabel.AutoSize = true;
			this.mStatusLabel.Location = new System.Drawing.Point(34, 137);
			this.mStatusLabel.Name = "mStatusLabel";
			this.mStatusLabel.Size = new System.Drawing.Size(38, 13);
			this.mStatusLabel.TabIndex = 5;
			this.mStatusLabel.Text = "Status";
			this.mTextTokenCustomiser.SetTokenFormat(this.mStatusLabel, null);
			// 
			// mOwnerLabel
			// 
			this.mOwnerLabel.AutoSize = true;
			this.mOwnerLabel.Location = new System.Drawing.Point(33, 167);
			this.mOwnerLabel.Name = "mOwnerLabel";
			this.mOwnerLabel.Size = new System.Drawing.Size(39, 13);
			this.mOwnerLabel.TabIndex = 10;
			this.mOwnerLabel.Text = "Owner";
			this.mTextTokenCustomiser.SetTokenFormat(this.mOwnerLabel, null);
			// 
			// mStatusEdit
			// 
			this.mStatusEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mStatusEdit.Location = new System.Drawing.Point(79, 134);
			this.mStatusEdit.Name = "mStatusEdit";
			this.mStatusEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo)});
			this.mStatusEdit.Size = new System.Drawing.Size(212, 19);
			this.mStatusEdit.TabIndex = 6;
			this.mTextTokenCustomiser.SetTokenFormat(this.mStatusEdit, null);
			// 
			// mOwnerEdit
			// 
			this.mOwnerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.mOwnerEdit.Location = new System.Drawing.Point(79, 164);
			this.mOwnerEdit.Name = "mOwnerEdit";
			this.mOwnerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mOwnerEdit.Size = new System.Drawing.Size(212, 19);
			this.mOwnerEdit.TabIndex = 11;
			this.mTextTokenCustomiser.SetTokenFormat(this.mOwnerEdit, null);
			// 
			// mTargetDateEnabledEdit
			// 
			this.mTargetDateEnabledEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mTargetDateEnabledEdit.Location = new System.Drawing.Point(311, 135);
			this.mTargetDateEnabledEdit.Name = "mTargetDateEnabledEdit";
			this.mTargetDateEnabledEdit.Properties.Caption = "Target Date";
			this.mTargetDateEnabledEdit.Size = new System.Drawing.Size(87, 19);
			this.mTargetDateEnabledEdit.TabIndex = 7;
			this.mTextTokenCustomiser.SetTokenFormat(this.mTargetDateEnabledEdit, null);
			this.mTargetDateEnabledEdit.CheckedChanged += new System.EventHandler(this.mTargetDateEnabledEdit_CheckedChanged);
			// 
			// mTargetDateEdit
			// 
			this.mTargetDateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mTargetDateEdit.EditValue = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.mTargetDateEdit.Location = new System.Drawing.Point(398, 134);
			this.mTargetDateEdit.Name = "mTargetDateEdit";
			this.mTargetDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
			new DevExpress.XtraEditors.Controls.EditorButton()});
			this.mTargetDateEdit.Properties.MaxValue = new decimal(new int[] {
			-727379969,
			232,
			0,
			0});
			this.mTargetDateEdit.Properties.SpinStyle = DevExpress.XtraEditors.Controls.SpinStyles.Vertical;
			this.mTargetDateEdit.Size = new System.Drawing.Size(83, 19);
			this.mTargetDateEdit.TabIndex = 8;
			this.mTextTokenCustomiser.SetTokenFormat(this.mTargetDateEdit, null);
			// 
			// mTargetDateDaysLabel
			// 
			this.mTargetDateDaysLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mTargetDateDaysLabel.AutoSize = true;
			this.mTargetDateDaysLabel.Location = new System.Drawing.Point(487, 138);
			this.mTargetDateDaysLabel.Name = "mTargetDateDaysLabel";
			this.mTargetDateDaysLabel.Size = new System.Drawing.Size(114, 13);
			this.mTargetDateDaysLabel.TabIndex = 9;
			this.mTargetDateDaysLabel.Text = "days after raised date";
			this.mTextTokenCustomiser.SetTokenFormat(this.mTargetDateDaysLabel, null);
			// 
			// mAssociateLabel
			// 
			this.mAssociateLabel.AutoSize = true;
			this.mAssociateLabel.Location = new System.Drawing.Point(17, 406);
			this.mAssociateLabel.Name = "mAssociateLabel";
			this.mAssociateLabel.Size = new System.Drawing.Size(299, 13);
			this.mAssociateLabel.TabIndex = 13;
			this.mAssociateLabel.Text = "Associate this template with the following Occurrence Types:";
			this.mTextTokenCustomiser.SetTokenFormat(this.mAssociateLabel, "Associate this template with the following {Occurrence} Types:");
			// 
			// mBarManager
			// 
			this.mBarManager.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
			this.mOccurrenceTypesToolbar});
			this.mBarManager.DockControls.Add(this.barDockControlTop);
			this.mBarManager.DockControls.Add(this.barDockControlBottom);
			this.mBarManager.DockControls.Add(this.barDockControlLeft);
			this.mBarManager.DockControls.Add(this.barDockControlRight);
			this.mBarManager.DockControls.Add(this.mOccurrenceTypesDockControl);
			this.mBarManager.Form = this;
			this.mBarManager.Images = this.mImages;
			this.mBarManager.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
			this.mAssignOccurrenceTypesItem,
			this.mRemoveOccurrenceTypesItem});
			this.mBarManager.MainMenu = this.mOccurrenceTypesToolbar;
			this.mBarManager.MaxItemId = 2;
			// 
			// mOccurrenceTypesToolbar
			// 
			this.mOccurrenceTypesToolbar.BarName = "Main menu";
			this.mOccurrenceTypesToolbar.DockCol = 0;
			this.mOccurrenceTypesToolbar.DockRow = 0;
			this.mOccurrenceTypesToolbar.DockStyle = DevExpress.XtraBars.BarDockStyle.Standalone;
			this.mOccurrenceTypesToolbar.FloatLocation = new System.Drawing.Point(-636, 608);
			this.mOccurrenceTypesToolbar.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
			new DevExpress.XtraBars.LinkPersistInfo(this.mAssignOccurrenceTypesItem),
			new DevExpress.XtraBars.LinkPersistInfo(this.mRemoveOccurrenceTypesItem)});
			this.mOccurrenceTypesToolbar.OptionsBar.AllowQuickCustomization = false;
			this.mOccurrenceTypesToolbar.OptionsBar.DisableCustomization = true;
			this.mOccurrenceTypesToolbar.OptionsBar.DrawDragBorder = false;
			this.mOccurrenceTypesToolbar.OptionsBar.MultiLine = true;
			this.mOccurrenceTypesToolbar.OptionsBar.UseWholeRow = true;
			this.mOccurrenceTypesToolbar.StandaloneBarDockControl = this.mOccurrenceTypesDockControl;
			this.mOccurrenceTypesToolbar.Text = "Main menu";
			this.mTextTokenCustomiser.SetTokenFormat(this.mOccurrenceTypesToolbar, null);
			// 
			// mAssignOccurrenceTypesItem
			// 
			this.mAssignOccurrenceTypesItem.Caption = "&Assign Occurrence Types";
			this.mCommandManager.SetCommand(this.mAssignOccurrenceTypesItem, this.AssignTypesCommand);
			this.mAssignOccurrenceTypesItem.Hint = "Assign Occurrence Type(s)";
			this.mAssignOccurrenceTypesItem.Id = 0;
			this.mAssignOccurrenceTypesItem.ImageIndex = 0;
			this.mAssignOccurrenceTypesItem.Name = "mAssignOccurrenceTypesItem";
			this.mCaptionTokenCustomiser.SetTokenFormat(this.mAssignOccurrenceTypesItem, "&Assign {Occurrence} Types");
			this.mHintTokenCustomiser.SetTokenFormat(this.mAssignOccurrenceTypesItem, "Assign {Occurrence} Type(s)");
			// 
			// mRemoveOccurrenceTypesItem
			// 
			this.mRemoveOccurrenceTypesItem.Caption = "&Remove Selected Types";
			this.mCommandManager.SetCommand(this.mRemoveOccurrenceTypesItem, this.RemoveTypesCommand);
			this.mRemoveOccurrenceTypesItem.Hint = "Remove Occurrence Type(s)";
			this.mRemoveOccurrenceTypesItem.Id = 1;
			this.mRemoveOccurrenceTypesItem.ImageIndex = 1;
			this.mRemoveOccurrenceTypesItem.Name = "mRemoveOccurrenceTypesItem";
			this.mCaptionTokenCustomiser.SetTokenFormat(this.mRemoveOccurrenceTypesItem, null);
			this.mHintTokenCustomiser.SetTokenFormat(this.mRemoveOccurrenceTypesItem, "Remove {Occurrence} Type(s)");
			// 
			// mOccurrenceTypesDockControl
			// 
			this.mOccurrenceTypesDockControl.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.mOccurrenceTypesDockControl.AutoSizeInLayoutControl = true;
			this.mOccurrenceTypesDockControl.Location = new System.Drawing.Point(640, 425);
			this.mOccurrenceTypesDockControl.Name = "mOccurrenceTypesDockControl";
			this.mOccurrenceTypesDockControl.Size = new System.Drawing.Size(34, 101);
			this.mOccurrenceTypesDockControl.Text = "standaloneBarDockControl1";
			this.mTextTokenCustomiser.SetTokenFormat(this.mOccurrenceTypesDockControl, null);
			// 
			// barDockControlTop
			// 
			this.mTextTokenCustomiser.SetTokenFormat(this.barDockControlTop, null);
			// 
			// barDockControlBottom
			// 
			this.mTextTokenCustomiser.SetTokenFormat(this.barDockControlBottom, null);
			// 
			// barDockControlLeft
			// 
			this.mTextTokenCustomiser.SetTokenFormat(this.barDockControlLeft, null);
			// 
			// barDockControlRight
			// 
			this.mTextTokenCustomiser.SetTokenFormat(this.barDockControlRight, null);
			// 
			// mImages
			// 
			this.mImages.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("mImages.ImageStream")));
			this.mImages.TransparentColor = System.Drawing.Color.Magenta;
			this.mImages.Images.SetKeyName(0, "ICI-C-015 Add Action.bmp");
			this.mImages.Images.SetKeyName(1, "ICI-C-018 Delete Action.bmp");
			// 
			// mCommandManager
			// 
			this.mCommandManager.Commands.AddRange(new OblaVo.Bacchus.CommandsCore.Command[] {
			this.AssignTypesCommand,
			this.RemoveTypesCommand});
			// 
			// AssignTypesCommand
			// 
			this.AssignTypesCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.AssignOccurrenceTypes;
			this.AssignTypesCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
			this.AssignTypesCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
			// 
			// RemoveTypesCommand
			// 
			this.RemoveTypesCommand.ID = OblaVo.Bacchus.CommandsCore.CommandLogicID.RemoveOccurrenceTypes;
			this.RemoveTypesCommand.Execute += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandExecute);
			this.RemoveTypesCommand.Update += new OblaVo.Bacchus.CommandsCore.CommandEventHandler(this.CommandUpdate);
			// 
			// mTextTokenCustomiser
			// 
			this.mTextTokenCustomiser.PropertyName = "Text";
			// 
			// mCaptionTokenCustomiser
			// 
			this.mCaptionTokenCustomiser.PropertyName = "Caption";
			// 
			// mHintTokenCustomiser
			// 
			this.mHintTokenCustomiser.PropertyName = "Hint";
			// 
			// AddEditOccurrenceIncidentTemplateDialog
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.ClientSize = new System.Drawing.Size(684, 589);
			this.Controls.Add(this.mOccurrenceTypesDockControl);
			this.Controls.Add(this.mDefaultLabel);
			this.Controls.Add(this.mAssociateLabel);
			this.Controls.Add(this.mTargetDateDaysLabel);
			this.Controls.Add(this.mOwnerEdit);
			this.Controls.Add(this.mTargetDateEnabledEdit);
			this.Controls.Add(this.mStatusEdit);
			this.Controls.Add(this.mTargetDateEdit);
			this.Controls.Add(this.mStatusLabel);
			this.Controls.Add(this.mOwnerLabel);
			this.Controls.Add(this.mChildDataTabControl);
			this.Controls.Add(this.mDescriptionLabel);
			this.Controls.Add(this.mTitleLabel);
			this.Controls.Add(this.mTemplateImageBox);
			this.Controls.Add(this.mOccurrenceTypesGrid);
			this.Controls.Add(this.mTitleEdit);
			this.Controls.Add(this.mDescriptionEdit);
			this.Controls.Add(this.barDockControlLeft);
			this.Controls.Add(this.barDockControlRight);
			this.Controls.Add(this.barDockControlBottom);
			this.Controls.Add(this.barDockControlTop);
			this.MinimumSize = new System.Drawing.Size(692, 623);
			this.Name = "AddEditOccurrenceIncidentTemplateDialog";
			this.Text = "Add/Edit Incident Template";
			this.mTextTokenCustomiser.SetTokenFormat(this, "Add/Edit {OccurrenceIncident} Template");
			this.Load += new System.EventHandler(this.AddEditOccurrenceIncidentTemplateDialog_Load);
			this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddEditOccurrenceIncidentTemplateDialog_HelpRequested);
			this.Controls.SetChildIndex(this.barDockControlTop, 0);
			this.Controls.SetChildIndex(this.barDockControlBottom, 0);
			this.Controls.SetChildIndex(this.barDockControlRight, 0);
			this.Controls.SetChildIndex(this.barDockControlLeft, 0);
			this.Controls.SetChildIndex(this.mDescriptionEdit, 0);
			this.Controls.SetChildIndex(this.mTitleEdit, 0);
			this.Controls.SetChildIndex(this.mOccurrenceTypesGrid, 0);
			this.Controls.SetChildIndex(this.mTemplateImageBox, 0);
			this.Controls.SetChildIndex(this.mTitleLabel, 0);
			this.Controls.SetChildIndex(this.mDescriptionLabel, 0);
			this.Controls.SetChildIndex(this.mChildDataTabControl, 0);
			this.Controls.SetChildIndex(this.mOwnerLabel, 0);
			this.Controls.SetChildIndex(this.mStatusLabel, 0);
			this.Controls.SetChildIndex(this.mTargetDateEdit, 0);
			this.Controls.SetChildIndex(this.mStatusEdit, 0);
			this.Controls.SetChildIndex(this.mTargetDateEnabledEdit, 0);
			this.Controls.SetChildIndex(this.mOwnerEdit, 0);
			this.Controls.SetChildIndex(this.mTargetDateDaysLabel, 0);
			this.Controls.SetChildIndex(this.mAssociateLabel, 0);
			this.Controls.SetChildIndex(this.mDefaultLabel, 0);
			this.Controls.SetChildIndex(this.mOccurrenceTypesDockControl, 0);
			this.Controls.SetChildIndex(this.mButtonPanel, 0);
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTitleEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mDescriptionEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mOccurrenceTypesGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mOccurrenceTypesBS)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mOccurrenceTypesGridView)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mChildDataTabControl)).EndInit();
			this.mChildDataTabControl.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.mTemplateImageBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mStatusEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTargetDateEnabledEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mTargetDateEdit.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mBarManager)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
