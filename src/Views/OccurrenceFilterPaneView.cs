/*
 * Embeds an OccurrenceListFilterPane that fills this view and re-raises the pane's search,
 * advanced-link and save-folder events as this view's own events. Each relay keeps only the pane's
 * Condition and wraps it in a new FilterEventArgs sent from this view. The lookup-list and
 * keyword-filter properties have no storage of their own and read or write straight through to the
 * pane.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Filters.Controls;
using OblaVo.Filters.Conditions;

using Csla;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{

    public partial class OccurrenceFilterPaneView : AppViewBase
    {
        /// <summary>
        /// The one inner pane, created with the view; readonly, so the handlers wired in the
        /// constructor stay attached to the same instance for the view's lifetime.
        /// </summary>
        private readonly OccurrenceListFilterPane mFilterPane = new OccurrenceListFilterPane();

        public OccurrenceFilterPaneView()
        {
            // Runs first so the designer's font auto-scaling is set before the pane is added.
            InitializeComponent();
            this.mFilterPane.Location = new System.Drawing.Point(0, 0);
            this.mFilterPane.Name = "mQuickFilterPane";
            // Fill docking sizes the pane to the whole client area, so the Location above only
            // matters before layout runs.
            this.mFilterPane.Dock = DockStyle.Fill;
            this.Controls.Add(mFilterPane);
            mFilterPane.SearchButtonClicked += new FilterEventHandler(mFilterPane_SearchButtonClicked);
            mFilterPane.AdvancedLinkClicked += new FilterEventHandler(mFilterPane_AdvancedLinkClicked);
            mFilterPane.SaveFolderButtonClicked += new FilterEventHandler(mFilterPane_SaveFolderButtonClicked);
        }


        /// <summary>
        /// The three relays ignore the pane's sender and arguments apart from the Condition, so
        /// subscribers see this view as sender.
        /// </summary>
        private void mFilterPane_SaveFolderButtonClicked(object sender, FilterEventArgs e)
        {
            OnSaveSearchFolderButtonClicked(e.Condition);
        }
        private void mFilterPane_AdvancedLinkClicked(object sender, FilterEventArgs e)
        {
            OnAdvancedLinkClicked(e.Condition);
        }

        private void mFilterPane_SearchButtonClicked(object sender, FilterEventArgs e)
        {
            OnSearchClicked(e.Condition);
        }

        /// <summary>
        /// Getters return whatever list the pane currently holds, so a list set on the pane
        /// directly is also visible here.
        /// </summary>
        public System.Collections.IList FilterPersonLookupList
        {
            get
            {
                return mFilterPane.PersonLookupList;
            }
            set
            {
                mFilterPane.PersonLookupList = value;
            }
        }

        public System.Collections.IList FilterReportTypeLookupList
        {
            get
            {
                return mFilterPane.ReportTypeLookupList;
            }
            set
            {
                mFilterPane.ReportTypeLookupList = value;
            }
        }

        public System.Collections.IList FilterOccurrenceStatusList
        {
            get
            {
                return mFilterPane.OccurrenceStatusList;
            }
            set
            {
                mFilterPane.OccurrenceStatusList = value;
            }
        }

        public System.Collections.IList FilterBooleanNameValueList
        {
            get
            {
                return mFilterPane.BooleanNameValueList;
            }
            set
            {
                mFilterPane.BooleanNameValueList = value;
            }
        }
        /// <summary>
        /// Read-only and internal, exposing the pane's keyword filter to this assembly without
        /// letting callers replace it.
        /// </summary>
        internal TextFilter KeywordSearchFilter
        {
            get
            {
                return mFilterPane.KeywordSearchFilter;
            }
        }

        #region SearchClicked

        public event SearchClickedEventHandler SearchClicked;

        /// <summary>
        /// With no subscribers the condition is dropped and no event-args object is built.
        /// </summary>
        protected void OnSearchClicked(Condition condition)
        {
            if (SearchClicked != null)
            {
                FilterEventArgs args = new FilterEventArgs(condition);
                SearchClicked(this, args);
            }
        }

        #endregion

        #region AdvancedLinkClicked

        public event AdvancedLinkClickedEventHandler AdvancedLinkClicked;

        protected void OnAdvancedLinkClicked(Condition condition)
        {
            if (AdvancedLinkClicked != null)
            {
                FilterEventArgs args = new FilterEventArgs(condition);
                AdvancedLinkClicked(this, args);
            }
        }
        #endregion

        #region SaveSearchFolderButtonClicked

        /// <summary>
        /// Declared with the generic EventHandler rather than a named delegate, but it carries the
        /// same FilterEventArgs as the other two events.
        /// </summary>
        public event EventHandler<FilterEventArgs> SaveSearchFolderButtonClicked;

        protected void OnSaveSearchFolderButtonClicked(Condition condition)
        {
            if (SaveSearchFolderButtonClicked != null)
            {
                FilterEventArgs args = new FilterEventArgs(condition);
                SaveSearchFolderButtonClicked(this, args);
            }
        }
        #endregion
    }

}
