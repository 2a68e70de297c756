/*
 * A list form that exposes the view listing standard event templates.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{

    public interface IStandardEventTemplatesListForm : IListForm
    {
        IStandardEventTemplatesListView StandardEventTemplatesView
        {
            get;
        }
    }
}
