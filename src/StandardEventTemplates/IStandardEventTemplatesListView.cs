/*
 * A list view over standard event templates that exposes its grid, edits one template and prompts
 * for a delete confirmation; both methods return a bool.
 */
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    public interface IStandardEventTemplatesListView : IListView
    {
        IGridView StandardEventTemplatesGridView { get; }

        bool EditStandardEventTemplate(StandardEventTemplate standardEventTemplate);
        bool PromptForDeleteConfirmation();
    }
}
