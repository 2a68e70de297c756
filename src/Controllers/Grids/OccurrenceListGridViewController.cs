/*
 * Wraps the occurrence list grid view in a GridViewController that adds nothing to the base
 * behaviour, not even a relation name.
 */
using DevExpress.XtraGrid.Views.Base;

using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Grids
{
    public class OccurrenceListGridViewController : GridViewController
    {
        #region Constructors

        public OccurrenceListGridViewController(IGridView gridView)
            : base(gridView)
        {
        }

        #endregion Constructors



    }
}
