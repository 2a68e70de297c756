using System;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.StageData;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
	/// <summary>
	/// The child data tabs of an incident stage: findings, team members, actions and attachments.
	/// It builds their controllers, hands them the stage, and passes on their save, print and
	/// action events to the stage controller.
	/// </summary>
	public class IncidentStageChildDataController : StageChildDataViewController
	{
		#region Fields

		private IncidentRiskAssessmentViewController mRiskAssessmentController;
		private IncidentClassificationViewController mClassificationController;

		// Sub-controllers
		private IncidentFindingsViewController mFindingsController;
		private TeamMembersViewController mTeamMembersController;
		private IncidentActionsViewController mActionsController;
		private IncidentStageAttachmentViewController mAttachmentsController;

		private OccurrenceIncidentStage mStage;

		#endregion

		#region Construction

		/// <summary>
		/// The risk assessment and classification controllers are handed to the findings
		/// controller, which adds findings through them.
		/// </summary>
		public IncidentStageChildDataController(IncidentRiskAssessmentViewController riskAssessmentController,
			IncidentClassificationViewController classificationController)
		{
			mRiskAssessmentController = riskAssessmentController;
			mClassificationController = classificationController;
		}

		#endregion

		#region Base Overrides

		/// <summary>
		/// Builds the sub-controllers; each is initialised before it joins AppControllers, whose
		/// order is the order of the tabs.
		/// </summary>
		public override void InitializeAppControllerCore()
		{
			mFindingsController = new IncidentFindingsViewController(mRiskAssessmentController, mClassificationController, this);
			mFindingsController.StageSaveRequired += SubController_StageSaveRequired;
			mFindingsController.PrintNonConformance += SubController_PrintNonConformance;

			mTeamMembersController = new TeamMembersViewController(this);
			mActionsController = new IncidentActionsViewController(this);
			mAttachmentsController = new IncidentStageAttachmentViewController(this);

			foreach (AppControllerBase controller in new AppControllerBase[] { mFindingsController, mTeamMembersController, mActionsController, mAttachmentsController })
			{
				controller.InitializeAppControllerCore();
				AppControllers.Add(controller);
			}
		}

		/// <summary>
		/// Gets the type of the stage shown; with no stage, the base class supplies it.
		/// </summary>
		protected override int CurrentStageTypeID
		{
			get { return mStage != null ? mStage.StageTypeID : base.CurrentStageTypeID; }
		}

		#endregion

		#region Machinery

		/// <summary>
		/// Sets the stage shown by every tab, then shows the tabs its type and data ask for.
		/// </summary>
		internal OccurrenceIncidentStage Stage
		{
			get { return mStage; }
			set
			{
				// The tabs' views must exist before the sub-controllers bind the stage to them.
				EnsureStageDataViews();
				mStage = value;
				mFindingsController.Stage = value;
				mTeamMembersController.Stage = value;
				mActionsController.Stage = value;
				mAttachmentsController.Stage = value;
				SetViewVisibility();
			}
		}

		/// <summary>
		/// Refreshes the enabled state of every tab's commands.
		/// </summary>
		public void UpdateAllCommands()
		{
			mFindingsController.UpdateAllCommands();
			mTeamMembersController.UpdateAllCommands();
			mActionsController.UpdateAllCommands();
			mAttachmentsController.UpdateAllCommands();
		}

		#endregion

		#region Events

		/// <summary>
		/// Raised when the findings tab needs the stage saved before it can go on.
		/// </summary>
		public event StageSaveRequiredHandler StageSaveRequired;

		/// <summary>
		/// Raised when the actions of the stage were added or deleted.
		/// </summary>
		public event EventHandler ActionsUpdated;

		/// <summary>
		/// Raised when the findings tab asks for a non-conformance to be printed.
		/// </summary>
		public event PrintNonConformanceHandler PrintNonConformance;

		/// <summary>
		/// Called by the actions tab after it changed the stage's actions.
		/// </summary>
		internal void OnActionsUpdated()
		{
			if (ActionsUpdated != null)
			{
				ActionsUpdated(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// With no subscriber the save request is declined.
		/// </summary>
		private bool SubController_StageSaveRequired(object sender, StageSaveEventArgs e)
		{
			return StageSaveRequired != null && StageSaveRequired(this, e);
		}

		private void SubController_PrintNonConformance(object sender, PrintNonConformanceEventArgs e)
		{
			if (PrintNonConformance != null)
			{
				PrintNonConformance(this, e);
			}
		}

		#endregion
	}
}
