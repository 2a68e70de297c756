/*
 * Edits one incident template stage in a modal dialog. EditTemplateStage creates the dialog, gives
 * the stage to its controller, shows it, and calls ActivateCore(false) after it closes, pairing
 * with ActivateCore(true) in the Load handler. The internal methods bind a stage to the editors,
 * fill the stage-type and owner lookups, and add a child view under the details box. Command
 * Execute and Update events go to the controller along with mStageSelection, which the command
 * manager also gets on Load. StageDataVisible shows or hides that child view and changes the
 * dialog height to match.
 */
using OblaVo.Bacchus.Common.UI.DevX;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.EditControllers;
using DevExpress.XtraEditors;
using OblaVo.XtraControls;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
	public partial class AddEditIncidentTemplateStageDialog : BaseDialog
	{
		private readonly AddEditIncidentTemplateStageDialogController mDialogController;
		private AppViewBase mChildView;
		private readonly BusinessObjectSelection mStageSelection = new BusinessObjectSelection();
		private TreeViewLookupEditController mStageTypeController;
		private PersonLookupController mPersonController;
		private bool mStageDataVisible = true;
		/// <summary>
		/// Records whether the dialog height currently includes the child view, so ResizeDialog
		/// adds or removes that height only once per change.
		/// </summary>
		private bool mExpanded = true;

		public AddEditIncidentTemplateStageDialog()
		{
			InitializeComponent();

			this.mDialogController = new AddEditIncidentTemplateStageDialogController(this);
			this.mDialogController.InitializeAppControllerCore();

			var notes = new MemoEditController(this.mDetailsEdit, false);
		}

		public static bool EditTemplateStage(IWin32Window parent, OccurrenceIncidentTemplateStage templateStage)
		{
			using (var dialog = new AddEditIncidentTemplateStageDialog())
			{
				// The icon is copied only when the parent is an IncidentTemplateStageView whose
				// ParentForm is not null.
				if (parent is IncidentTemplateStageView && ((IncidentTemplateStageView)parent).ParentForm != null)
					dialog.Icon = ((IncidentTemplateStageView)parent).ParentForm.Icon;

				dialog.mDialogController.TemplateStage = templateStage;

				var result = dialog.ShowDialog(parent) == DialogResult.OK;

				// The OK result is read before deactivation, so deactivating cannot change the
				// returned value.
				dialog.mDialogController.ActivateCore(false);

				return result;
			}
		}

		internal void AddChildDataView(AppViewBase view)
		{
			mChildView = view;
			this.Controls.Add(this.mChildView);
			// The view sits at y 195, with a 25-pixel margin on each side because its width is
			// this.Width - 50.
			this.mChildView.Location = new System.Drawing.Point(25, 185 + 10);

			this.mChildView.Size = new System.Drawing.Size(this.Width - 50, 128);
			this.mChildView.Anchor = AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Left;

			// Matches the new view's visibility and the dialog height to the current
			// StageDataVisible value.
			ResizeDialog();
		}

		internal void BindObject(OccurrenceIncidentTemplateStage templateStage)
		{
			mStageSelection.Add(templateStage);

			this.mStageTypeEdit.DataBindings.Add("EditValue", templateStage, "StageTypeID");
			this.mDetailsEdit.DataBindings.Add("EditValue", templateStage, "Description");
			this.mOwnerEdit.DataBindings.Add("EditValue", templateStage, "OwnerPersonID");

			// TargetDateDuration is not data-bound. A null value leaves the box unchecked and the
			// spin disabled at 0, and a value such as 5 checks the box and shows 5.
			this.mTargetDateEnabledEdit.Checked = templateStage.TargetDateDuration.HasValue;

			this.mTargetDurationEdit.Enabled = this.mTargetDateEnabledEdit.Checked;
			this.mTargetDurationEdit.EditValue = this.mTargetDateEnabledEdit.Checked ? templateStage.TargetDateDuration : 0;
		}

		internal int? GetTargetDateDuration()
		{
			// The spin's Enabled state decides the result, so a disabled spin gives null even when
			// it shows a number. An enabled value of 3.0 gives 3.
			if (!this.mTargetDurationEdit.Enabled)
				return null;
			return Convert.ToInt32(this.mTargetDurationEdit.EditValue);
		}

		internal void UnbindObject()
		{
			this.mStageTypeEdit.DataBindings.Clear();
			this.mDetailsEdit.DataBindings.Clear();
			this.mOwnerEdit.DataBindings.Clear();

			// After this, commands run with an empty selection instead of the old stage.
			this.mStageSelection.Clear();
		}

		private void mTargetDateEnabledEdit_CheckedChanged(object sender, EventArgs e)
		{
			this.mTargetDurationEdit.Enabled = this.mTargetDateEnabledEdit.Checked;
		}

		internal void SetStageTypeList(IList list)
		{
			this.mStageTypeController = new TreeViewLookupEditController(this.mStageTypeEdit);
			XtraEditorUtils.BindLookupTreeViewToList(this.mStageTypeEdit, list);
		}

		internal void SetOwnerList(IList list)
		{
			this.mPersonController = new PersonLookupController(this.mOwnerEdit);
			XtraEditorUtils.BindLookupControlToList(this.mOwnerEdit, list, "ID", "Name");
		}

		private void CommandExecute(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			this.mDialogController.ExecuteCommand(e.Command, mStageSelection);
		}

		private void CommandUpdate(object sender, OblaVo.Bacchus.CommandsCore.CommandEventArgs e)
		{
			this.mDialogController.UpdateCommand(e.Command, mStageSelection);
		}

		private void AddEditIncidentTemplateStageDialog_Load(object sender, EventArgs e)
		{
			this.mDialogController.ActivateCore(true);
			this.mCommandManager.Selection = this.mStageSelection;
		}

		private void mStageTypeEdit_EditValueChanged(object sender, EventArgs e)
		{
			// A string EditValue is passed on as no stage type (null), and any other value is cast
			// to int?.
			this.mDialogController.ChangeStageType(this.mStageTypeEdit.EditValue is string ? null : (int?)this.mStageTypeEdit.EditValue);
		}

		internal bool StageDataVisible
		{
			get
			{
				return mStageDataVisible;
			}
			set
			{
				// Setting the same value again does nothing, so the dialog is not resized twice.
				if (value != mStageDataVisible)
				{
					mStageDataVisible = value;
					ResizeDialog();
				}
			}
		}

		private void ResizeDialog()
		{
			if (this.mChildView != null)
			{
				this.mChildView.Visible = mStageDataVisible;

				if (mStageDataVisible && !mExpanded)
				{
					// Example: at height 371 with a 128-pixel child view, the dialog grows by 118
					// to 489. Hiding the view shrinks it back by the same 118.
					this.Size = new System.Drawing.Size(this.Width, this.Height + (this.mChildView.Height - 10));

					mExpanded = true;
				}
				else if (!mStageDataVisible && mExpanded)
				{
					this.Size = new System.Drawing.Size(this.Width, this.Height - (this.mChildView.Height - 10));

					mExpanded = false;
				}
			}
		}

		private void AddEditIncidentTemplateStageDialog_HelpRequested(object sender, HelpEventArgs hlpevent)
		{
			ApplicationHelp.DisplayHelpForKeyword(this, "Help_File/Incidents module/MANAGING INCIDENT TEMPLATES.htm");
		}
	}
}
