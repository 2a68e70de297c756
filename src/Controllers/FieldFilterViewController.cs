/*
 * Drives the field filter pane: it creates a FieldFilterView on first use, fills its category list
 * from the shared lookup cache on activation, and passes each search condition to the controller
 * of the assigned FieldManagementView. Activation subscribes to the pane's SearchButtonClicked
 * event and deactivation unsubscribes, so the two calls must stay paired or searches run more than
 * once. FieldManagementView must be set before a search fires, because the handler casts that
 * view's Controller to FieldManagementViewController.
 */
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class FieldFilterViewController : AppControllerBase
    {
        private FieldFilterView mFieldFilterView;
        private FieldManagementView mFieldManagementView;

        private FieldCategoryLookupList mCategoryList;

        public FieldManagementView FieldManagementView
        {
            get { return mFieldManagementView; }
            set { mFieldManagementView = value; }
        }

        public override AppViewBase View
        {
            // There is no view of its own; the pane is reached through FilterView instead.
            get { return null; }
        }

        public FilterPane FilterView
        {
            get
            {
                // Created once and reused, so the handler added on activation is removed from the
                // same instance on deactivation.
                if (mFieldFilterView == null)
                {
                    mFieldFilterView = new FieldFilterView();
                }
                return mFieldFilterView;
            }
        }

        public override void ActivateCore(bool makeActive)
        {
            if (makeActive)
            {
                // Each activation reads the category list from the cache again before the search
                // handler is attached.
                BeginFetchROCategoryList();
                FilterView.SearchButtonClicked += FilterPane_SearchButtonClicked;
            }
            else
            {
                FilterView.SearchButtonClicked -= FilterPane_SearchButtonClicked;
            }
        }

        private void FilterPane_SearchButtonClicked(object sender, FilterEventArgs e)
        {
            ((FieldManagementViewController)mFieldManagementView.Controller).Search(e.Condition);
        }

        public override void InitializeAppControllerCore()
        {
        }

        private void BeginFetchROCategoryList()
        {
            // The explicit cast lets null through, and BindListToView then skips binding; a cached
            // list of another type throws here.
            mCategoryList = (FieldCategoryLookupList)LookupListCache.Instance.GetList("FieldCategory");
            BindListToView();
        }

        private void BindListToView()
        {
            // With no cached list, the pane keeps whatever DataSource it already had.
            if (mCategoryList != null)
            {
                ((FieldFilterView)FilterView).DataSource = new LookupItemList(mCategoryList);
            }
        }
    }
}
