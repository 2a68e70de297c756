/*
 * Describes the risk assessments grid on a standard event template: binding a collection, editing
 * one assessment against a list of persons, prompting for a delete confirmation, and exposing the
 * grid and its current selection.
 */
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    public interface IStandardEventTemplateRiskAssessmentsView : IAppView
    {
        IGridView RiskAssessmentsView { get; }

        void BindRiskAssessments(StandardEventTemplateRiskAssessmentsCollection riskAssessments);
        void UnbindClassifications();
        bool EditRiskAssessment(StandardEventTemplateRiskAssessment riskAssessment, System.Collections.IList personsList);
        bool PromptForDeleteConfirmation();

        BusinessObjectSelection Selection { get; }
    }
}
