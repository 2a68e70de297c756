/*
 * A list view that also exposes the current selection of template types.
 */
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.ListDetails;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public interface ITemplatesListView : IListView
    {
        BusinessObjectSelection TypesSelection { get; }
    }
}
