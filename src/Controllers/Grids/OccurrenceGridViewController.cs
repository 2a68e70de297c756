using System.Collections.Generic;
using Csla;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Bacchus.Windows.Occurrences.Views.Grids;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    /// <summary>
    /// Grid controller for the occurrences nested under each incident; besides the fixed columns
    /// it shows one column per summary field of the occurrence forms.
    /// </summary>
    public class OccurrenceGridViewController : OccurrenceListGridViewController
    {
        #region Fields

        private readonly IOccurrencesGridView mOccurrencesGridView;

        /// <summary>
        /// Names of the columns added by CreateDynamicColumns, so the next call can remove them.
        /// </summary>
        private readonly List<string> mDynamicColumnNames = new List<string>();

        #endregion

        #region Constructors

        public OccurrenceGridViewController(IOccurrencesGridView gridView)
            : base(gridView)
        {
            mOccurrencesGridView = gridView;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Replaces the summary field columns by one column for each summary field currently in
        /// the lookup list cache, so fields added or removed since the last call show.
        /// </summary>
        public void CreateDynamicColumns()
        {
            foreach (string name in mDynamicColumnNames)
            {
                mOccurrencesGridView.RemoveColumn(name);
            }
            mDynamicColumnNames.Clear();

            FilteredBindingList<ROSummaryUIElement> fields = new FilteredBindingList<ROSummaryUIElement>(
                (SummaryUIElementLookupList)LookupListCache.Instance.GetList(Constants.SummaryUIElementLookupListName))
                {
                    FilterProvider = new FilterProvider(FilterHelpers.SummaryUIElementFilter)
                };
            // Empty filter text keeps every field that SummaryUIElementFilter admits.
            fields.ApplyFilter("", "");

            foreach (ROSummaryUIElement element in fields)
            {
                mOccurrencesGridView.AddColumn(element);
                mDynamicColumnNames.Add(element.ElementName);
            }
        }

        #endregion
    }
}
