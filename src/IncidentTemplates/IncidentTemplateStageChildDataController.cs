using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Windows.Occurrences.StageData;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
	public class IncidentTemplateStageChildDataController : StageChildDataViewController
	{
		// Sub-controllers
		private IncidentTemplateActionViewController mActionController;
		private IncidentTemplateTeamMemberViewController mTeamMemberController;

		// Business objects
		private OccurrenceIncidentTemplateStage mTemplateStage;

		#region Base Overrides

		/// <summary>
		/// Gets the main view switcher.
		/// </summary>
		/// <remarks>This is needed by the base class to control view switching.</remarks>
		public override AppViewBase View
		{
			get
			{
				return this.mView;
			}
		}

		/// <summary>
		/// Sets up the sub controllers.
		/// </summary>
		public override void InitializeAppControllerCore()
		{
			// Each sub-controller is initialised before it joins AppControllers, so the base class
			// never sees one half set up.
			this.mActionController = new IncidentTemplateActionViewController(this);
			this.mActionController.InitializeAppControllerCore();
			this.AppControllers.Add(this.mActionController);

			this.mTeamMemberController = new IncidentTemplateTeamMemberViewController(this);
			this.mTeamMemberController.InitializeAppControllerCore();
			this.AppControllers.Add(this.mTeamMemberController);
		}

		#endregion

		#region Machinery

		/// <summary>
		/// Sets the selected template stage.
		/// </summary>
		internal OccurrenceIncidentTemplateStage TemplateStage
		{
			set
			{
				// The old stage is first cleared from both sub-controllers, so they release it
				// before the new one is assigned.
				if (mTemplateStage != null)
				{
					AssignTemplateStage(null);	// Clear the old one
				}
				this.mTemplateStage = value;
				AssignTemplateStage(mTemplateStage);
			}
		}

		/// <summary>
		/// Installs a new template stage into the child sub-controllers.
		/// </summary>
		/// <remarks>May be null, to deselect the current one.</remarks>
		/// <param name="templateStage"></param>
		private void AssignTemplateStage(OccurrenceIncidentTemplateStage templateStage)
		{
			// Both sub-controllers always get the same stage, including null to deselect, and the
			// view visibility follows it.
			mActionController.TemplateStage = templateStage;
			mTeamMemberController.TemplateStage = templateStage;

			SetViewVisibility();
		}

		#endregion

		#region Protected Overrides

		/// <summary>
		/// Gets the type of stage we're looking at.
		/// </summary>
		protected override int CurrentStageTypeID
		{
			get
			{
				// With no stage selected, the base class supplies the stage type.
				if (mTemplateStage != null)
				{
					return mTemplateStage.StageTypeID;
				}
				return base.CurrentStageTypeID;
			}
		}

		#endregion
	}
}
