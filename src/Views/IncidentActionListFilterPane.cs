/*
 * Sets up a filter pane for incident actions. The designer-built filter controls get their lookup
 * data sources, the incident type filter gets a customised title, and the keyword filter's labels
 * for incident number and title are rewritten by an event handler. The constructor must call
 * InitializeComponent first, because every later step uses the controls it creates.
 */
using System;
using System.Linq.Expressions;
using System.Windows.Forms;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Windows.OccurrencesControls;
using OblaVo.CSLAUtils.ReferenceListCache;
using OblaVo.Filters;
using OblaVo.Filters.Controls;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
	public partial class IncidentActionListFilterPane : FilterPane
	{
		#region Constructor

		public IncidentActionListFilterPane()
		{
			this.InitializeComponent();
			// Data sources are set here, after the designer code has set each one to null.
			this.BindControls();
			// Runs after the designer code, so the customised title replaces the fixed "Incident
			// Type" text.
			this.CustomiseLabels();

			this.mActionStatusLookupComboFilter.ConditionAddition = this.mActionStatusLookupComboFilter.FieldName;
			this.mKeywordFilter.CustomiseKeywordLabel += CustomiseKeywordLabel;
		}

		#endregion

		#region Private Methods

		private void BindControls()
		{

			this.mIncidentTypeLookupComboFilter.DataSource = GetLookupListCacheList("ReportType");
			this.mActionOwnerLookupComboFilter.DataSource = this.GetList("Person");
			this.mActionStatusLookupComboFilter.DataSource = CompletedNameValueList.GetCompletedNameValueList();
			this.mStageTypeLookupComboFilter.DataSource = GetLookupListCacheList("OccurrenceIncidentStageType");
 		}

		private LookupItemList GetList(string listName)
		{
			// Uses ReferenceListCache, while GetLookupListCacheList uses LookupListCache, so each
			// filter's choice of helper decides which cache it reads from.
			return new LookupItemList(ReferenceListCache.Instance.GetList(listName));
		}

		private LookupItemList GetLookupListCacheList(string listName)
		{
			return new LookupItemList(LookupListCache.Instance.GetList(listName));
		}

		private void CustomiseLabels()
		{
			this.mIncidentTypeLookupComboFilter.Title = TokenisationUtils.AppendTokenizedIncidentToLabel(ClientCustomisationCache.Instance.GetLabel(IncidentTypeLabelPath));
		}

        #region Incident Number and Title Label Customisation

        private const string IncidentTypeLabelPath = "OccurrenceIncident.ReportType";

        private const string IncidentNumberFieldPath = "OccurrenceIncidentAction.StageID.IncidentID.Number";
        private const string IncidentTitleFieldPath = "OccurrenceIncidentAction.StageID.IncidentID.Title";

        private const string IncidentTitleCustomisedFieldPath = "OccurrenceIncidentAction.StageID.IncidentID.Description";

        private const string IncidentPathToReplace = "OccurrenceIncidentAction.StageID.IncidentID";



        /// <summary>
        /// Only the incident number and title paths are relabelled. The title path is swapped for
        /// the Description path first, so ...IncidentID.Title is customised as
        /// ...IncidentID.Description. Any other field keeps its default label.
        /// </summary>
        private void CustomiseKeywordLabel(object sender, KeywordLabelCustomisationEventArgs e)
        {
            if (e.FieldPath.Equals(IncidentNumberFieldPath) || e.FieldPath.Equals(IncidentTitleFieldPath))
            {
                string fieldPathToCustomise = e.FieldPath.Equals(IncidentTitleFieldPath)? IncidentTitleCustomisedFieldPath : e.FieldPath;
                e.DisplayLabel = TokenisationUtils.ReplaceAndCustomisePathAndAppendTokenizedIncidentToLabel(fieldPathToCustomise, IncidentPathToReplace);
            }
        }
        #endregion

        #endregion

        #region Dispose

		protected override void Dispose(bool disposing)
		{
			// components holds the stage type filter, which the designer constructs with this
			// container.
			if (disposing && (components != null))
				components.Dispose();

			base.Dispose(disposing);
		}
		
		#endregion
	}
}
