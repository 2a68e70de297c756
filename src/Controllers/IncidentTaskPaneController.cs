/*
 * Sets up an incident task pane. The constructor wraps the view's stage and action filter views in
 * their own filter controllers. Initialise first runs the base setup, then sends each filter's
 * advanced link, save search folder and search events to the shared base handlers. It then binds
 * the search folders, virtual folders and my actions lists to the view's data provider, and the
 * remaining members pass straight through to the view or its provider.
 */
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Windows.Occurrences.Views;

using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class IncidentTaskPaneController : BaseTaskPaneController
    {
        #region Properties

        private IIncidentsTaskPaneView IncidentsTaskPaneView { get; set; }

        #endregion

        private readonly FilterViewController mActionFilterViewController;
        private readonly FilterViewController mStageFilterViewController;

        #region Constructor

        public IncidentTaskPaneController(IIncidentsTaskPaneView taskPaneView)
            : base(taskPaneView)
        {
            IncidentsTaskPaneView = taskPaneView;

            mStageFilterViewController = new FilterViewController(taskPaneView.StagesFilterView);
            mActionFilterViewController = new FilterViewController(taskPaneView.ActionsFilterView);
        }

        #endregion

        /// <summary>
        /// Both filters use the same base handlers and pass only their filter condition, so a
        /// search from either is handled alike.
        /// </summary>
        public override void Initialise()
        {
            base.Initialise();

            mStageFilterViewController.AdvancedLinkClicked +=
                (sender, e) => OnAdvancedLinkClicked(e.Condition);


            mStageFilterViewController.SaveSearchFolderClicked += (sender, e) => OnSaveSearchFolderClicked(e.Condition);
            mStageFilterViewController.SearchClicked += (sender, e) => OnSearchButtonClicked(e.Condition);

            mActionFilterViewController.AdvancedLinkClicked +=
                (sender, e) => OnAdvancedLinkClicked(e.Condition);


            mActionFilterViewController.SaveSearchFolderClicked +=
                (sender, e) => OnSaveSearchFolderClicked(e.Condition);

            mActionFilterViewController.SearchClicked += (sender, e) => OnSearchButtonClicked(e.Condition);

            IncidentsTaskPaneView.SearchFoldersView.DataSource =
                IncidentsTaskPaneView.TaskPaneDataProvider.SearchFoldersList;

            IncidentsTaskPaneView.VirtualFoldersView.DataSource =
                IncidentsTaskPaneView.TaskPaneDataProvider.VirtualFoldersList;



            // The my actions controller, inherited from the base class, is bound here to the
            // provider's actions list.
            mMyActionsViewController.Datasource = IncidentsTaskPaneView.TaskPaneDataProvider.ActionsList;
        }

        #region Search

        /// <summary>
        /// The enabled state lives on the view's filter control, so the getter reads back what the
        /// setter set.
        /// </summary>
        public override bool SearchEnabled
        {
            set { IncidentsTaskPaneView.FilterView.FilterControl.Enabled = value; }
            get { return IncidentsTaskPaneView.FilterView.FilterControl.Enabled; }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Refreshing my actions means asking the data provider to recompute its metrics.
        /// </summary>
        public override void RefreshMyActions()
        {
            IncidentsTaskPaneView.TaskPaneDataProvider.RefreshMetrics();
        }

        public override void ApplyMaxHeightToMyActionsPanel(int maxHeight)
        {
            mTaskPaneView.ApplyMaxHeightToMyActionsPanel(maxHeight);
        }

        #endregion

        
    }
}
