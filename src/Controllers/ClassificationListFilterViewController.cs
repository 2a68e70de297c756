/*
 * Hosts a classification-list filter pane that is created on first access. While active, it
 * forwards the pane's search button to the management controller, first applying the pane's
 * show-archived setting and then calling Search with null.
 */
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class ClassificationListFilterViewController : AppControllerBase
    {
        #region Member Variables
        private ClassificationListFilterView mFormFilterView;
        private ClassificationManagementViewController mClassificationManagementViewController;
        #endregion

        public ClassificationListFilterViewController(ClassificationManagementViewController managementController)
        {
            mClassificationManagementViewController = managementController;
        }

        #region Properties
        public FilterPane FilterPane
        {
            get
            {
                // Created once; later calls return the same pane, so subscribe and unsubscribe in
                // ActivateCore act on one instance.
                if (mFormFilterView == null)
                {
                    mFormFilterView = new ClassificationListFilterView();
                }

                return mFormFilterView;
            }
        }
        #endregion

        public override void ActivateCore(bool makeActive)
        {
            if (makeActive)
                FilterPane.SearchButtonClicked += new FilterEventHandler(FilterPane_SearchButtonClicked);
            else
                FilterPane.SearchButtonClicked -= new FilterEventHandler(FilterPane_SearchButtonClicked);
        }

        #region Event handling

        private void FilterPane_SearchButtonClicked(object sender, FilterEventArgs e)
        {
            // mFormFilterView is used directly, which is safe here because the handler can only be
            // attached through the FilterPane getter, and that getter creates the view.
            mClassificationManagementViewController.SetArchivedFilter(mFormFilterView.ShowArchived);
            mClassificationManagementViewController.Search(null);
        }

        #endregion
    }    
}
