/*
 * Describes the classifications grid on a standard event template: binding and unbinding a
 * classifications collection, filling the list type choices, reading the keyword filter text, and
 * prompting for a delete confirmation.
 */
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    public interface IStandardEventTemplateClassificationsView : IAppView
    {
        IGridView ClassificationsView { get; }

        void BindClassifications(StandardEventTemplateClassificationsCollection classifications);
        void UnbindClassifications();
        void SetClassificationsListTypes(System.Collections.IList classificationListTypes);
        /// <summary>
        /// Returns the classification items picked for the given list type ID and keyword text.
        /// </summary>
        List<ClassificationItem> SelectClassifications(int listTypeID, string keywordText);
        String FilterByKeywordText
        {
            get;
        }
        bool PromptForDeleteConfirmation();


    }
}
