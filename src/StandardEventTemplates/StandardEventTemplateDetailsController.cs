/*
 * Edits one standard event template inside a dialog, acting as parent to the classifications and
 * risk assessments controllers. The template is held in an edit session: assigning it calls
 * BeginEdit. Closing the dialog with OK applies the edits and saves them, keeping the dialog open
 * if the save fails; any other close cancels them. A save failure rebinds the returned object and
 * shows its broken rules, and a concurrency error asks the user whether to keep their changes.
 */
using System.Windows.Forms;

using OblaVo.Bacchus.BusinessObjects;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
	public partial class StandardEventTemplateDetailsController :
		AppControllerBase
	{
		#region Interface
		
		public StandardEventTemplateDetailsController(IStandardEventTemplateDetailsView detailsView, IBusinessObjectSaveHelper saveHelper)
		{
			mDetailsView = detailsView;
			mSaveHelper = saveHelper;

			mSaveHelper.SaveFailure += StandardEventSaveFailure;
			mSaveHelper.ConcurrencyErrorDetected += StandardEventSaveConcurrencyError;

		}

		public override void InitializeAppControllerCore()
		{
			// The child controllers are created here rather than in the constructor, so this must
			// run before ActivateCore, which uses them.
			mClassificationsController = new StandardEventTemplateClassificationsViewController(mDetailsView.ClassificationsView);
			AppControllers.Add(mClassificationsController);

			mRiskAssessmentsController = new StandardEventTemplateRiskAssessmentsViewController(mDetailsView.RiskAssessmentsView);
			AppControllers.Add(mRiskAssessmentsController);

			foreach (IAppController controller in AppControllers)
			{
				controller.InitializeAppController();
			}
		}

		public override void ActivateCore(bool makeActive)
		{
			mClassificationsController.Activate(makeActive);
			mRiskAssessmentsController.Activate(makeActive);

			if (makeActive)
			{
				// Subscribed on activation and removed on deactivation, so repeated activations
				// never stack the handler.
				mDetailsView.DialogClosing += DetailsViewClosing;

				BindLists();

				// The template must already be assigned before activation, because it is used here
				// without a null check. CancelEdit drops any pending edit before the setter below
				// starts a fresh one.
				mStandardEvent.CancelEdit();

				// Reassigning the same object unbinds it, begins a new edit and binds it again.
				StandardEvent = mStandardEvent;
			}
			else
			{
				mDetailsView.DialogClosing -= DetailsViewClosing;
				StandardEvent = null;
			}

			base.ActivateCore(makeActive);
		}

		internal StandardEventTemplate StandardEvent
		{
			set
			{
				if (mStandardEvent != null)
				{
					// Remove from currently bound gui members
					AssignTemplate(null);
				}

				mStandardEvent = value;

				if (mStandardEvent != null)
				{
					// Starts the edit that DetailsViewClosing later applies or cancels.
					mStandardEvent.BeginEdit();
				}

				AssignTemplate(mStandardEvent);
			}
		}

		private void AssignTemplate(StandardEventTemplate template)
		{
			mClassificationsController.StandardEventTemplate = template;
			mRiskAssessmentsController.StandardEventTemplate = template;

			if (template == null)
			{
				mDetailsView.UnbindObject();
			}
			else
			{
				mDetailsView.BindObject(template);
			}
		}

		#endregion Interface

		#region Private

		private void DetailsViewClosing(object sender, DialogClosingEventArgs e)
		{
			if (e.Result == DialogResult.OK)
			{
				mStandardEvent.ApplyEdit();
				// A failed save sets Cancel, which keeps the dialog open so the user can correct
				// the data.
				e.Cancel = mSaveHelper.SaveBusinessObject(mStandardEvent) == false;		
			}
			else
			{
				mStandardEvent.CancelEdit();
			}
		}

		private void StandardEventSaveConcurrencyError(object sender, ConcurrencyErrorEventArgs e)
		{
			// True keeps the user's edits; false accepts the stored version.
			e.KeepUserChanges = mDetailsView.PromptForConcurrency(e.ConcurrencyRule);
		}

		private void StandardEventSaveFailure(object sender, BusinessObjectSaveEventArgs e)
		{
			// Rebinds the object carried by the failure event, starting a new edit on it, before
			// its broken rules are shown.
			StandardEvent = (StandardEventTemplate)e.BusinessObject;
			mDetailsView.ShowBrokenRules(mStandardEvent);
		}

		#region Fields

		private IBusinessObjectSaveHelper mSaveHelper;
		private StandardEventTemplateClassificationsViewController mClassificationsController;
		private StandardEventTemplateRiskAssessmentsViewController mRiskAssessmentsController;
		private StandardEventTemplate mStandardEvent;
		private IStandardEventTemplateDetailsView mDetailsView;

		#endregion Fields

		#endregion Private
	}
}
