/*
 * Loads a single standard event template by its integer ID.
 */
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    public interface IStandardEventTemplateFetcher
    {
        StandardEventTemplate FetchStandardEventTemplate(int id);
    }
}
