using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Attachments;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;
using OblaVo.Bacchus.Common.Windows.File_Management;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Windows.Occurrences.StageData;
using OblaVo.Bacchus.Windows.Occurrences.Views;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
	/// <summary>
	/// Shows the attachments of one stage inside the stage child data area, and adds, opens,
	/// deletes and views them.
	/// </summary>
	public class IncidentStageAttachmentViewController : AppControllerBase, ISupportsStageDataView
	{
		#region Fields

		/// <summary>
		/// The command IDs the view's Add, Open, Delete and View commands carry.
		/// </summary>
		private const CommandLogicID NewAttachmentCommandID = (CommandLogicID)116;
		private const CommandLogicID OpenAttachmentCommandID = (CommandLogicID)117;
		private const CommandLogicID DeleteAttachmentCommandID = (CommandLogicID)118;
		private const CommandLogicID ViewAttachmentsCommandID = (CommandLogicID)119;

		/// <summary>
		/// Created lazily by View, which must be read before Stage is set.
		/// </summary>
		private IncidentStageAttachmentView mView;
		private StageChildDataViewController mParentController;
		private OccurrenceIncidentStage mStage;

		#endregion

		#region Construction

		public IncidentStageAttachmentViewController(StageChildDataViewController parentController)
		{
			mParentController = parentController;
		}

		#endregion

		#region ISupportsStageDataView Members

		public StageDisplayOptions AssociatedDisplayValue
		{
			get { return StageDisplayOptions.Attachments; }
		}

		public override AppViewBase View
		{
			get
			{
				if (mView == null)
				{
					mView = new IncidentStageAttachmentView();
					mView.Controller = this;
				}
				return mView;
			}
		}

		public string DisplayName
		{
			get { return Strings.SAttachmentsViewHeader; }
		}

		/// <summary>
		/// True once the stage has attachments, so the tab shows whatever the display options say.
		/// </summary>
		public bool OverrideDisplayOptions
		{
			get { return mStage != null && mStage.Attachments.Count > 0; }
		}

		/// <summary>
		/// Adds attachments to the current stage.
		/// </summary>
		public void AddItem(object additionalData)
		{
			EditAttachments();
		}

		#endregion

		#region Activation and Binding

		public override void ActivateCore(bool makeActive)
		{
			View.ActivateCore(makeActive);
			// Dropping the stage on deactivation keeps a hidden view from staying bound to it.
			if (!makeActive)
			{
				Stage = null;
			}
			base.ActivateCore(makeActive);
		}

		internal OccurrenceIncidentStage Stage
		{
			get { return mStage; }
			set
			{
				mStage = value;
				mView.Stage = value;
			}
		}

		#endregion

		#region Command Handling

		public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
		{
			switch (command.ID)
			{
				case NewAttachmentCommandID:
				case ViewAttachmentsCommandID:
					EditAttachments();
					break;
				case OpenAttachmentCommandID:
					foreach (Attachment attachment in selection)
					{
						FileManager.LaunchAttachment(new AttachmentProcessor(attachment), mView.FindForm());
					}
					break;
				case DeleteAttachmentCommandID:
					DeleteAttachments(selection);
					break;
			}
		}

		public override void UpdateCommand(Command command, BusinessObjectSelection selection)
		{
			bool canEdit = mStage != null && !mStage.Closed;
			switch (command.ID)
			{
				case NewAttachmentCommandID:
				case ViewAttachmentsCommandID:
					command.Enabled = canEdit;
					break;
				case OpenAttachmentCommandID:
					command.Enabled = mStage != null && selection.Count == 1;
					break;
				case DeleteAttachmentCommandID:
					command.Enabled = canEdit && selection.Count > 0;
					break;
			}
		}

		public void UpdateAllCommands()
		{
			mView.CommandManager.UpdateAllCommands();
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// Opens the stage's attachments dialog; cancelling it rolls the changes back.
		/// </summary>
		private void EditAttachments()
		{
			mView.SuspendBindings();
			try
			{
				AttachmentsCommandHelper.AddAttachment(mView.FindForm(), mStage, ModuleKey.Incidents);
			}
			finally
			{
				mView.ResumeBindings();
				// The first attachment can make this tab show.
				mParentController.SetViewVisibility();
			}
		}

		/// <summary>
		/// Removes the selected attachments from the stage after the user confirms; they are
		/// deleted when the incident is saved.
		/// </summary>
		private void DeleteAttachments(BusinessObjectSelection selection)
		{
			using (ConfirmDeletePrompt prompt = new ConfirmDeletePrompt(Strings.SDeleteAttachmentDialogTitle, Strings.SDeleteAttachmentLabel))
			{
				if (prompt.ShowDialog(mView.FindForm()) != DialogResult.OK)
				{
					return;
				}
			}

			mView.SuspendBindings();
			try
			{
				foreach (Attachment attachment in selection)
				{
					mStage.Attachments.Remove(attachment);
				}
			}
			finally
			{
				mView.ResumeBindings();
				mParentController.SetViewVisibility();
			}
		}

		#endregion
	}
}
