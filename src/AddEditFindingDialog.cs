/*
 * A Windows Forms dialog for viewing and editing one incident observation finding: the finding's
 * number, raised-by person, raised date and description are bound to editors on the form. The
 * constructor builds the controls and wraps the editors in edit controllers. The caller must then
 * call BindFinding before showing the dialog, because the format handler and SetDisplayValues both
 * read the stored finding. SetDisplayValues copies the chosen person's name onto the finding, and
 * ClearDataBindings detaches the editors. The two matrix buttons are enabled by authorisation
 * checks, and their clicks are passed to subscribers through the AddRiskAssessment and
 * AddClassification events.
 */
#region Using Directives
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.EditControllers;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.Common;
using OblaVo.CSLAUtils.ReferenceListCache;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
#endregion

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class AddEditFindingDialog : BaseDialog
    {
        #region Fields

        /// <summary>
        /// Raised by combo controller
        /// </summary>
        private PersonLookupController mRaisedByController;

        /// <summary>
        /// Date time edit controller
        /// </summary>
        private DateTimeEditController mRaisedDateController;
        
        /// <summary>
        /// The OccurrenceIncidentObservationFinding being edited
        /// </summary>
        private OccurrenceIncidentObservationFinding mIncidentFinding;

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private DevExpress.XtraEditors.TextEdit mNumberEdit;
        private DevExpress.XtraEditors.LookUpEdit mRaisedByEdit;
        private OblaVo.XtraControls.DateTimeEdit mRaisedDateEdit;
        private DevExpress.XtraEditors.MemoEdit mDescriptionEdit;
        private System.Windows.Forms.Label mDescriptionLabel;
        private System.Windows.Forms.Label mRaisedDateLabel;
        private System.Windows.Forms.Label mRaisedByLabel;
        private System.Windows.Forms.Label mNumberLabel;
        private DevExpress.XtraEditors.SimpleButton mRiskAssessmentButton;
        private OblaVo.Bacchus.Common.Customisation.LabelCustomiser mLabelCustomiser;
        private DevExpress.XtraEditors.SimpleButton mClassificationButton;

        #endregion

        #region Construction

        /// <summary>
        /// Constructs a new <see cref="AddEditFindingDialog"/>
        /// </summary>
        public AddEditFindingDialog()
        {
            // Must run first, because the customiser and the controllers below work on controls
            // that InitializeComponent creates.
            InitializeComponent();
            Icon = OccurrenceModuleResources.IncidentsIcon;

            mLabelCustomiser.ProcessControls();

            mRaisedByController = new PersonLookupController(mRaisedByEdit);
            mRaisedDateController = new DateTimeEditController(mRaisedDateEdit);
            // The controller is not kept in a field, so only its construction has any effect here.
            new MemoEditController(mDescriptionEdit, false);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Bind the finding
        /// </summary>
        /// <param name="incidentFinding"></param>
        internal void BindFinding(OccurrenceIncidentObservationFinding incidentFinding)
        {
            mIncidentFinding = incidentFinding;

            // The number is bound through an explicit Binding object so that a Format handler can
            // replace the value shown to the user.
            Binding numberbinding = new Binding("EditValue", mIncidentFinding, "FindingNumber");
            numberbinding.Format += new ConvertEventHandler(numberBinding_Format);
            mNumberEdit.DataBindings.Add(numberbinding);

            // The person list is attached to the lookup before EditValue is bound to
            // RaisedByPersonID, so the bound value can be matched to a row of that list.
            XtraEditorUtils.BindLookupControlToList(mRaisedByEdit, ReferenceListCache.Instance.GetList("Person"), "ID", "FullName");
            mRaisedByEdit.DataBindings.Add("EditValue", mIncidentFinding, "RaisedByPersonID");
            mRaisedDateEdit.DataBindings.Add("EditValue", mIncidentFinding, "RaisedDate");
            mDescriptionEdit.DataBindings.Add("EditValue", mIncidentFinding, "Description");

            // If the finding's parent is not an OccurrenceIncidentStage, the as-cast passes null
            // to IsAllowed. ParentCollection must be set, or this line throws.
            mRiskAssessmentButton.Enabled = AuthorisationManager.Instance.IsAllowed((SecurableCommandID)SecurableCommandIDs.MergeIncidentObservationFindingRiskAssessmentWithRiskMatrix_CommandID, mIncidentFinding.ParentCollection.Parent as OccurrenceIncidentStage);
            mClassificationButton.Enabled = AuthorisationManager.Instance.IsAllowed((SecurableCommandID)SecurableCommandIDs.MergeIncidentObservationFindingClassificationWithClassificationMatrix_CommandID, mIncidentFinding.ParentCollection.Parent as OccurrenceIncidentStage);
        }

        /// <summary>
        /// Runs whenever the bound value is pushed to the editor. While the finding's Number is
        /// null or empty, the value is swapped for the "assigned on save" label text; otherwise the
        /// formatted value is left as it is.
        /// </summary>
        private void numberBinding_Format(object sender, ConvertEventArgs e)
        {
            if (string.IsNullOrEmpty(mIncidentFinding.Number))
            {
                e.Value = Bacchus.Windows.Occurrences.Strings.SAssignedOnSaveLabel;
            }
        }

        /// <summary>
        /// Clear the data bindings on the controls
        /// </summary>
        internal void ClearDataBindings()
        {
            // Detaches all four editors from the finding, so further edits no longer reach it.
            // BindFinding adds new bindings each time it is called, and WinForms rejects a second
            // binding to the same EditValue property. Clear the bindings before binding again.
            mNumberEdit.DataBindings.Clear();
            mRaisedByEdit.DataBindings.Clear();
            mRaisedDateEdit.DataBindings.Clear();
            mDescriptionEdit.DataBindings.Clear();
        }

        /// <summary>
        /// Set the user displayable values on the finding.
        /// </summary>
        internal void SetDisplayValues()
        {
            // Finds the lookup row whose key matches the current EditValue. The result is null
            // when no person is selected or when the row is not an ROPerson.
            ROPerson raisedby = mRaisedByEdit.Properties.GetDataSourceRowByKeyValue(mRaisedByEdit.EditValue) as ROPerson;

            // An unmatched or empty selection stores an empty name rather than null.
            mIncidentFinding.RaisedByPersonName = raisedby != null ? raisedby.FullName : "";
        }

        #endregion

        #region Event Handlers

        // Handles the onload event of the form
        private void AddEditFindingDialog_Load(object sender, EventArgs e)
        {
            // Puts keyboard focus in the description editor when the form loads, because the
            // number field is read-only.
            mDescriptionEdit.Select();
        }

        /// <summary>
        /// Handle the click of the Risk Assessment button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mRiskAssessmentButton_Click(object sender, EventArgs e)
        {
            OnAddRiskAssessment();
        }

        /// <summary>
        /// Add Risk Assessment event
        /// </summary>
        public event EventHandler AddRiskAssessment;

        /// <summary>
        /// OnAdd Risk Assessment
        /// </summary>
        void OnAddRiskAssessment()
        {
            // The event field is null when nothing has subscribed, so it is checked before the
            // event is raised.
            if (AddRiskAssessment != null)
            {
                AddRiskAssessment(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Handle the click of the Classification button
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mClassificationButton_Click(object sender, EventArgs e)
        {
            OnAddClassification();
        }

        /// <summary>
        /// Add Classification event
        /// </summary>
        public event EventHandler AddClassification;

        /// <summary>
        /// OnAdd Classification
        /// </summary>
        void OnAddClassification()
        {
            // Same null guard as OnAddRiskAssessment, so a click with no subscriber does nothing.
            if (AddClassification != null)
            {
                AddClassification(this, EventArgs.Empty);
            }
        }

        private void AddEditFindingDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Opens the help page for the given keyword path when the user presses F1 or uses the
            // help button.
            ApplicationHelp.DisplayHelpForKeyword(this, @"Help_File/Incidents module/MANAGING RISK ASSESSMENT MATRICES.htm");
        }

        #endregion

        #region Disposal

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The components container holds designer-created components such as the label
            // customiser. It is disposed only on an explicit dispose, not during finalization.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AddEditFindingDialog));
            this.mNumberEdit = new DevExpress.XtraEditors.TextEdit();
            this.mRaisedByEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mRaisedDateEdit = new OblaVo.XtraControls.DateTimeEdit();
            this.mDescriptionEdit = new DevExpress.XtraEditors.MemoEdit();
            this.mDescriptionLabel = new System.Windows.Forms.Label();
            this.mRaisedDateLabel = new System.Windows.Forms.Label();
            this.mRaisedByLabel = new System.Windows.Forms.Label();
            this.mNumberLabel = new System.Windows.Forms.Label();
            this.mRiskAssessmentButton = new DevExpress.XtraEditors.SimpleButton();
            this.mLabelCustomiser = new OblaVo.Bacchus.Common.Customisation.LabelCustomiser(this.components);
            this.mClassificationButton = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumberEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRaisedByEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRaisedDateEdit.Properties.VistaTimeProperties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRaisedDateEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDescriptionEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 262);
            // 
            // mNumberEdit
            // 
            this.mNumberEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mNumberEdit.Location = new System.Drawing.Point(92, 21);
            this.mNumberEdit.Name = "mNumberEdit";
            this.mNumberEdit.Properties.AppearanceReadOnly.BackColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.mNumberEdit.Properties.AppearanceReadOnly.Options.UseBackColor = true;
            this.mNumberEdit.Properties.ReadOnly = true;
            this.mNumberEdit.Size = new System.Drawing.Size(151, 20);
            this.mNumberEdit.TabIndex = 3;
            // 
            // mRaisedByEdit
            // 
            this.mRaisedByEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mRaisedByEdit.Location = new System.Drawing.Point(92, 47);
            this.mRaisedByEdit.Name = "mRaisedByEdit";
            this.mRaisedByEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mRaisedByEdit.Size = new System.Drawing.Size(227, 20);
            this.mRaisedByEdit.TabIndex = 4;
            // 
            // mRaisedDateEdit
            // 
            this.mRaisedDateEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mRaisedDateEdit.DateButtonPressed = true;
            this.mRaisedDateEdit.EditValue = new System.DateTime(2008, 2, 15, 0, 0, 0, 0);
            this.mRaisedDateEdit.Location = new System.Drawing.Point(92, 73);
            this.mRaisedDateEdit.Name = "mRaisedDateEdit";
            this.mRaisedDateEdit.Properties.AllowNullInput = DevExpress.Utils.DefaultBoolean.True;
            this.mRaisedDateEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Glyph, ((System.Drawing.Image)(resources.GetObject("mRaisedDateEdit.Properties.Buttons"))), null)});
            this.mRaisedDateEdit.Properties.Mask.EditMask = "";
            this.mRaisedDateEdit.Properties.Mask.MaskType = DevExpress.XtraEditors.Mask.MaskType.None;
            this.mRaisedDateEdit.Properties.NullDate = new System.DateTime(0L);
            this.mRaisedDateEdit.Properties.VistaTimeProperties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mRaisedDateEdit.Size = new System.Drawing.Size(151, 20);
            this.mRaisedDateEdit.TabIndex = 5;
            this.mRaisedDateEdit.TimeButtonPressed = false;
            // 
            // mDescriptionEdit
            // 
            this.mDescriptionEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.mDescriptionEdit.Location = new System.Drawing.Point(92, 99);
            this.mDescriptionEdit.Name = "mDescriptionEdit";
            this.mDescriptionEdit.Size = new System.Drawing.Size(323, 128);
            this.mDescriptionEdit.TabIndex = 6;
            // 
            // mDescriptionLabel
            // 
            this.mDescriptionLabel.AutoSize = true;
            this.mDescriptionLabel.Location = new System.Drawing.Point(25, 102);
            this.mDescriptionLabel.Name = "mDescriptionLabel";
            this.mDescriptionLabel.Size = new System.Drawing.Size(60, 13);
            this.mDescriptionLabel.TabIndex = 7;
            this.mDescriptionLabel.Text = "Description";
            // 
            // mRaisedDateLabel
            // 
            this.mRaisedDateLabel.AutoSize = true;
            this.mRaisedDateLabel.Location = new System.Drawing.Point(20, 76);
            this.mRaisedDateLabel.Name = "mRaisedDateLabel";
            this.mRaisedDateLabel.Size = new System.Drawing.Size(65, 13);
            this.mRaisedDateLabel.TabIndex = 8;
            this.mRaisedDateLabel.Text = "Raised Date";
            // 
            // mRaisedByLabel
            // 
            this.mRaisedByLabel.AutoSize = true;
            this.mRaisedByLabel.Location = new System.Drawing.Point(32, 50);
            this.mRaisedByLabel.Name = "mRaisedByLabel";
            this.mRaisedByLabel.Size = new System.Drawing.Size(54, 13);
            this.mRaisedByLabel.TabIndex = 9;
            this.mRaisedByLabel.Text = "Raised By";
            // 
            // mNumberLabel
            // 
            this.mNumberLabel.AutoSize = true;
            this.mNumberLabel.Location = new System.Drawing.Point(41, 24);
            this.mNumberLabel.Name = "mNumberLabel";
            this.mNumberLabel.Size = new System.Drawing.Size(44, 13);
            this.mNumberLabel.TabIndex = 10;
            this.mNumberLabel.Text = "Number";
            // 
            // mRiskAssessmentButton
            // 
            this.mRiskAssessmentButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.mRiskAssessmentButton.Location = new System.Drawing.Point(92, 233);
            this.mRiskAssessmentButton.Name = "mRiskAssessmentButton";
            this.mRiskAssessmentButton.Size = new System.Drawing.Size(87, 23);
            this.mRiskAssessmentButton.TabIndex = 11;
            this.mRiskAssessmentButton.Text = "&Risk Assess...";
            this.mRiskAssessmentButton.Click += new System.EventHandler(this.mRiskAssessmentButton_Click);
            // 
            // mLabelCustomiser
            // 
            this.mLabelCustomiser.CustomisationData = null;
            // 
            // mClassificationButton
            // 
            this.mClassificationButton.Location = new System.Drawing.Point(185, 233);
            this.mClassificationButton.Name = "mClassificationButton";
            this.mClassificationButton.Size = new System.Drawing.Size(87, 23);
            this.mClassificationButton.TabIndex = 12;
            this.mClassificationButton.Text = "&Classification...";
            this.mClassificationButton.Click += new System.EventHandler(this.mClassificationButton_Click);
            // 
            // AddEditFindingDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(427, 309);
            this.Controls.Add(this.mClassificationButton);
            this.Controls.Add(this.mRiskAssessmentButton);
            this.Controls.Add(this.mNumberLabel);
            this.Controls.Add(this.mRaisedByLabel);
            this.Controls.Add(this.mRaisedDateLabel);
            this.Controls.Add(this.mDescriptionLabel);
            this.Controls.Add(this.mDescriptionEdit);
            this.Controls.Add(this.mRaisedDateEdit);
            this.Controls.Add(this.mRaisedByEdit);
            this.Controls.Add(this.mNumberEdit);
            this.HelpButton = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(435, 343);
            this.Name = "AddEditFindingDialog";
            this.Text = "Add/Edit Finding";
            this.Load += new System.EventHandler(this.AddEditFindingDialog_Load);
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddEditFindingDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            this.Controls.SetChildIndex(this.mNumberEdit, 0);
            this.Controls.SetChildIndex(this.mRaisedByEdit, 0);
            this.Controls.SetChildIndex(this.mRaisedDateEdit, 0);
            this.Controls.SetChildIndex(this.mDescriptionEdit, 0);
            this.Controls.SetChildIndex(this.mDescriptionLabel, 0);
            this.Controls.SetChildIndex(this.mRaisedDateLabel, 0);
            this.Controls.SetChildIndex(this.mRaisedByLabel, 0);
            this.Controls.SetChildIndex(this.mNumberLabel, 0);
            this.Controls.SetChildIndex(this.mRiskAssessmentButton, 0);
            this.Controls.SetChildIndex(this.mClassificationButton, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mNumberEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRaisedByEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRaisedDateEdit.Properties.VistaTimeProperties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mRaisedDateEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDescriptionEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
