/*
 * Drives the classifications view for one standard event template. Its constructor builds a grid
 * controller and a command helper around the view and registers itself as the view's controller,
 * so the view's commands come back here. Activation reloads the list types from the lookup cache
 * and re-initialises the grid if it was torn down. Deactivation clears the template, unbinds the
 * view, uninitialises the grid and sets a flag so that the next activation initialises it again.
 */
using System.Collections;
using System.Collections.Generic;

using OblaVo.Bacchus.BusinessObjects;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates.Grids;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
	public class StandardEventTemplateClassificationsViewController :
		AppControllerBase
	{
		#region Interface

		public StandardEventTemplateClassificationsViewController(IStandardEventTemplateClassificationsView classificationsView)
		{
			mClassificationsView = classificationsView;

			mGridController = new StandardEventTemplateClassificationsGridViewController(mClassificationsView.ClassificationsView);
			mCommandHelper = new StandardEventTemplateClassificationsCommandHelper(mClassificationsView);

			// From here on, the view's command handlers route through ExecuteCommand and
			// UpdateCommand below.
			mClassificationsView.Controller = this;
		}
		
		public override void InitializeAppControllerCore()
		{
			// The first initialisation happens here; mGridUninitialised starts false, so the first
			// activation does not initialise the grid a second time.
			mGridController.Initialise();
		}

		public override void ActivateCore(bool makeActive)
		{
			mClassificationsView.Activate(makeActive);

			if (makeActive)
			{
				if (mGridUninitialised)
				{
					mGridController.Initialise();
					mGridUninitialised = false;
				}

				// Get Classification lists
				mClassificationsView.SetClassificationsListTypes((IList)OblaVo.Bacchus.Core.Components.LookupListCache.Instance.GetList("ClassificationListType"));
			}
			else
			{
				// The setter unbinds the view when given null.
				StandardEventTemplate = null;
				mGridController.Uninitialise();
				mGridUninitialised = true;
			}

			base.ActivateCore(makeActive);
		}

		internal StandardEventTemplate StandardEventTemplate
		{
			get { return mStandardEventTemplate; }
			set
			{
				mStandardEventTemplate = value;
				if (mStandardEventTemplate != null)
				{
					mClassificationsView.BindClassifications(mStandardEventTemplate.Classifications);
				}
				else
				{
					mClassificationsView.UnbindClassifications();
				}
			}
		}

		public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
		{
			// Passes the current template, which is null whenever none has been assigned or the
			// controller has been deactivated.
			mCommandHelper.ExecuteCommand(command, mStandardEventTemplate, selection);
		}

		public override void UpdateCommand(Command command, BusinessObjectSelection selection)
		{
			mCommandHelper.UpdateCommand(command, selection);
		}
		#endregion Interface

		#region Private

		private IStandardEventTemplateClassificationsView mClassificationsView;
		private StandardEventTemplateClassificationsGridViewController mGridController;
		private StandardEventTemplateClassificationsCommandHelper mCommandHelper;
		private StandardEventTemplate mStandardEventTemplate;
		private bool mGridUninitialised;

		#endregion Private
	}
}
