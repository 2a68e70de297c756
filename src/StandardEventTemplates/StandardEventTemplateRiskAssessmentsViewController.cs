/*
 * Drives the risk assessments panel of a standard event template: it binds the panel to the
 * template's risk assessments, runs a grid over the panel's inner view, and passes commands to a
 * command helper with the template it currently holds. The constructor builds the grid controller
 * and command helper and registers itself with the view, and InitializeAppControllerCore then
 * initialises the grid and hooks its double-click to the edit command. Each deactivation clears
 * the template and uninitialises the grid, and the next activation initialises it again.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
	using OblaVo.Bacchus.BusinessObjects.Core;
	using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
	using OblaVo.Bacchus.Common.Windows;
	using OblaVo.Bacchus.Common.Windows.Core;
	using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
	using OblaVo.Bacchus.Common.UI;
	using OblaVo.Bacchus.CommandsCore;
	using OblaVo.Bacchus.CommonTypes;
	using OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates.Grids;
	using OblaVo.CSLAUtils.ReferenceListCache;
	using System.Collections;

    public class StandardEventTemplateRiskAssessmentsViewController : AppControllerBase
    {
        private readonly IStandardEventTemplateRiskAssessmentsView mRiskAssessmentsView;
        private readonly StandardEventTemplateRiskAssessmentsGridViewController mGridController;
        private readonly StandardEventTemplateRiskAssessmentsCommandHelper mCommandHelper;
        private StandardEventTemplate mStandardEventTemplate;
        /// <summary>
        /// True only between a deactivation and the next activation, so the first activation after
        /// InitializeAppControllerCore does not initialise the grid a second time.
        /// </summary>
        private bool mGridUninitialised;
        
        public StandardEventTemplateRiskAssessmentsViewController(IStandardEventTemplateRiskAssessmentsView riskAssessmentsView)
        {
            mRiskAssessmentsView = riskAssessmentsView;
            mGridController = new StandardEventTemplateRiskAssessmentsGridViewController(mRiskAssessmentsView.RiskAssessmentsView);
            mCommandHelper = new StandardEventTemplateRiskAssessmentsCommandHelper(
                mRiskAssessmentsView, GetPersonList());
            // Set after both collaborators are built, so any call the view makes through
            // Controller finds them in place.
            mRiskAssessmentsView.Controller = this;
        }

        /// <summary>
        /// Wraps the cached Person reference list in a LookupItemList with the creator label and
        /// int.MinValue; it is called once, from the constructor, and the result goes to the
        /// command helper.
        /// </summary>
        private IList GetPersonList()
        {
            return new LookupItemList((IList)ReferenceListCache.Instance.GetList("Person"), Strings.SStandardEventIncidentCreatorLabel, int.MinValue);
        }
        
        #region AppControllerBase implementation
        
        public override void InitializeAppControllerCore()
        {
        	mGridController.Initialise();
        	// Subscribed once here; ActivateCore initialises the grid again but does not subscribe
        	// again.
        	mGridController.GridDoubleClicked += GridDoubleClickedEventHandler;
        }

        void GridDoubleClickedEventHandler (object sender, DoubleClickEventArgs e)
        {
            // A fresh Command carrying only the edit ID, so a double-click runs the edit directly
            // with the view's current selection and template, without passing through
            // UpdateCommand.
            Command command = new Command();
            command.ID = CommandLogicID.RiskAssessmentTemplateEditCommandID;
            mCommandHelper.ExecuteCommand(command, mStandardEventTemplate, mRiskAssessmentsView.Selection);
        }

        public override void ActivateCore(bool makeActive)
        {
            mRiskAssessmentsView.Activate(makeActive);
            // On deactivation the template is dropped, which unbinds the view, and the grid is
            // uninitialised; activation initialises it again.
            if (makeActive && mGridUninitialised)
            {
                mGridController.Initialise();
                mGridUninitialised = false;
            }
            if (makeActive == false)
            {
                StandardEventTemplate = null;
                mGridController.Uninitialise();
                mGridUninitialised = true;
            }
            base.ActivateCore(makeActive);
        }

        #endregion

        internal StandardEventTemplate StandardEventTemplate
        {
            get { return mStandardEventTemplate; }
            set
            {
                mStandardEventTemplate = value;
                // Assigning null clears the view through UnbindClassifications, which ActivateCore
                // relies on when it drops the template.
                if (mStandardEventTemplate != null)
                    mRiskAssessmentsView.BindRiskAssessments(mStandardEventTemplate.RiskAssessments);
                else
                    mRiskAssessmentsView.UnbindClassifications();
            }
        }

        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            mCommandHelper.ExecuteCommand(command, StandardEventTemplate, selection);
        }

        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            mCommandHelper.UpdateCommand(command, selection);
        }
    }
}
