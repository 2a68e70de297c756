using System;
using System.Collections;
using System.ComponentModel;
using System.Text;
using Csla;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Windows.Occurrences.Properties;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.CSLAUtils.ReferenceListCache;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;
using OblaVo.Bacchus.Common.Windows.ListDetails;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    /// <summary>
    /// Controller Class for the list filter pane in the Occurrence dashboard
    /// </summary>
    public class OccurrenceListFilterPaneController : BaseFilterPaneController
    {
        /// <summary>
        /// The View associated with the controller.
        /// </summary>
        private readonly OccurrenceFilterPaneView mFilterPaneView = new OccurrenceFilterPaneView();

        private IList mPersonLookupList;
        private IList mReportTypeLookupList;
        private IList mBooleanNameValueList;
        private IList mOccurrenceStatusList;
        /// <summary>
        /// The list of fields that the user can select for the list to use in searches... 
        /// </summary>
        private FilteredBindingList<ROSummaryUIElement> mFields;
        /// <summary>
        /// The fixed keyword search fields defined on the view.
        /// </summary>
        private string mStaticFields = null;

        /// <summary>
        /// Override of the View property of the super class.
        /// </summary>
        public override AppViewBase View
        {
            get { return mFilterPaneView; }
        }

        /// <summary>
        /// Initializes the Controller, by setting events for the View and for the Activator.
        /// </summary>
        public override void InitializeAppControllerCore()
        {
            mFilterPaneView.SearchClicked += mFilterPaneView_SearchClicked;
            mFilterPaneView.AdvancedLinkClicked += mFilterPaneView_AdvancedLinkClicked;
            mFilterPaneView.SaveSearchFolderButtonClicked += mFilterPaneView_SaveSearchFolderButtonClicked;
        }

        /// <summary>
        /// Activates the Controller and View when the main dashboard form is activated.
        /// </summary>
        /// <param name="makeActive">Determines wether the dashboard form is to be activated or deactivated.</param>
        public override void ActivateCore(bool makeActive)
        {
            if (makeActive)
			{
				// The lookup lists are fetched again on each activation, so a list refreshed in
				// the cache shows up the next time the pane is activated.
				mReportTypeLookupList = (IList)LookupListCache.Instance.GetList("ReportType");
				mPersonLookupList = ReferenceListCache.Instance.GetList("Person");
				mBooleanNameValueList = BooleanNameValueList.GetBooleanNameValueList();
				mOccurrenceStatusList = CustomisedOccurrenceStatusList.GetOccurrenceStatusList();

				BindLookupLists();
				// The field names set on the view are captured before GetDynamicKeywordFields
				// appends the dynamic fields. They are captured only once, so later activations
				// do not read back the combined string written last time.
				if (mStaticFields == null)
					mStaticFields = mFilterPaneView.KeywordSearchFilter.FieldName;
				GetDynamicKeywordFields();
				mFilterPaneView.SearchClicked -= mFilterPaneView_SearchClicked;
				mFilterPaneView.SearchClicked += mFilterPaneView_SearchClicked;
				mFilterPaneView.AdvancedLinkClicked -= mFilterPaneView_AdvancedLinkClicked;
				mFilterPaneView.AdvancedLinkClicked += mFilterPaneView_AdvancedLinkClicked;
			}
			else 
			{
                UnbindLookupLists();
                // The handler is removed from the shared cached list, otherwise the list would
                // keep calling back into this deactivated controller.
                if (mFields != null && mFields.SourceList != null){
                    ((SummaryUIElementLookupList)mFields.SourceList).ListChanged -= FieldListChanged;
                }
                mFields = null;
				// The SaveSearchFolderButtonClicked handler is not removed here. Activation
				// re-adds the search and advanced link handlers removed below.
				mFilterPaneView.SearchClicked -= mFilterPaneView_SearchClicked;
				mFilterPaneView.AdvancedLinkClicked -= mFilterPaneView_AdvancedLinkClicked;
			}
			base.ActivateCore(makeActive);
		}

        /// <summary>
        /// Binds the lookup lists to the view, this call takes place in *ActivateCore*.
        /// </summary>
        private void BindLookupLists()
        {
            mFilterPaneView.FilterPersonLookupList = new LookupItemList(mPersonLookupList);
            mFilterPaneView.FilterReportTypeLookupList = new LookupItemList(mReportTypeLookupList);
            mFilterPaneView.FilterBooleanNameValueList = mBooleanNameValueList;
            mFilterPaneView.FilterOccurrenceStatusList = mOccurrenceStatusList;
        }

        /// <summary>
        /// Unbinds the lookup lists when the controller is deactivated.
        /// </summary>
        private void UnbindLookupLists()
        {
            mFilterPaneView.FilterPersonLookupList = null;
            mFilterPaneView.FilterReportTypeLookupList = null;
            mFilterPaneView.FilterBooleanNameValueList = null;
            mFilterPaneView.FilterOccurrenceStatusList = null;
        }

        /// <summary>
        /// Gets the fields the user has selected, as well as getting all the 'control' fields (such as ID, Report Number).
        /// </summary>
        private void GetDynamicKeywordFields()
        {
            
            //get the reporting fields list
            mFields = new FilteredBindingList<ROSummaryUIElement>((SummaryUIElementLookupList)LookupListCache.Instance.GetList("SummaryUIElementLookupList")) { 
				FilterProvider = new FilterProvider(FilterHelpers.SummaryUIElementFilter)
			};
            // An empty filter applies the provider's SummaryUIElementFilter, so only the fields it
            // accepts are listed.
            mFields.ApplyFilter("", "");
            ((SummaryUIElementLookupList)mFields.SourceList).ListChanged += FieldListChanged;
            
            PopulateFields();
        }

        /// <summary>
        /// Event handler for the fields list being changed, handles the event by reassigned the fields
        /// </summary>
        /// <param name="sender">Object sending the event.</param>
        /// <param name="e">Event data for the event.</param>
        void FieldListChanged(object sender, ListChangedEventArgs e) {
                // Refiltering picks up fields added or removed in the source list before the
                // search field strings are rebuilt.
                mFields.ApplyFilter("", "");
                PopulateFields();
        }

        /// <summary>
        /// Populates the fields, combining the internal fields, with the fields for the dynamic keyword fields.
        /// </summary>
        private void PopulateFields()
        {
            // loop  through existing fields, to get display value, much less efficient than storing both lists and 
            // using both separately... but gets it done with a little less wrangling of the collections
            var fieldSplit = mStaticFields.Split(';');
            StringBuilder displayResult = new StringBuilder();
            foreach (var s in fieldSplit) {
                // This keeps only the text after the last dot. For example
                // "Occurrence.ReportNumber" becomes "ReportNumber", which is then looked up as the
                // label "Occurrence.ReportNumber". A name with no dot is used whole.
                var editedString = s.Substring(s.LastIndexOf('.') + 1, s.Length - (s.LastIndexOf('.') + 1));
                // A separator is written only after the first entry, so the display list has no
                // leading ';'.
                displayResult.AppendFormat("{0}{1}", displayResult.Length > 0 ? ";" : "",
                                           ClientCustomisationCache.Instance.GetLabel(String.Format("Occurrence.{0}", editedString)));
            }

            //create storage for the lists, and foreach field in the fields list, append to the string builders
            StringBuilder fieldResult = new StringBuilder(mStaticFields);
            foreach (var f in mFields) {
                // Field names always get a leading ';' because they follow mStaticFields. If
                // mStaticFields is empty, the string therefore starts with ';'.
                fieldResult.AppendFormat(";Occurrence.{0}", f.ElementName);
                displayResult.AppendFormat("{0}{1}", displayResult.Length > 0 ? ";" : "", f.FieldName);
            }

            //assign from the string builders.
            AssignFields(displayResult.ToString(), fieldResult.ToString());
        }

        /// <summary>
        /// Assignes the given string of Display values, that wrap field names from strings.
        /// </summary>
        /// <param name="displayFields">Text to display in the drop down menu</param>
        /// <param name="fieldNames">Text containing properties names in the far left of the enclosing dot operator.</param>
        private void AssignFields(string displayFields, string fieldNames)
        {
            // The display and field strings must keep the same order and count, since each
            // position pairs a label with a field name. The context menu is rebuilt after both
            // have been set.
            mFilterPaneView.KeywordSearchFilter.DisplayFields = displayFields;
            mFilterPaneView.KeywordSearchFilter.FieldName = fieldNames;
            mFilterPaneView.KeywordSearchFilter.InitContextMenu();
        }

        #region Events

        /// <summary>
        /// Event handler for the advanced link being clicked in the view, pass the selected condition to the controller event.
        /// </summary>
        /// <param name="sender">Object that is sending the event.</param>
        /// <param name="e">The event data</param>
        private void mFilterPaneView_AdvancedLinkClicked(object sender, FilterEventArgs e)
        {
            OnAdvancedLinkClicked(e.Condition);
        }

        /// <summary>
        /// Event handler for the Save Search Folder button being clicked in the view, pass the selected condition to the controller event.
        /// </summary>
        /// <param name="sender">Object that is sending the event.</param>
        /// <param name="e">The event data</param>
        private void mFilterPaneView_SaveSearchFolderButtonClicked(object sender, FilterEventArgs e)
        {
            OnSaveSearchFolderButtonClicked(e.Condition);
        }

        /// <summary>
        /// Event handler for the Search Clicked event in the View, handles the event and passes the condition 
        /// on to the list controller.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void mFilterPaneView_SearchClicked(object sender, FilterEventArgs e)
        {
            //pass the result to the event handler
            base.OnSearchClicked(e.Condition);
        }

        #region Advanced Link Clicked

        /// <summary>
        /// Event handler delegate for AdvanceLinkClicked events.
        /// </summary>
        public event AdvancedLinkClickedEventHandler AdvancedLinkClicked;

        /// <summary>
        /// Wraps up the invocation of the AdvancedLinkClicked event.
        /// </summary>
        /// <param name="condition"></param>
        protected void OnAdvancedLinkClicked(Condition condition)
        {
            if (AdvancedLinkClicked != null)
                AdvancedLinkClicked(this, new FilterEventArgs(condition));
        }

        #endregion

        #region Save Search Folder Button

        /// <summary>
        /// Event delegate for the Save Search Folder button being clicked
        /// </summary>
        public event EventHandler<FilterEventArgs> SaveSearchFolderButtonClicked;

        /// <summary>
        /// Wraps up the invocation of the event
        /// </summary>
        /// <param name="condition"></param>
        protected void OnSaveSearchFolderButtonClicked(Condition condition)
        {
            if (SaveSearchFolderButtonClicked != null) {
                var e = new FilterEventArgs(condition);
                SaveSearchFolderButtonClicked(this, e);
            }
        }

        #endregion

        #endregion
    }
}
