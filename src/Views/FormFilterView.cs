/*
 * Builds the search condition for the form list pane. It wraps the keyword filter, which searches
 * form name and description, in a conjunction and excludes archived forms unless the checkbox is
 * ticked.
 */
using OblaVo.Filters.Controls;
using System.Windows.Forms;
using OblaVo.Filters;
using OblaVo.Filters.Conditions;


namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public partial class FormFilterView : FilterPane
    {
        public FormFilterView()
        {
            InitializeComponent();
            SearchButtonCaption = "&Apply";
        }

        protected override OblaVo.Filters.Conditions.Condition GetCondition()
        {
            OblaVo.Filters.Conditions.Conjunction condition = new OblaVo.Filters.Conditions.Conjunction();
            condition.Insert(0, mKeywordFilter.Condition);

            // When the box is unticked, a ReportForm.Archived not-equal-true condition goes ahead
            // of the keyword condition.
            if (!mShowArchived.Checked)
            {
                OblaVo.Filters.Conditions.Condition archived = new OblaVo.Filters.Conditions.SimpleCondition("ReportForm.Archived", OblaVo.Filters.Conditions.Operator.NotEquals, true);
                condition.Insert(0, archived);
            }

            return condition;
        }
    }
}
