/*
 * Serves the launchpad's occurrence buttons. Each activation binds the report-type menu to active
 * report types filtered by job role and rebuilds the keyword search filter's field lists: the
 * filter's original fields plus the summary UI elements that pass the filter. A change to the
 * summary element list re-applies the filter and rebuilds the fields. Commands run under a wait
 * cursor and open either the occurrence list with the keyword condition or a new occurrence of the
 * chosen report type.
 */
using System;
using System.Text;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Core.Components;
using DevExpress.XtraBars;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Filters.Controls;
using Csla;
using System.ComponentModel;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.Launchpad
{
    public class OccurrencesCommandButtonController : AppControllerBase
    {
        private OccurrencesCommandButtonHost mCommandButtonHost;

        private BarListItemAdapter mReportTypesAdapter;
        /// <summary>
        /// Null until the first activation, which is how GetDynamicKeywordFields detects its first
        /// call.
        /// </summary>
        private FilteredBindingList<ROSummaryUIElement> mFields;
        /// <summary>
        /// Holds the filter's original field list, which is read on the first activation only so dynamic
        /// fields are appended to it and never to each other.
        /// </summary>
        private string mStaticFields = string.Empty;

        public OccurrencesCommandButtonController(OccurrencesCommandButtonHost commandButton)
        {
            mCommandButtonHost = commandButton;
        }

        public override void ActivateCore(bool makeActive)
        {
            if (makeActive)
            {
                InitialiseListAdapter();
                GetDynamicKeywordFields();
            }
            else
            {
                // Only the data source is cleared; the next activation builds a new adapter.
                if (mReportTypesAdapter != null) mReportTypesAdapter.DataSource = null;
            }
        }

        private void InitialiseListAdapter()
        {
            mReportTypesAdapter = new BarListItemAdapter(null, mCommandButtonHost.ReportTypesItem);
            mReportTypesAdapter.HideMenuIfEmpty = false;
            mReportTypesAdapter.DisplayMember = "Name";
            mReportTypesAdapter.ValueMember = "ID";
            mReportTypesAdapter.DataSource = ReportTypeLookupList.GetActiveReportTypesFilteredByJobRole();
        }

        private void GetDynamicKeywordFields()
        {
            // The filter's FieldName is captured only on the first call, because later calls
            // overwrite it with the combined list.
            if (mFields == null) mStaticFields = mCommandButtonHost.KeywordSearchFilter.FieldName;

            mFields = new FilteredBindingList<ROSummaryUIElement>((SummaryUIElementLookupList)LookupListCache.Instance.GetList("SummaryUIElementLookupList"));
            mFields.FilterProvider = new FilterProvider(FilterHelpers.SummaryUIElementFilter);
            // Applied with empty arguments, so FilterHelpers.SummaryUIElementFilter alone decides
            // which elements remain.
            mFields.ApplyFilter(string.Empty, "");

            (mFields.SourceList as SummaryUIElementLookupList).ListChanged += FieldListChanged;

            PopulateFields();
        }

        private void FieldListChanged(object sender, ListChangedEventArgs e)
        {
            mFields.ApplyFilter(string.Empty, "");
            PopulateFields();
        }

        private void PopulateFields()
        {
            // Each static entry is cut after its last dot, e.g.
            // "Occurrence.Title;Occurrence.Status" gives "Title;Status"; an entry with no dot
            // gives LastIndexOf -1, start 0, and is kept whole.
            string[] r = mStaticFields.Split(new char[]{';'});
            StringBuilder staticData = new StringBuilder();

            foreach (string s in r)
            {
                string result = s.Substring(s.LastIndexOf('.') + 1, s.Length - (s.LastIndexOf('.') + 1));
                // A separator is added only once the builder holds text, so the list never starts
                // with ";".
                staticData.AppendFormat("{0}{1}", staticData.Length > 0 ? ";" : "", result);
            }

            // The display list starts with the full static string; each element adds
            // ";Occurrence." plus its ElementName here and its FieldName to the short list.
            StringBuilder displayFields = new StringBuilder(mStaticFields);

            foreach (ROSummaryUIElement element in mFields)
            {
                displayFields.AppendFormat(";Occurrence.{0}", element.ElementName);
                staticData.AppendFormat("{0}{1}", staticData.Length > 0 ? ";" : "", element.FieldName);
            }
            // By position, the short list becomes the filter's DisplayFields and the qualified
            // list becomes its FieldName.
            AssignFields(staticData.ToString(), displayFields.ToString());
        }

        private void AssignFields(string displayFields, string fieldNames)
        {
            mCommandButtonHost.KeywordSearchFilter.DisplayFields = displayFields;
            mCommandButtonHost.KeywordSearchFilter.FieldName = fieldNames;
        }

        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            // The finally block restores the default cursor even if a command throws.
            mCommandButtonHost.SetWaitCursor();
            try
            {
                switch ((CommandLogicID)command.ID)
                {
                    case CommandLogicID.LPD_COMMAND_DYNAMIC_KEYWORD_SEARCH: SearchForOccurrences(); break;
                    case CommandLogicID.LPD_NEW_OCCURRENCE: NewOccurrence((BarListItem)command.Tag); break;
                }
            }
            finally
            {
                mCommandButtonHost.SetDefaultCursor();
            }
        }

        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            switch ((CommandLogicID)command.ID)
            {
                case CommandLogicID.LPD_COMMAND_DYNAMIC_KEYWORD_SEARCH: command.Enabled = true; break;
                // Enabled only when the authorisation manager allows the New securable command.
                case CommandLogicID.LPD_NEW_OCCURRENCE: command.Enabled = AuthorisationManager.Instance.IsAllowed(SecurableCommandID.New); break;
            }
        }

        private void SearchForOccurrences()
        {
            // Opens the window registered as "Occurrences.OccurrencesListForm" with the host's
            // keyword condition, then shows it as a BaseForm.
            BaseForm form = WindowManager.Instance.GetWindow(
                "Occurrences.OccurrencesListForm",
                mCommandButtonHost.GetKeywordCondition(),
                1) as BaseForm;
            form.Show();
        }

        private void NewOccurrence(BarListItem barListItem)
        {
            // The clicked item's index is mapped through the adapter's ValueMember "ID" to a
            // report type ID.
            int reportTypeID = (int)mReportTypesAdapter.ValueOfIndex(barListItem.ItemIndex);

            BaseForm window = WindowManager.Instance.GetWindow(
                "Occurrences.OccurrenceDetailsForm",
                Occurrence.NewOccurrence(reportTypeID)
            ) as BaseForm;

            // The window is shown only if the lookup returned a BaseForm.
            if (window != null) window.Show();
        }
    }
}
