/*
 * Drives the occurrence task pane. It fills the search and virtual folder views and the actions
 * list from the module list cache, and binds lookup lists to the occurrence filter pane. It also
 * builds the keyword search field list. On each activation the lookup lists are fetched again and
 * rebound, and the keyword filter receives the fixed fields plus one entry per custom field. The
 * custom field list is watched for changes until deactivation, when the handler is removed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Windows.Occurrences.Views;
using OblaVo.CSLAUtils.ReferenceListCache;
using Csla;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class OccurrenceTaskPaneController : BaseTaskPaneController
    {
        #region Properties

        #region Views

        private IOccurrenceTaskPaneView OccurrenceTaskPaneView { get; set; }

        #endregion

        #endregion

        #region Private Member Variables
        private IList mReportTypeLookupList;
        private IList mPersonLookupList;
        private BooleanNameValueList mBooleanNameValueList;
        private IList mOccurrenceStatusList;
        private IList mLocationsList;
        /// <summary>
        /// Filtered view over the cached summary UI element lookup list; each entry becomes a
        /// custom keyword field. It is rebuilt on every activation.
        /// </summary>
        private FilteredBindingList<ROSummaryUIElement> mFields;
        /// <summary>
        /// Semicolon-separated fixed field names, empty until first captured from the keyword
        /// filter.
        /// </summary>
        private string mStaticFields = string.Empty;
        #endregion

        #region Constructor
        public OccurrenceTaskPaneController(IOccurrenceTaskPaneView taskPaneView)
            : base(taskPaneView)
        {
            OccurrenceTaskPaneView = taskPaneView;
        }
        #endregion

        #region Public Methods

        public override void Initialise()
        {
            base.Initialise();
            OccurrenceTaskPaneView.SearchFoldersView.DataSource = OccurrencesModule.OccurrencesModuleListCache.OccurrenceSearchFoldersList;
            OccurrenceTaskPaneView.VirtualFoldersView.DataSource = OccurrencesModule.OccurrencesModuleListCache.OccurrenceVirtualFolderList;
            mMyActionsViewController.Datasource = OccurrencesModule.OccurrencesModuleListCache.ActionsList;
        }

        public override void Activate(bool makeActive)
        {
            // Activation rebuilds the lists and subscribes a new mFields to its source list;
            // deactivation unsubscribes, so list changes are not processed while inactive. The
            // null check covers deactivation before any activation.
            if (makeActive)
                AssignList();
            else if (mFields != null)
                ((SummaryUIElementLookupList)mFields.SourceList).ListChanged -= FieldListChanged;
            base.Activate(makeActive);
        }

        /// <summary>
        /// Mirrors the filter control's Enabled state in both directions.
        /// </summary>
        public override bool SearchEnabled
        {
            get { return OccurrenceTaskPaneView.FilterView.FilterControl.Enabled; }
            set { OccurrenceTaskPaneView.FilterView.FilterControl.Enabled = value; }
        }
        #endregion
        #region Metrics methods
        /// <summary>
        /// Metrics refresh is delegated entirely to the module list cache.
        /// </summary>
        public override void RefreshMyActions()
        {
            OccurrencesModule.OccurrencesModuleListCache.RefreshMetrics();
        }
        public override void ApplyMaxHeightToMyActionsPanel(int maxHeight)
        {
            mTaskPaneView.ApplyMaxHeightToMyActionsPanel(maxHeight);
        }
        #endregion
        #region Private Methods

        private void AssignList()
        {
            mReportTypeLookupList = (IList)LookupListCache.Instance.GetList("ReportType");
            mPersonLookupList = ReferenceListCache.Instance.GetList("Person");
            mLocationsList = (IList)LookupListCache.Instance.GetList("Location");
            mBooleanNameValueList = BooleanNameValueList.GetBooleanNameValueList();
            mOccurrenceStatusList = CustomisedOccurrenceStatusList.GetOccurrenceStatusList();

            BindLookupLists();
            // The filter's FieldName holds the fixed fields only before the first PopulateFields;
            // PopulateFields overwrites it with fixed plus custom fields, so it is read once,
            // before that happens.
            if (string.IsNullOrEmpty(mStaticFields))
                mStaticFields = ((FixedFilter)((OccurrenceListFilterPane)OccurrenceTaskPaneView.FilterView.FilterControl).KeywordSearchFilter).FieldName;
            GetDynamicKeywordFields();
        }

        private void BindLookupLists()
        {
            ((OccurrenceListFilterPane)OccurrenceTaskPaneView.FilterView.FilterControl).PersonLookupList = new OblaVo.Bacchus.CommonTypes.LookupItemList(mPersonLookupList);
            ((OccurrenceListFilterPane)OccurrenceTaskPaneView.FilterView.FilterControl).ReportTypeLookupList = new OblaVo.Bacchus.CommonTypes.LookupItemList(mReportTypeLookupList);
            ((OccurrenceListFilterPane)OccurrenceTaskPaneView.FilterView.FilterControl).LocationLookupList = new OblaVo.Bacchus.CommonTypes.LookupItemList(mLocationsList);
            ((OccurrenceListFilterPane)OccurrenceTaskPaneView.FilterView.FilterControl).BooleanNameValueList = mBooleanNameValueList;
            ((OccurrenceListFilterPane)OccurrenceTaskPaneView.FilterView.FilterControl).OccurrenceStatusList = mOccurrenceStatusList;
        }


        private void GetDynamicKeywordFields()
        {
            // Wraps the cached list with the SummaryUIElementFilter provider; ApplyFilter with
            // empty arguments applies that provider before the first build.
            mFields = new FilteredBindingList<ROSummaryUIElement>((SummaryUIElementLookupList)LookupListCache.Instance.GetList("SummaryUIElementLookupList")) { FilterProvider = new FilterProvider(FilterHelpers.SummaryUIElementFilter) };
            mFields.ApplyFilter("", "");
            ((SummaryUIElementLookupList)mFields.SourceList).ListChanged += FieldListChanged;
            PopulateFields();
        }

        /// <summary>
        /// Runs whenever the source list changes: the filter is reapplied so mFields reflects the
        /// new contents, then both field strings are rebuilt.
        /// </summary>
        private void FieldListChanged(object sender, ListChangedEventArgs e)
        {
            mFields.ApplyFilter("", "");
            PopulateFields();
        }

        private void PopulateFields()
        {
            // Builds two parallel semicolon-separated strings. For each fixed entry the text after
            // the last '.' is the field name, and its label comes from the customisation cache
            // under "Occurrence.<name>". An entry with no '.' is used whole, since LastIndexOf
            // returns -1. Example: "Occurrence.Title;Occurrence.Status" gives names Title and
            // Status.
            string[] fields = mStaticFields.Split(';');
            StringBuilder displayFieldsString = new StringBuilder();

            // Process the standard, hard coded fields
            foreach (string sField in fields)
            {
                string fieldName = sField.Substring(sField.LastIndexOf('.') + 1, sField.Length - (sField.LastIndexOf('.') + 1));

                displayFieldsString.AppendFormat("{0}{1}", displayFieldsString.Length > 0 ? ";" : "", ClientCustomisationCache.Instance.GetLabel(string.Format("Occurrence.{0}", fieldName)));
            }

            // The field-name string starts from the fixed fields, and each custom field adds
            // "Occurrence.<ElementName>" while its FieldName goes to the display string, so
            // position n in one matches position n in the other. Example: fixed "Occurrence.Title"
            // plus element Weather gives "Occurrence.Title;Occurrence.Weather".
            StringBuilder fieldString = new StringBuilder(mStaticFields);

            foreach (ROSummaryUIElement field in mFields)
            {
                fieldString.AppendFormat(";Occurrence.{0}", field.ElementName);
                displayFieldsString.AppendFormat("{0}{1}", displayFieldsString.Length > 0 ? ";" : "", field.FieldName);
            }

            AssignFields(displayFieldsString.ToString(), fieldString.ToString());
        }


        /// <summary>
        /// Sets the display labels and the field names on the keyword filter, then calls
        /// InitContextMenu once both are in place.
        /// </summary>
        private void AssignFields(string displayFields, string fieldNames)
        {
            ((FixedFilter)((OccurrenceListFilterPane)OccurrenceTaskPaneView.FilterView.FilterControl).KeywordSearchFilter).DisplayFields = displayFields;
            ((FixedFilter)((OccurrenceListFilterPane)OccurrenceTaskPaneView.FilterView.FilterControl).KeywordSearchFilter).FieldName = fieldNames;
            ((FixedFilter)((OccurrenceListFilterPane)OccurrenceTaskPaneView.FilterView.FilterControl).KeywordSearchFilter).InitContextMenu();
        }
        #endregion
    }
}
