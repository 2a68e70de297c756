/*
 * Sorts the incident actions grid's Number and IncidentNumber columns through
 * NumericStringComparer, and gives typed access to the wrapped grid view's row business objects
 * and data row count. The constructor sets the inherited mRelationName to "Actions".
 */
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

using OblaVo.Utilities;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.BusinessObjects.Occurrences;


namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    public class IncidentActionsGridViewController : GridViewController
    {
        #region Constants

        private const string ActionNumberFieldName = "Number";
        private const string IncidentNumberFieldName = "IncidentNumber";

        #endregion Constants

        #region Constructors
        public IncidentActionsGridViewController(IGridView gridView)
            : base(gridView)
        {
            mRelationName = "Actions";
        }
        #endregion Constructors

        #region EventHandlers

        /// <summary>
        /// Number and IncidentNumber share one case. Setting e.Handled makes the grid take
        /// e.Result, computed on each cell value's ToString. Any other column leaves e.Handled
        /// false, so the grid applies its own ordering.
        /// </summary>
        protected override void HandleCustomColumnSort(object sender, CustomColumnSortEventArgs e) 		
        {
            switch (e.Column.FieldName)
            {
               case ActionNumberFieldName:
               case IncidentNumberFieldName:
                {
                    e.Handled = true;
                    string first = e.Value1.ToString();
                    string last = e.Value2.ToString();
                    e.Result = NumericStringComparer.Compare(first, last);
                    break;
                };
            }
        }

        #endregion Event Handlers

        #region Public Methods



        /// <summary>
        /// Maps a grid row handle to the ROIncidentActionInfo bound to that row.
        /// </summary>
        public ROIncidentActionInfo GetAction(int rowHandle)
        {
            return mGridView.GetRowBusinessObject<ROIncidentActionInfo>(rowHandle);
        }
        #endregion Public Methods

        #region Public Properties

        public int DataRowCount
        {
            get { return mGridView.DataRowCount; }
        }

        #endregion Public Properties
    }
}
