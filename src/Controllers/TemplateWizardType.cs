/*
 * Holds a finding add type and the chosen template or wizard index.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class TemplateWizardType
    {
        public AddFindingType AddFindingType { get; set; }

        public int ListIndex { get; set; }
    }
}
