/*
 * Sets up a filter pane for the incident list. The designer part creates and docks the type,
 * status, priority, owner, event date, mandatory and keyword filters. The constructor then fills
 * the combo filters from cached lists and runs the label customiser. The keyword filter raises an
 * event for each of its field paths so that its label can come from the customisation cache.
 */
using System.ComponentModel;
using System.Windows.Forms;

using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Filters.Controls;

using OblaVo.CSLAUtils.ReferenceListCache;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    /// <summary>
    /// Filter pane to set filter conditions on the list of incidents.
    /// </summary>
    public partial class IncidentListFilterPane : FilterPane
    {
        #region Member Fields

        private const string NumberFieldPath = "OccurrenceIncident.Number";
        private const string TitleFieldPath = "OccurrenceIncident.Title";
        /// <summary>
        /// Key used to look up the label for the Title field in the keyword filter.
        /// </summary>
        private const string TitleCustomisedFieldPath = "OccurrenceIncident.Description";

        #endregion

        #region Initialise

        /// <summary>
        /// InitializeComponent must run first, because the later calls use controls it creates and
        /// would otherwise find null fields.
        /// </summary>
        public IncidentListFilterPane()
        {
            InitializeComponent();

            BindControls();

            mLabelCustomiser.ProcessControls();
            mKeywordFilter.CustomiseKeywordLabel += CustomiseKeywordLabel; // formats the label for keyword field with the customised Occurrence Title
        }

        private void BindControls()
        {
            // Type, status and priority come from LookupListCache, and owner comes from
            // ReferenceListCache.
            mTypeLookupCombo.DataSource = new LookupItemList(LookupListCache.Instance.GetList("ReportType"));
            mOwnerLookupCombo.DataSource = new LookupItemList(ReferenceListCache.Instance.GetList("Person"));
            mStatusLookupFilter.DataSource = new LookupItemList(LookupListCache.Instance.GetList("OccurrenceIncidentStatus"));
            mPriorityFilter.DataSource = new LookupItemList(LookupListCache.Instance.GetList("OccurrenceIncidentPriority"));
            mMandatoryNameValueFilter.DataSource = BooleanNameValueList.GetBooleanNameValueList();
        }

        /// <summary>
        /// Title's label is read under the Description path, so the customised description label
        /// names the title field. Any other path gets an empty label.
        /// </summary>
        private void CustomiseKeywordLabel(object sender, KeywordLabelCustomisationEventArgs e)
        {
            switch (e.FieldPath)
            {
                case NumberFieldPath:
                    e.DisplayLabel =  ClientCustomisationCache.Instance.GetLabel(e.FieldPath);
                    break;
                case TitleFieldPath:
                    e.DisplayLabel = ClientCustomisationCache.Instance.GetLabel(TitleCustomisedFieldPath);
                    break;
                default:
                    e.DisplayLabel = "";
                    break;
            }
        }

        #endregion

    }


}
