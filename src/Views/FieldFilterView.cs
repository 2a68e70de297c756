/*
 * Builds the search condition for the field list pane by joining the keyword and category filter
 * conditions into one conjunction. Archived fields are left out unless the checkbox is ticked.
 */
using System.Collections.Generic;
using OblaVo.Filters.Controls;
using System.Windows.Forms;
using OblaVo.Filters;
using OblaVo.Filters.Conditions;


namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public partial class FieldFilterView : FilterPane
    {
        public FieldFilterView()
        {
            InitializeComponent();
            SearchButtonCaption = "&Apply";
        }

        /// <summary>
        /// Write-only: the list fills the category lookup, which shows each item's Name and filters
        /// on its ID.
        /// </summary>
        public System.Collections.IList DataSource
        { set { mFieldCategoryFilter.DataSource = value;
            }
        }

        protected override OblaVo.Filters.Conditions.Condition GetCondition()
        {
            OblaVo.Filters.Conditions.Conjunction condition = new OblaVo.Filters.Conditions.Conjunction();
            // Each Insert at index 0 puts the newer condition first, so the final order is
            // archived, category, keyword.
            condition.Insert(0, mKeywordFilter.Condition);
            condition.Insert(0, mFieldCategoryFilter.Condition);

            if (!mShowArchived.Checked)
            {
                OblaVo.Filters.Conditions.Condition archived = new OblaVo.Filters.Conditions.SimpleCondition("UIElement.Archived", OblaVo.Filters.Conditions.Operator.NotEquals, true);
                condition.Insert(0, archived);
            }

            return condition;
        }
    }
}
