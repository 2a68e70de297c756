/*
 * Describes the editor for one standard event template. It binds and unbinds the template, fills
 * the owner, priority and department lists, shows broken validation rules, prompts over a
 * concurrency rule, raises DialogClosing, and exposes its classification and risk assessment
 * sub-views.
 */
using OblaVo.Bacchus.Common.Windows.Core;
using Csla.Validation;
using OblaVo.Bacchus.BusinessObjects.Core;
using System.Collections;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    public interface IStandardEventTemplateDetailsView
    {
        void BindObject(StandardEventTemplate standardEvent);
        void UnbindObject();

        void SetOwnerList(IList ownerList);
        void SetPriorityList(IList priorityList);
        void SetDepartmentList(IList departmentList);

        void ShowBrokenRules(IBacchusGenericBusinessBase businessObject);

        bool PromptForConcurrency(BrokenRule concurrencyRule);

        event DialogClosingEventHandler DialogClosing;

        IStandardEventTemplateClassificationsView ClassificationsView { get; }
        IStandardEventTemplateRiskAssessmentsView RiskAssessmentsView { get; }

    }
}
