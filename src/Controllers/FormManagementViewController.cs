using System;
using System.Drawing;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Windows.Concurrency;
using OblaVo.Bacchus.Common.Windows.Rules;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Windows.Occurrences.QuickAdd;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;


namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
	/// <summary>
	/// Controller for the FormManagementView, and its View.
	/// </summary>
	public class FormManagementViewController : BaseListViewController
	{
		#region Constants
		private const string C_ListAsssemblyName = "Bacchus.BusinessObjects.Occurrences";
		private const string C_ListClassName = "OblaVo.Bacchus.BusinessObjects.Occurrences.ReportFormsList";
		private const string C_ListFetchMethodName = "PageReportFormsList";
		#endregion

		#region Members
		private Image mIcon;
		private readonly ReportFormCommandHelper mCommandHelper;
		private FormPropertiesDialog mPropertiesDialog;
		ReportForm mEditedForm;
		#endregion

		#region Construction
		/// <summary>
		/// Constructor
		/// </summary>
		public FormManagementViewController(IFormManagementView listView)
			:base((IListView)listView, null)
		{
			this.FormManagementView = listView;
			// The default view hides archived forms (as the form filter does unless asked to show them).
			mListFilterCondition = new SimpleCondition("ReportForm.Archived",
					Operator.NotEqual, new object[] { true });
			mSaveHelper = new BusinessObjectSaveHelper();
			mCommandHelper = new ReportFormCommandHelper();
			mSaveHelper.SaveFailure += SaveFailure;
			mSaveHelper.ConcurrencyErrorDetected += ConcurrencyErrorDetected;
			mSaveHelper.BeforeSave += mSaveHelper_BeforeSave;
		}

		private static void mSaveHelper_BeforeSave(object sender, BeforeSaveEventArgs e)
		{
		}

		/// <summary>
		/// Handles the concurrency error.
		/// </summary>
		/// <param name="sender">the sender of the message.</param>
		/// <param name="e">the event arguments.</param>
		private void ConcurrencyErrorDetected(object sender, ConcurrencyErrorEventArgs e)
		{
			e.KeepUserChanges = ConcurrencyOptionsDialog.KeepUserChanges(this.ParentForm, e.ConcurrencyRule);
		}

		/// <summary>
		/// Handles a save failure
		/// </summary>
		/// <param name="sender">The sender of the message</param>
		/// <param name="e">The event arguments</param>
		void SaveFailure(object sender, BusinessObjectSaveEventArgs e)
		{
			BrokenRulesProcessor.DisplayRemainingBrokenRules(e.BusinessObject, this.ParentForm);
		}
		#endregion

		#region Properties
		/// <summary>
		/// Sets the form icon for modal dialogs.
		/// </summary>
		public Image Icon
		{
			set { mIcon = value; }
		}
		#endregion
		
		#region Events
		/// <summary>
		/// Called only on a double click event.
		/// </summary>
		/// <param name="grid">Initating Grid</param>
		/// <param name="e">E</param>
		protected override void OnListViewDoubleClicked(object grid, EventArgs e)
		{
			// Assumes the list has at least one item selected when it is double-clicked.
			EditForm((ReportForm)ListView.Selection[0]);
		}

		#region CanvasViewController AboutSelected Events

		/// <summary>
		/// FormManagementViewController AboutSelected event delegate
		/// </summary>
		public delegate void AboutSelectedEventDelegate(object sender, EventArgs e);

		/// <summary>
		/// Published event of AboutSelected
		/// </summary>
		public event AboutSelectedEventDelegate AboutSelected;

		/// <summary>
		/// Receives command from FormDesignerDialogController to propagate the event
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void AboutSelectedEventHandler(object sender, EventArgs e)
		{
			if (AboutSelected != null)
				AboutSelected(sender, new EventArgs());
		}
		#endregion
		#endregion
		
		#region Methods
		/// <summary>
		/// Properties of the view - allows model to eb shared
		/// </summary>
		private IFormManagementView FormManagementView { get; set; }

		/// <summary>
		/// Executes a command
		/// </summary>
		/// <param name="command"></param>
		/// <param name="selection"></param>
		override public void ExecuteCommand(Command command, BusinessObjectSelection selection)
		{
			switch ((CommandLogicID)command.ID)
			{
				case CommandLogicID.CmdCreateFormID:
					this.CreateForm();
					break;
				case CommandLogicID.CmdEditFormID:
					this.EditForm((ReportForm)selection[0]);
					break;
				case CommandLogicID.CmdEditFormPropertiesID:
					this.EditProperties((ReportForm)selection[0]);
					break;
				case CommandLogicID.CmdDeleteFormID:
					this.DeleteReportForms(selection);
					break;
				case CommandLogicID.CmdArchiveFormID:
					this.ArchiveReportForms(selection);
					break;
				case CommandLogicID.CmdCreateFormBasedOnFormID:
					this.CreateFormBasedOn(selection);
					break;
				case CommandLogicID.CmdReInstateFormID:
					this.ReInstateReportForm(selection);
					break;
			}
		}

		/// <summary>
		/// Updates the commands on a selection change.
		/// </summary>
		/// <param name="command">the command to operate on</param>
		/// <param name="selection">the selection</param>
		override public void UpdateCommand(Command command, BusinessObjectSelection selection)
		{
			switch ((CommandLogicID)command.ID)
			{
				case CommandLogicID.CmdCreateFormID:
					command.Enabled = true;
					break;
				case CommandLogicID.CmdEditFormID:
				case CommandLogicID.CmdEditFormPropertiesID:
				case CommandLogicID.CmdCreateFormBasedOnFormID:
					// Edit, properties and copy act only on selection[0], so they are enabled only
					// when exactly one item is selected.
					command.Enabled = selection.Count == 1;
					break;
				case CommandLogicID.CmdDeleteFormID:
					// Delete stays enabled while at least one selected item passes the delete
					// command's logic.
					command.Enabled = BusinessObjectSelection.CollectValidSelection(selection,
							CommandLogicStore.Instance.GetCommandLogic(command.ID), true).Count > 0;
					break;
				case CommandLogicID.CmdArchiveFormID:
				case CommandLogicID.CmdReInstateFormID:
					// Archive and reinstate are enabled only when exactly one selected item passes
					// the command's logic.
					command.Enabled = BusinessObjectSelection.CollectValidSelection(selection,
							CommandLogicStore.Instance.GetCommandLogic(command.ID), false).Count == 1;
					break;
			}
		}

		/// <summary>
		/// Creates a blank form for editing.
		/// </summary>
		private void CreateForm()
		{
			ReportForm report = ReportForm.NewReportForm();
			this.OpenForm(report);
		}

		/// <summary>
		/// Creates a new editing form based on the  selection chosen. This will not save, instead
		/// it will edit the properties as the report form visio drawing must be checked out.
		/// </summary>
		/// <param name="selection">the selected business objects</param>
		public void CreateFormBasedOn(BusinessObjectSelection selection)
		{
			ReportForm selectedReportForm = selection[0] as ReportForm;
			ReportForm newReportForm = ReportForm.NewReportForm();
			newReportForm.CopyFrom(selectedReportForm);
			// The copy starts with an empty name and is then opened in the designer as a new form.
			newReportForm.FormName = String.Empty;
			// default this to false, usually adjustment and corrections happen while the user 
			// is in the report form designer
			newReportForm.IsActive = false;
			this.EditForm(newReportForm);

		}

		/// <summary>
		/// Archives the selected reports in the list
		/// </summary>
		/// <param name="selection">Selected list of occurrences</param>
		private void ArchiveReportForms(BusinessObjectSelection selection)
		{
			mCommandHelper.ArchiveReportForms(this.FormManagementView,
					selection, this.mSaveHelper);
		}

		/// <summary>
		/// ReInstantiates the report form
		/// </summary>
		/// <param name="selection">Selected list of occurrences</param>
		private void ReInstateReportForm(BusinessObjectSelection selection)
		{
			mCommandHelper.ReInstateReportForms(this.FormManagementView,
					selection, this.mSaveHelper);
		}

		/// <summary>
		/// Deletes Report Forms
		/// </summary>
		/// <param name="selection"></param>
		private void DeleteReportForms(BusinessObjectSelection selection)
		{
			mCommandHelper.DeleteReportForms(this.FormManagementView,
					selection, this.mSaveHelper);
		}

		/// <summary>
		/// Copies the list selection to a new object for clean editing.  This will not save, instead
		/// it will edit the properties as the report form visio drawing must be checked out.
		/// </summary>
		public void CreateFormBasedOn()
		{
			if (ListView.Selection.Count == 1)
			{
				CreateFormBasedOn(this.ListView.Selection);
			}
		}
		/// <summary>
		/// Edits the form in the list.
		/// </summary>
		/// <param name="form"></param>
		private void EditForm(Csla.BusinessBase<ReportForm> form)
		{
			// The designer works on a clone, so the list's own instance is not changed by the
			// editing.
			ReportForm editedInstance = form.Clone();
			editedInstance.PopulatePropertiesList();
			OpenForm(editedInstance);
		}

		/// <summary>
		/// Edits the properties of the form in the list.
		/// </summary>
		/// <param name="form"></param>
		private void EditProperties(Csla.BusinessBase<ReportForm> form)
		{
			// The clone with BeginEdit lets Cancel roll back through CancelEdit, while OK commits
			// the edit through ApplyEdit and saves.
			mEditedForm = form.Clone();
			mEditedForm.BeginEdit();
			mPropertiesDialog = new FormPropertiesDialog();
			using (mPropertiesDialog)
			{
				mPropertiesDialog.DataSource = mEditedForm;
				// This uses mIcon without a null check, so the Icon property has to be set before
				// properties are edited.
				mPropertiesDialog.Icon = System.Drawing.Icon.FromHandle(new Bitmap(mIcon).GetHicon());
				mPropertiesDialog.DialogClosing += this.DialogClosing;
				mPropertiesDialog.ShowDialog();
				mPropertiesDialog.ClearDataBindings();
				mPropertiesDialog.DialogClosing -= this.DialogClosing;
			}
		}

		/// <summary>
		/// Handle a dialog closing event
		/// </summary>
		/// <param name="sender">The sender of the dialog event</param>
		/// <param name="e">The arguments for the dialog closing event</param>
		void DialogClosing(object sender, DialogClosingEventArgs e)
		{

			if (e.Result == System.Windows.Forms.DialogResult.OK)
			{
				mEditedForm.ApplyEdit();
				// These handlers are attached only for the length of this save and are removed
				// afterwards, so saves started elsewhere do not go through them.
				this.mSaveHelper.SaveFailure += this.mSaveHelper_SaveFailure;
				this.mSaveHelper.ConcurrencyErrorDetected += mSaveHelper_ConcurrencyErrorDetected;
				if (!mSaveHelper.SaveBusinessObject(mEditedForm))
				{
					mPropertiesDialog.ShowBrokenRules(mEditedForm);
					// After a failed save, editing is reopened on the object returned by the
					// failure handler and bound again, and closing is cancelled so the user can
					// correct the values.
					mEditedForm.BeginEdit();
					mPropertiesDialog.DataSource = mEditedForm;
					e.Cancel = true;
				}
				this.mSaveHelper.SaveFailure -= this.mSaveHelper_SaveFailure;
				this.mSaveHelper.ConcurrencyErrorDetected -= mSaveHelper_ConcurrencyErrorDetected;
			}
			else
			{
				mEditedForm.CancelEdit();
			}
		}

		/// <summary>
		/// Handle a concurrency error
		/// </summary>
		/// <param name="sender">The sender of the concurrency event</param>
		/// <param name="e">The arguments for the concurrency event</param>
		void mSaveHelper_ConcurrencyErrorDetected(object sender, ConcurrencyErrorEventArgs e)
		{
			e.KeepUserChanges = ConcurrencyOptionsDialog.KeepUserChanges(this.mPropertiesDialog, e.ConcurrencyRule);
		}

		/// <summary>
		/// Handle a save failure
		/// </summary>
		/// <param name="sender">The sender of the event</param>
		/// <param name="e">The arguments for the save failure event</param>
		void mSaveHelper_SaveFailure(object sender, BusinessObjectSaveEventArgs e)
		{
			// Keeps the object returned from the failed save, so later edits are made on that
			// instance.
			mEditedForm = (ReportForm)e.BusinessObject;
		}

		/// <summary>
		/// Opens the selection in the list
		/// </summary>
		/// <param name="report">Selection</param>
		private void OpenForm(ReportForm report)
		{

			// Only saved forms that already have occurrences trigger the in-use prompt; new forms
			// open directly.
			if (!report.IsNew && ReportForm.HasOccurrences(report.ID))
			{
				using (OpenUsedFormPrompt usedFormDialog = new OpenUsedFormPrompt())
				{
					usedFormDialog.Icon = System.Drawing.Icon.FromHandle(new Bitmap(mIcon).GetHicon());
					if (usedFormDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
					{
						// Option 1 saves the original with its active flag set from the prompt and
						// its assigned types cleared, then opens a copy of it instead of the
						// original.
						if (usedFormDialog.RadioGroupResult == 1) //Set to active
						{
							report.IsActive = !usedFormDialog.SetToInactive;
							report.LoadAssignedTypes();
							report.AssignedTypes.Clear();
							this.mSaveHelper.SaveBusinessObject(report);
							BusinessObjectSelection newSelection = new BusinessObjectSelection();
							newSelection.Add(report);
							this.CreateFormBasedOn(newSelection);
							return;
						}
					}
					else
					{
						// Cancelling the prompt leaves the form unopened.
						return;
					}
				}
			}

			// Each opening uses a new designer controller, since the designer dialog is disposed
			// when ShowDialog returns.
			FormDesignerDialogController controller = new FormDesignerDialogController();
			controller.AboutSelected += this.AboutSelectedEventHandler;
			controller.Icon = mIcon;
			controller.InitializeAppController();
			controller.Activate(true);
			controller.ShowDialog(report);
			// The controller is unsubscribed and deactivated once the modal dialog returns, so
			// nothing keeps it referenced from here.
			controller.AboutSelected -= this.AboutSelectedEventHandler;
			controller.Activate(false);
		}

		/// <summary>
		/// Assigns the data to the form and re-binds the data.
		/// </summary>
		public void RefreshData()
		{
			BeginFetch();
			Data = LoadData();
		}

		/// <summary>
		/// Disables the commands while fetching.
		/// </summary>
		protected override void BeginFetch()
		{
			// Commands are disabled for the duration of the fetch and enabled again in
			// CompleteFetch.
			FormManagementView.DisableCommands();
			base.BeginFetch();
		}

		/// <summary>
		/// Enables the commands once fetching is complete.
		/// </summary>
		protected override void CompleteFetch()
		{
			FormManagementView.EnableCommands();
			base.CompleteFetch();
		}

		/// <summary>
		/// Overrides the paging params
		/// </summary>
		/// <param name="assemblyName"></param>
		/// <param name="className"></param>
		/// <param name="methodName"></param>
		/// <returns>paging params</returns>
		protected override System.Collections.IList GetPagingParams(out string assemblyName, out string className, out string methodName)
		{
			assemblyName = C_ListAsssemblyName;
			className = C_ListClassName;
			methodName = C_ListFetchMethodName;

			return ReportFormsList.NewReportFormsList();
		}

		/// <summary>
		/// Apply page to data
		/// </summary>
		/// <param name="page">occurrence list</param>
		protected override void ApplyPageToData(System.Collections.IList page)
		{
			// A page that is not a ReportFormsList is ignored.
			if (page is ReportFormsList)
			{
				((ReportFormsList)mData).ApplyList((ReportFormsList)page);
			}
		}

		/// <summary>
		/// Prepares for deactivation and activation.  Refreshes the data on activation.
		/// </summary>
		/// <param name="makeActive">True for activation</param>
		public override void Activate(bool makeActive)
		{
			if (makeActive)
			{
				// The data is refreshed before the base activation runs.
				base.RefreshData(this.mData);
			}
			base.Activate(makeActive);
		}
		#endregion


	}
}
