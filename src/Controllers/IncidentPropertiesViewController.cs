/*
 * Wraps an IncidentPropertiesView that is created on the first read of View, and passes the
 * incident, the parent form, command refreshes and redraws on to that view.
 */
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Windows.Occurrences.Views;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class IncidentPropertiesViewController : AppControllerBase
    {
        #region Fields
        private IncidentPropertiesView mView;
        private OccurrenceIncident mIncident;
        #endregion

        #region Properties

        /// <summary>
        /// Builds the view on first access and links it back to this controller. Later reads return
        /// the same instance.
        /// </summary>
        public override AppViewBase View
        {
            get
            {
                if (mView == null)
                {
                    mView = new IncidentPropertiesView();
                    mView.Controller = this;
                }

                return mView;
            }
        }

        public OccurrenceIncident Incident
        {
            get { return mIncident; }
            // Writes straight to mView, so View must have been read before this setter runs;
            // otherwise the assignment throws a NullReferenceException.
            set
            {
                mIncident = value;
                mView.DataSource = mIncident;
            }
        }

    	#endregion

        #region Methods

        /// <summary>
        /// Like the Incident setter, this relies on View having been read first. It gives the view
        /// the parent form before the base handling runs.
        /// </summary>
        public override void OnParentFormSet()
        {
            mView.ViewParentForm = this.ParentForm;
            base.OnParentFormSet();
        }

        public override void Activate(bool makeActive)
        {
            //None
        }

		public void UpdateAllCommands()
		{
			mView.CommandManager.UpdateAllCommands();
		}

		public void Refresh()
		{
            mView.Refresh();
		}


	    #endregion
	}
}
