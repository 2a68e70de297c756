using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Selection;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates.Grids
{
    /// <summary>
    /// Controller for a grid of <see cref="StandardEventTemplate"/> objects.
    /// </summary>
    public class StandardEventTemplatesGridViewController : GridViewController
    {
        /// <summary>
        /// Initializes a new instance of <see cref="StandardEventTemplatesGridViewController"/>.
        /// </summary>
        /// <param name="gridView">
        /// The <see cref="StandardEventTemplate"/> grid view to control.
        /// </param>
        public StandardEventTemplatesGridViewController(IGridView gridView) :
            base(gridView)
        { }
    }
}
