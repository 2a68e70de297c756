/*
 * Controller for the occurrence properties view: it passes the current occurrence to the view and
 * ties the view's parent form to the controller's activation. The view is created lazily by the
 * View getter. The Occurrence setter, Refresh and UpdateAllCommands use mView directly, so View
 * must have been read before they are called.
 */
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.Bacchus.Windows.Occurrences.Command_Logic;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class OccurrencePropertiesViewController : AppControllerBase
    {
        private Occurrence mOccurrence;
        private OccurrencePropertiesView mView;


        public void Refresh()
        {
            mView.Refresh();
        }

        /// <summary>
        /// Only drops the controller's reference; the view's DataSource keeps whatever it last
        /// received.
        /// </summary>
        public void ClearAllDataBindings()
        {
            mOccurrence = null;
        }

        public override AppViewBase View
        {
            get
            {
                if (mView == null)
                {
                    mView = new OccurrencePropertiesView();
                    mView.Controller = this;
                }
                return mView;
            }
        }

        public Occurrence Occurrence
        {
            get { return mOccurrence; }
            set
            {
                mOccurrence = value;
                mView.DataSource = value;

            }
        }

        /// <summary>
        /// Passes the parent form to the view before the base class handles the event.
        /// </summary>
        public override void OnParentFormSet()
        {
            ((OccurrencePropertiesView)View).ViewParentForm = ParentForm;
            base.OnParentFormSet();
        }

        public override void ActivateCore(bool makeActive)
        {
            // On deactivation the view loses its parent form and its events are removed before the
            // base class runs.
            if (!makeActive)
            {
                ((OccurrencePropertiesView)View).ViewParentForm = null;
                ((OccurrencePropertiesView)View).RemoveEvents();
            }
            base.ActivateCore(makeActive);
        }

        public void UpdateAllCommands()
        {
            mView.CommandManager.UpdateAllCommands();
        }
    }
}
