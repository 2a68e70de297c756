using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Filters.Controls;
using OblaVo.Bacchus.Windows.Occurrences.Views;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    /// <summary>
    /// Connects the filter pane's search button to the management controller's Search.
    /// </summary>
    public class FormFilterViewController : AppControllerBase
    {
		#region Members
		FormFilterView mFormFilterView;
		private FormManagementViewController mFormManagementViewController;
		#endregion

		#region Construction
		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="managementController"></param>
		public FormFilterViewController(FormManagementViewController managementController)
		{
			mFormManagementViewController = managementController;
		}
		#endregion

		#region Properties
		/// <summary>
		/// Get the FilterPane
		/// </summary>
		public FilterPane FilterPane
		{
			get
			{
				// The view is created lazily, so the same instance is returned every time and the
				// subscribe and unsubscribe calls in ActivateCore act on the same pane.
				if (mFormFilterView == null)
				{
					mFormFilterView = new FormFilterView();
				}
				return mFormFilterView;
			}
		}
		#endregion

		#region Methods
		/// <summary>
		/// Called to manage explicit events
		/// </summary>
		/// <param name="makeActive"></param>
		public override void ActivateCore(bool makeActive)
		{
			if (makeActive)
			{
				FilterPane.SearchButtonClicked += FilterPane_SearchButtonClicked;
			}
			else
			{
				this.FilterPane.SearchButtonClicked -= FilterPane_SearchButtonClicked;
			}
		}
		#endregion

		#region Event Handlers
		/// <summary>
		/// Fires FormManagementController to search the list with the conditions
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FilterPane_SearchButtonClicked(object sender, FilterEventArgs e)
		{
			mFormManagementViewController.Search(e.Condition);
		}
		#endregion
    }
}
