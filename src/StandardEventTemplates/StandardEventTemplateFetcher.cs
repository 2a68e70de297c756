/*
 * Loads a standard event template by ID through the business object's static getter, and returns
 * null instead of the object when the loaded template reports IsNew.
 */
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    public class StandardEventTemplateFetcher : IStandardEventTemplateFetcher
    {
        public StandardEventTemplate FetchStandardEventTemplate(int id)
        {
            StandardEventTemplate template;
            
            template = StandardEventTemplate.GetStandardEventTemplate(id);

            if (template.IsNew)
            {
                return null;
            }

            return template;
        }
    }
}
