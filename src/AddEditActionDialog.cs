/*
 * Dialog that shows and edits one incident action: its number, owner, target and closed dates,
 * details and response. BindAction attaches the action and data-binds the controls. ShowDialog
 * stores the focus and read-only flags, then sets which editors are read-only before the window
 * opens. On OK, the closing handler validates the action and keeps the dialog open while rules are
 * broken. ClearDataBindings detaches the controls when the caller is done with the action.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI.DevX;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class AddEditActionDialog : OblaVo.Bacchus.Common.Windows.Core.BaseDialog
    {
        #region member variables
        /// <summary>
        /// The bound action; it is set by BindAction and read by the security, format, closing and
        /// display-name code, so it must be set before any of these run.
        /// </summary>
        private OccurrenceIncidentAction mIncidentAction;
        private OblaVo.Bacchus.Common.Windows.EditControllers.PersonLookupController mOwnerController;
        private OblaVo.Bacchus.Common.UI.DevX.DateTimeEditController mTargetDateController;
        private OblaVo.Bacchus.Common.UI.DevX.DateTimeEditController mClosedDateController;
        private bool mFocusResponse;
        private bool mReadOnly;
        #endregion

        #region designer variables
        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private DevExpress.XtraEditors.LabelControl labelControl2;
        private DevExpress.XtraEditors.LabelControl labelControl3;
        private DevExpress.XtraEditors.LabelControl labelControl4;
        private DevExpress.XtraEditors.LabelControl labelControl5;
        private DevExpress.XtraEditors.LabelControl labelControl6;
        private DevExpress.XtraEditors.TextEdit mNumberTextEdit;
        private DevExpress.XtraEditors.LookUpEdit mOwnerPersonLookupEdit;
        private DevExpress.XtraEditors.MemoEdit mActionDetailsMemoEdit;
        private DevExpress.XtraEditors.MemoEdit mActionResponseMemoEdit;
        private OblaVo.XtraControls.DateTimeEdit mTargetDateEdit;
        private OblaVo.XtraControls.DateTimeEdit mClosedDateEdit;
        private OblaVo.Bacchus.Common.Customisation.LabelCustomiser mLabelCustomiser;
        #endregion

        #region constructor (s)
        public AddEditActionDialog()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // The lookup gets its common setup before the controller wraps it.
            XtraEditorUtils.SetupControl(mOwnerPersonLookupEdit);
            mOwnerController = new OblaVo.Bacchus.Common.Windows.EditControllers.PersonLookupController(mOwnerPersonLookupEdit);

            Icon = OccurrenceModuleResources.IncidentsIcon;

            // Runs after InitializeComponent so the label controls exist when the customiser
            // processes them.
            mLabelCustomiser.ProcessControls();

            MemoEditController mMemoEditController = new MemoEditController(mActionDetailsMemoEdit, false);
            MemoEditController mMemoEditController2 = new MemoEditController(mActionResponseMemoEdit, false);

            // Subscribed here so the validation below runs for every close of the dialog.
            DialogClosing += new OblaVo.Bacchus.Common.Windows.Core.DialogClosingEventHandler(AddEditActionDialog_DialogClosing);
        }

        #endregion //constructor (s)

        #region event handlers
        void AddEditActionDialog_DialogClosing(object sender, OblaVo.Bacchus.Common.Windows.Core.DialogClosingEventArgs e)
        {
            // Only an OK close is validated; Cancel or Close dismisses the dialog without checking
            // rules.
            if (e.Result == DialogResult.OK)
            {
                // force all rules to be checked otherwise they dont appear on the screen

                mIncidentAction.CheckAllRules();

                if (!mIncidentAction.IsValid)
                {
                    ShowBrokenRules(mIncidentAction);
                    // Cancelling keeps the dialog open with the broken rules shown, so the user
                    // can correct them and press OK again.
                    e.Cancel = true;
                }
                else
                {
                    // Runs only once the action is valid, copying the chosen owner's name onto the
                    // action.
                    SetDisplayValues();
                }
            }

        }
        #endregion //event handlers

        #region public methods
        /// <summary>
        /// Shows the dialog and returns the dialog result
        /// </summary>
        /// <returns>DialogResult</returns>
        public DialogResult ShowDialog(IWin32Window parentWindow, bool focusResponse, bool readOnly)
        {
            mFocusResponse = focusResponse;
            mReadOnly = readOnly;

            // This second call applies the caller's flags; the call inside BindAction ran with
            // mReadOnly still false. In the editable branch it reads mIncidentAction, so
            // BindAction must be called first.
            CalculateControlSecurity();

            return ShowDialog(parentWindow);
        }
        #endregion //public methods

        #region internal methods

        /// <summary>
        /// Binds to controls to an Incident Action
        /// </summary>
        /// <param name="incidentAction"></param>
        internal void BindAction(OccurrenceIncidentAction incidentAction)
        {
            //  Bind controls to the entity
            mTargetDateController = new OblaVo.Bacchus.Common.UI.DevX.DateTimeEditController(mTargetDateEdit);
            mClosedDateController = new OblaVo.Bacchus.Common.UI.DevX.DateTimeEditController(mClosedDateEdit);

            mIncidentAction = incidentAction;

            // The box shows ShortNumber, but numberBinding_Format replaces the shown value
            // whenever the action has no Number yet.
            Binding numberBinding = new Binding("EditValue", incidentAction, "ShortNumber");

            numberBinding.Format += new ConvertEventHandler(numberBinding_Format);

            // BindAction adds bindings without removing old ones, so ClearDataBindings should run
            // before binding the dialog again.
            mNumberTextEdit.DataBindings.Add(numberBinding);

            // The person reference list supplies the rows that SetDisplayValues later searches by
            // owner ID.
            mOwnerPersonLookupEdit.Properties.DataSource = OblaVo.CSLAUtils.ReferenceListCache.ReferenceListCache.Instance.GetList("Person");
            mOwnerController.BindField(mIncidentAction, "OwnerPersonID");

            mTargetDateEdit.DataBindings.Add("EditValue", mIncidentAction, "TargetDate");
            mClosedDateEdit.DataBindings.Add("EditValue", mIncidentAction, "ClosedDate");

            mActionDetailsMemoEdit.DataBindings.Add("Text", mIncidentAction, "Description");
            mActionResponseMemoEdit.DataBindings.Add("Text", mIncidentAction, "ResponseDetails");

            CalculateControlSecurity();
                
        }

        #endregion //internal methods

        #region private methods

        private void CalculateControlSecurity()
        {
            if (mReadOnly)
            {
                // Read-only mode locks every editable control, hides OK and turns Cancel into
                // Close, ignoring permissions.
                mTargetDateEdit.Properties.ReadOnly = mClosedDateEdit.Properties.ReadOnly = mOwnerPersonLookupEdit.Properties.ReadOnly = mActionResponseMemoEdit.Properties.ReadOnly = mActionDetailsMemoEdit.Properties.ReadOnly = mReadOnly; 
                mOkButton.Visible = false;
                mCancelButton.Text = "Close";
            }
            else
            {
                // Each editor is writable only if the authorisation manager allows its command for
                // this action: one permission each for target and closed dates, and a shared one
                // for owner, details and response.
                mTargetDateEdit.Properties.ReadOnly = !OblaVo.Bacchus.Common.Security.AuthorisationManager.Instance.IsAllowed
                    (OblaVo.Bacchus.Security.Common.SecurableCommandID.IncidentActionTargetDateEdit, mIncidentAction);

                mClosedDateEdit.Properties.ReadOnly = !OblaVo.Bacchus.Common.Security.AuthorisationManager.Instance.IsAllowed
                    (OblaVo.Bacchus.Security.Common.SecurableCommandID.IncidentActionClosedDateEdit, mIncidentAction);

                mOwnerPersonLookupEdit.Properties.ReadOnly
                    = mActionDetailsMemoEdit.Properties.ReadOnly
                    = mActionResponseMemoEdit.Properties.ReadOnly = !OblaVo.Bacchus.Common.Security.AuthorisationManager.Instance.IsAllowed
                    (OblaVo.Bacchus.Security.Common.SecurableCommandID.IncidentActionResponseEdit, mIncidentAction);

                // This comes after the permission checks so it can override them: unless the
                // parent stage's workflow status is Complete, response and closed date stay locked
                // even for a user who has permission.
                if (mIncidentAction.GetParentStage().WorkflowStatus != BusinessObjects.CommonTypes.WorkflowStatus.Complete)
                {
                    //Response and close dates should reflect status of the incident only
                    mActionResponseMemoEdit.Properties.ReadOnly
                        = mClosedDateEdit.Properties.ReadOnly
                        = true;
                }
            }
        }

        void numberBinding_Format(object sender, ConvertEventArgs e)
        {
            // The check uses Number rather than the bound ShortNumber, so an unsaved action shows
            // the assigned-on-save label instead of its blank value.
            if (string.IsNullOrEmpty(mIncidentAction.Number))
            {
                e.Value = Strings.SAssignedOnSaveLabel;
            }
        }

        internal void ClearDataBindings()
        {
            // The lookup's data source is dropped along with the bindings, so the controls no
            // longer point at the action or the person list.
            mOwnerPersonLookupEdit.Properties.DataSource = null;

            mNumberTextEdit.DataBindings.Clear();
            mOwnerPersonLookupEdit.DataBindings.Clear();
            mTargetDateEdit.DataBindings.Clear();
            mClosedDateEdit.DataBindings.Clear();

            mActionDetailsMemoEdit.DataBindings.Clear();
            mActionResponseMemoEdit.DataBindings.Clear();

        }

        internal void SetDisplayValues()
        {
            // The lookup's EditValue holds the owner ID, which is its ValueMember. For example, ID
            // 42 returns the ROPerson row with that key and its FullName is copied onto the
            // action. If no row matches or the value is null, the name becomes an empty string.
            BusinessObjects.Common.ROPerson rowPerson = mOwnerPersonLookupEdit.Properties.GetDataSourceRowByKeyValue(mOwnerPersonLookupEdit.EditValue) as BusinessObjects.Common.ROPerson;
            mIncidentAction.OwnerPersonName = rowPerson != null ? rowPerson.FullName : "";
        }

        private void AddEditActionDialog_Shown(object sender, EventArgs e)
        {
            // Shown fires once the window is visible, which lets the response box take focus when
            // the caller asked for it.
            if (mFocusResponse)
            {
                mActionResponseMemoEdit.Focus();
            }
        }

        private void AddEditActionDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens the help topic for managing incident stage actions, relative to this dialog.
            OblaVo.Bacchus.Common.ApplicationHelp.DisplayHelpForKeyword(
                this,
                "Help_File/Incidents module/MANAGING INCIDENT STAGE ACTIONS.htm");
        }
        #endregion //private methods

        #region dispose

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // The action reference is released only on an explicit dispose when components
                // exist.
                mIncidentAction = null;
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion //dispose

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the owner lookup keys on ID and shows FullName in its dropdown. Both
        /// date editors allow null input, and the number box is always read-only.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditActionDialog));
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl2 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl3 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl4 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl5 = new DevExpress.XtraEditors.LabelControl();
            this.labelControl6 = new DevExpress.XtraEditors.LabelControl();
            this.mNumberTextEdit = new DevExpress.XtraEditors.TextEdit();
            this.mOwnerPersonLookupEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mActionDetailsMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.mActionResponseMemoEdit = new DevExpress.XtraEditors.MemoEdit();
            this.mTargetDateEdit = new OblaVo.XtraControls.DateTimeEdit();
            this.mClosedDateEdit = new OblaVo.XtraControls.DateTimeEdit();
            this.mLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.LabelCustomiser(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumberTextEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOwnerPersonLookupEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionDetailsMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionResponseMemoEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClosedDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClosedDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 282);
            this.mButtonPanel.Size = new System.Drawing.Size(386, 47);
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(67, 15);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(37, 13);
            this.labelControl1.TabIndex = 0;
            this.labelControl1.Text = "Number";
            // 
            // labelControl2
            // 
            this.labelControl2.Location = new System.Drawing.Point(72, 41);
            this.labelControl2.Name = "labelControl2";
            this.labelControl2.Size = new System.Drawing.Size(32, 13);
            this.labelControl2.TabIndex = 1;
            this.labelControl2.Text = "Owner";
            // 
            // labelControl3
            // 
            this.labelControl3.Location = new System.Drawing.Point(46, 93);
            this.labelControl3.Name = "labelControl3";
            this.labelControl3.Size = new System.Drawing.Size(58, 13);
            this.labelControl3.TabIndex = 2;
            this.labelControl3.Text = "Closed Date";
            // 
            // labelControl4
            // 
            this.labelControl4.Location = new System.Drawing.Point(39, 119);
            this.labelControl4.Name = "labelControl4";
            this.labelControl4.Size = new System.Drawing.Size(65, 13);
            this.labelControl4.TabIndex = 3;
            this.labelControl4.Text = "Action Details";
            // 
            // labelControl5
            // 
            this.labelControl5.Location = new System.Drawing.Point(24, 188);
            this.labelControl5.Name = "labelControl5";
            this.labelControl5.Size = new System.Drawing.Size(80, 13);
            this.labelControl5.TabIndex = 4;
            this.labelControl5.Text = "Action Response";
            // 
            // labelControl6
            // 
            this.labelControl6.Location = new System.Drawing.Point(46, 67);
            this.labelControl6.Name = "labelControl6";
            this.labelControl6.Size = new System.Drawing.Size(58, 13);
            this.labelControl6.TabIndex = 5;
            this.labelControl6.Text = "Target Date";
            // 
            // mNumberTextEdit
            // 
            this.mNumberTextEdit.Location = new System.Drawing.Point(110, 12);
            this.mNumberTextEdit.Name = "mNumberTextEdit";
            this.mNumberTextEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.mNumberTextEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.mNumberTextEdit.Properties.ReadOnly = true;
            this.mNumberTextEdit.Size = new System.Drawing.Size(155, 20);
            this.mNumberTextEdit.TabIndex = 6;
            // 
            // mOwnerPersonLookupEdit
            // 
            this.mOwnerPersonLookupEdit.Location = new System.Drawing.Point(110, 38);
            this.mOwnerPersonLookupEdit.Name = "mOwnerPersonLookupEdit";
            this.mOwnerPersonLookupEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mOwnerPersonLookupEdit.Properties.Columns.AddRange(new DevExpress.XtraEditors.Controls.LookUpColumnInfo[] {
            new DevExpress.XtraEditors.Controls.LookUpColumnInfo("FullName", "Full Name", 20, DevExpress.Utils.FormatType.None, "", true, DevExpress.Utils.HorzAlignment.Default, DevExpress.Data.ColumnSortOrder.None)});
            this.mOwnerPersonLookupEdit.Properties.DisplayMember = "Name";
            this.mOwnerPersonLookupEdit.Properties.NullText = "";
            this.mOwnerPersonLookupEdit.Properties.ValueMember = "ID";
            this.mOwnerPersonLookupEdit.Size = new System.Drawing.Size(155, 20);
            this.mOwnerPersonLookupEdit.TabIndex = 7;
            // 
            // mActionDetailsMemoEdit
            // 
            this.mActionDetailsMemoEdit.Location = new System.Drawing.Point(110, 116);
            this.mActionDetailsMemoEdit.Name = "mActionDetailsMemoEdit";
            this.mActionDetailsMemoEdit.Size = new System.Drawing.Size(258, 63);
            this.mActionDetailsMemoEdit.TabIndex = 10;
            // 
            // mActionResponseMemoEdit
            // 
            this.mActionResponseMemoEdit.Location = new System.Drawing.Point(110, 185);
            this.mActionResponseMemoEdit.Name = "mActionResponseMemoEdit";
            this.mActionResponseMemoEdit.Size = new System.Drawing.Size(258, 79);
            this.mActionResponseMemoEdit.TabIndex = 11;
            // 
            // mTargetDateEdit
            // 
            this.mTargetDateEdit.DateButtonPressed = true;
            this.mTargetDateEdit.EditValue = new System.DateTime(2007, 11, 29, 0, 0, 0, 0);
            this.mTargetDateEdit.Location = new System.Drawing.Point(110, 64);
            this.mTargetDateEdit.Name = "mTargetDateEdit";
            this.mTargetDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.mTargetDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ((System.Drawing.Image)(resources.GetObject("mTargetDateEdit.Properties.Buttons"))), null)});
            this.mTargetDateEdit.Properties.Mask.EditMask = "";
            this.mTargetDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.mTargetDateEdit.Properties.NullDate = new System.DateTime(((long)(0)));
            this.mTargetDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mTargetDateEdit.Size = new System.Drawing.Size(155, 20);
            this.mTargetDateEdit.TabIndex = 14;
            this.mTargetDateEdit.TimeButtonPressed = false;
            // 
            // mClosedDateEdit
            // 
            this.mClosedDateEdit.DateButtonPressed = true;
            this.mClosedDateEdit.EditValue = new System.DateTime(2007, 11, 29, 0, 0, 0, 0);
            this.mClosedDateEdit.Location = new System.Drawing.Point(110, 90);
            this.mClosedDateEdit.Name = "mClosedDateEdit";
            this.mClosedDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.mClosedDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ((System.Drawing.Image)(resources.GetObject("mClosedDateEdit.Properties.Buttons"))), null)});
            this.mClosedDateEdit.Properties.Mask.EditMask = "";
            this.mClosedDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.mClosedDateEdit.Properties.NullDate = new System.DateTime(((long)(0)));
            this.mClosedDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mClosedDateEdit.Size = new System.Drawing.Size(155, 20);
            this.mClosedDateEdit.TabIndex = 15;
            this.mClosedDateEdit.TimeButtonPressed = false;
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // mLabelCustomiser
            // 
            this.mLabelCustomiser.CustomisationData = null;
            // 
            // AddEditActionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(386, 329);
            this.Controls.Add(this.mClosedDateEdit);
            this.Controls.Add(this.mTargetDateEdit);
            this.Controls.Add(this.mActionResponseMemoEdit);
            this.Controls.Add(this.mActionDetailsMemoEdit);
            this.Controls.Add(this.mOwnerPersonLookupEdit);
            this.Controls.Add(this.mNumberTextEdit);
            this.Controls.Add(this.labelControl6);
            this.Controls.Add(this.labelControl5);
            this.Controls.Add(this.labelControl4);
            this.Controls.Add(this.labelControl3);
            this.Controls.Add(this.labelControl2);
            this.Controls.Add(this.labelControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "AddEditActionDialog";
            this.Text = "Add/Edit Action";
            this.Shown += new System.EventHandler(this.AddEditActionDialog_Shown);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddEditActionDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.labelControl1, 0);
            this.Controls.SetChildIndex(this.labelControl2, 0);
            this.Controls.SetChildIndex(this.labelControl3, 0);
            this.Controls.SetChildIndex(this.labelControl4, 0);
            this.Controls.SetChildIndex(this.labelControl5, 0);
            this.Controls.SetChildIndex(this.labelControl6, 0);
            this.Controls.SetChildIndex(this.mNumberTextEdit, 0);
            this.Controls.SetChildIndex(this.mOwnerPersonLookupEdit, 0);
            this.Controls.SetChildIndex(this.mActionDetailsMemoEdit, 0);
            this.Controls.SetChildIndex(this.mActionResponseMemoEdit, 0);
            this.Controls.SetChildIndex(this.mTargetDateEdit, 0);
            this.Controls.SetChildIndex(this.mClosedDateEdit, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumberTextEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOwnerPersonLookupEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionDetailsMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mActionResponseMemoEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClosedDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mClosedDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
