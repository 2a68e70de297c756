/*
 * Edits one incident template action through an owner lookup, an optional target duration in days
 * and a details memo. BindAction data-binds the owner and details editors to the action, but the
 * duration is only copied into the spin edit. GetTargetDateDuration is how a caller reads the
 * duration back, because no binding writes it to the action. SetOwnerList fills the owner lookup,
 * and UnbindAction must run before another action is bound.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;

using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.EditControllers;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
	/// <summary>
	/// Add Edit Incident Template Action dialog
	/// </summary>
	public class AddEditIncidentTemplateActionDialog : BaseDialog
	{
		#region Fields
		/// <summary>
		/// Replaced by a new controller on every SetOwnerList call.
		/// </summary>
		private PersonLookupController mOwnerController;
        #endregion
        #region Xtra designer items
        /// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.LookUpEdit mOwnerEdit;
        private DevExpress.XtraEditors.CheckEdit mTargetDateEnabledEdit;
        private DevExpress.XtraEditors.SpinEdit mTargetDurationEdit;
        private DevExpress.XtraEditors.MemoEdit mDetailsEdit;
        private System.Windows.Forms.Label mDaysLabel;
        private System.Windows.Forms.Label mOwnerLabel;
        private System.Windows.Forms.Label mDetailsLabel; 
		#endregion
		#region Constructors

		/// <summary>
		/// Constructs the AddEditIncidentTemplateActionDialog object.
		/// </summary>
        public AddEditIncidentTemplateActionDialog()
        {
            InitializeComponent();

		    // The controller is created for its effect on the details memo and is not kept in a
		    // field.
		    new MemoEditController(mDetailsEdit, false);
        } 
		#endregion
        #region Internal Methods

        /// <summary>
        /// Owner and details go through data binding, but the duration is copied by hand, so edits
        /// to it reach the action only through GetTargetDateDuration. For example, a null duration
        /// leaves the box unchecked and the spin edit disabled at 0, while 5 checks the box and
        /// shows 5.
        /// </summary>
        internal void BindAction(OccurrenceIncidentTemplateAction templateAction)
        {
            mOwnerEdit.DataBindings.Add("EditValue", templateAction, "OwnerPersonID");
            mDetailsEdit.DataBindings.Add("EditValue", templateAction, "Description");
            
            mTargetDateEnabledEdit.Checked = templateAction.TargetDateDuration != null;
            // Setting Checked to its current value raises no CheckedChanged, so the spin edit's
            // Enabled state is set here directly.
            mTargetDurationEdit.Enabled = mTargetDateEnabledEdit.Checked;
            mTargetDurationEdit.EditValue = mTargetDateEnabledEdit.Checked ? templateAction.TargetDateDuration : 0;
        }
        private void mTargetDateEnabledEdit_CheckedChanged(object sender, EventArgs e)
        {
            mTargetDurationEdit.Enabled = mTargetDateEnabledEdit.Checked;
        }
        /// <summary>
        /// The spin edit's Enabled state decides the result, and it follows the checkbox. When
        /// disabled the result is null whatever number is shown; otherwise the decimal EditValue is
        /// converted, so 3 gives 3.
        /// </summary>
        internal int? GetTargetDateDuration()
        {
            if (mTargetDurationEdit.Enabled == false)
            {
                return null;
            }
            return Convert.ToInt32(mTargetDurationEdit.EditValue);
        }
        /// <summary>
        /// Clearing these lets BindAction run again, because adding a second EditValue binding to
        /// the same control throws.
        /// </summary>
        internal void UnbindAction()
        {
            mOwnerEdit.DataBindings.Clear();
            mDetailsEdit.DataBindings.Clear();
        }
        internal void SetOwnerList(IList list)
        {
            mOwnerController = new PersonLookupController(mOwnerEdit);
            // The lookup stores each person's ID and displays Name, so the owner binding writes an
            // ID into OwnerPersonID.
            XtraEditorUtils.BindLookupControlToList(mOwnerEdit, list, "ID", "Name");
        }
        #endregion
        #region Event Handlers

        private void AddEditIncidentTemplateActionDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Incidents module/MANAGING INCIDENT TEMPLATES.htm");
        }

        #endregion
        #region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only managed components are released, and only on an explicit dispose; the base
			// class handles the rest.
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		} 
		#endregion
        #region Non-Public Methods
        #region Designer
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.mOwnerEdit = new DevExpress.XtraEditors.LookUpEdit();
            this.mTargetDateEnabledEdit = new DevExpress.XtraEditors.CheckEdit();
            this.mTargetDurationEdit = new DevExpress.XtraEditors.SpinEdit();
            this.mDetailsEdit = new DevExpress.XtraEditors.MemoEdit();
            this.mDaysLabel = new System.Windows.Forms.Label();
            this.mOwnerLabel = new System.Windows.Forms.Label();
            this.mDetailsLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetDateEnabledEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetDurationEdit.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDetailsEdit.Properties)).BeginInit();
            this.SuspendLayout();
            // 
            // mButtonPanel
            // 
            this.mButtonPanel.Appearance.BackColor = System.Drawing.Color.Transparent;
            this.mButtonPanel.Appearance.Options.UseBackColor = true;
            this.mButtonPanel.Location = new System.Drawing.Point(0, 171);
            this.mButtonPanel.Size = new System.Drawing.Size(398, 47);
            // 
            // mOwnerEdit
            // 
            this.mOwnerEdit.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mOwnerEdit.Location = new System.Drawing.Point(71, 12);
            this.mOwnerEdit.Name = "mOwnerEdit";
            this.mOwnerEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo),
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mOwnerEdit.Size = new System.Drawing.Size(214, 20);
            this.mOwnerEdit.TabIndex = 3;
            // 
            // mTargetDateEnabledEdit
            // 
            this.mTargetDateEnabledEdit.Location = new System.Drawing.Point(69, 40);
            this.mTargetDateEnabledEdit.Name = "mTargetDateEnabledEdit";
            this.mTargetDateEnabledEdit.Properties.Caption = "Target Date";
            this.mTargetDateEnabledEdit.Size = new System.Drawing.Size(85, 18);
            this.mTargetDateEnabledEdit.TabIndex = 4;
            this.mTargetDateEnabledEdit.CheckedChanged += new System.EventHandler(this.mTargetDateEnabledEdit_CheckedChanged);
            // 
            // mTargetDurationEdit
            // 
            this.mTargetDurationEdit.EditValue = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.mTargetDurationEdit.Location = new System.Drawing.Point(160, 39);
            this.mTargetDurationEdit.Name = "mTargetDurationEdit";
            this.mTargetDurationEdit.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton()});
            this.mTargetDurationEdit.Properties.SpinStyle = DevExpress.XtraEditors.Controls.SpinStyles.Vertical;
            this.mTargetDurationEdit.Size = new System.Drawing.Size(75, 20);
            this.mTargetDurationEdit.TabIndex = 5;
            // 
            // mDetailsEdit
            // 
            this.mDetailsEdit.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.mDetailsEdit.Location = new System.Drawing.Point(71, 72);
            this.mDetailsEdit.Name = "mDetailsEdit";
            this.mDetailsEdit.Size = new System.Drawing.Size(301, 84);
            this.mDetailsEdit.TabIndex = 6;
            // 
            // mDaysLabel
            // 
            this.mDaysLabel.AutoSize = true;
            this.mDaysLabel.Location = new System.Drawing.Point(241, 43);
            this.mDaysLabel.Name = "mDaysLabel";
            this.mDaysLabel.Size = new System.Drawing.Size(114, 13);
            this.mDaysLabel.TabIndex = 7;
            this.mDaysLabel.Text = "days after raised date";
            // 
            // mOwnerLabel
            // 
            this.mOwnerLabel.AutoSize = true;
            this.mOwnerLabel.Location = new System.Drawing.Point(26, 15);
            this.mOwnerLabel.Name = "mOwnerLabel";
            this.mOwnerLabel.Size = new System.Drawing.Size(39, 13);
            this.mOwnerLabel.TabIndex = 8;
            this.mOwnerLabel.Text = "Owner";
            // 
            // mDetailsLabel
            // 
            this.mDetailsLabel.AutoSize = true;
            this.mDetailsLabel.Location = new System.Drawing.Point(26, 75);
            this.mDetailsLabel.Name = "mDetailsLabel";
            this.mDetailsLabel.Size = new System.Drawing.Size(39, 13);
            this.mDetailsLabel.TabIndex = 9;
            this.mDetailsLabel.Text = "Details";
            // 
            // AddEditIncidentTemplateActionDialog
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.ClientSize = new System.Drawing.Size(398, 218);
            this.Controls.Add(this.mOwnerLabel);
            this.Controls.Add(this.mTargetDateEnabledEdit);
            this.Controls.Add(this.mDetailsEdit);
            this.Controls.Add(this.mDetailsLabel);
            this.Controls.Add(this.mDaysLabel);
            this.Controls.Add(this.mOwnerEdit);
            this.Controls.Add(this.mTargetDurationEdit);
            this.Name = "AddEditIncidentTemplateActionDialog";
            this.Text = "Add/Edit Template Action";
            this.HelpRequested += new System.Windows.Forms.HelpEventHandler(this.AddEditIncidentTemplateActionDialog_HelpRequested);
            this.Controls.SetChildIndex(this.mTargetDurationEdit, 0);
            this.Controls.SetChildIndex(this.mOwnerEdit, 0);
            this.Controls.SetChildIndex(this.mDaysLabel, 0);
            this.Controls.SetChildIndex(this.mDetailsLabel, 0);
            this.Controls.SetChildIndex(this.mDetailsEdit, 0);
            this.Controls.SetChildIndex(this.mTargetDateEnabledEdit, 0);
            this.Controls.SetChildIndex(this.mOwnerLabel, 0);
            this.Controls.SetChildIndex(this.mButtonPanel, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mButtonPanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mOwnerEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetDateEnabledEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mTargetDurationEdit.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mDetailsEdit.Properties)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        #endregion
    }
}
