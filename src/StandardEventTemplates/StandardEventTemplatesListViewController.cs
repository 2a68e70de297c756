/*
 * Drives the standard event template list. The base list controller pages
 * StandardEventTemplatesList data using the names given here, and one grid controller is
 * registered as its grid. Every command, including opening records, is passed with its selection
 * to a StandardEventTemplatesCommandHelper. Suppressing and enabling events suspends and resumes
 * the view's bindings. Each activation reloads the current data before the base class handles it.
 */
using System.Collections;
using System.Collections.Generic;

using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Bacchus.Common.Windows.ListDetails.Grids;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers;
using OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates.Grids;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.Windows.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
    public class StandardEventTemplatesListViewController : BaseListViewController
    {
        private const string CListAsssemblyName = "Bacchus.BusinessObjects.Occurrences";
        private const string CListClassName = "OblaVo.Bacchus.BusinessObjects.Occurrences.StandardEvents.StandardEventTemplatesList";
        private const string CListFetchMethodName = "PageStandardEventTemplatesList";
        /// <summary>
        /// The only grid controller created here; the constructor adds it to mGridViewControllers.
        /// </summary>
        private readonly GridViewController mMainController;
        private readonly StandardEventTemplatesCommandHelper mCommandHelper;

        public StandardEventTemplatesListViewController(IStandardEventTemplatesListView listView, IBusinessObjectSaveHelper saveHelper)
            : base(listView, saveHelper)
        {
            mMainController = new StandardEventTemplatesGridViewController(listView.StandardEventTemplatesGridView);
            mGridViewControllers.Add(mMainController);
            mCommandHelper = new StandardEventTemplatesCommandHelper(listView, new StandardEventTemplateFetcher(), saveHelper);
        }

        /// <summary>
        /// No advanced search fields are offered: null is returned, not an empty collection.
        /// </summary>
        public override Filters.Controls.FieldDefCollection GetAdvancedSearchFields()
        {
            return null;
        }

        public override void OpenRecords(bool isNestedView, object gridViewTag)
        {
            // Opening records becomes an edit command on the view's current selection, so it
            // follows the same helper path as choosing edit.
            var command = new Command { Tag = StandardEventTemplateCommandID.EditStandardEventTemplate };
            mCommandHelper.ExecuteCommand(command, ListView.Selection);
        }

        public override void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            mCommandHelper.ExecuteCommand(command, selection);
        }

        public override void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            mCommandHelper.UpdateCommand(command, selection);
        }

        protected override IList GetPagingParams(out string assemblyName, out string className, out string methodName)
        {
            assemblyName = CListAsssemblyName;
            className = CListClassName;
            methodName = CListFetchMethodName;

            return StandardEventTemplatesList.NewStandardEventTemplatesList();
        }

        protected override void ApplyPageToData(IList page)
        {
            // Pages of another type are skipped. A matching page is applied to the existing mData
            // through ApplyList rather than replacing it.
            if (page is StandardEventTemplatesList)
                (mData as StandardEventTemplatesList).ApplyList(page as StandardEventTemplatesList);
        }

        public override void SuppressEvents()
        {
            // Suspends the view's bindings so data changes do not refresh it until EnableEvents
            // resumes them.
            ListView.SuspendBindings();
        }

        public override void EnableEvents()
        {
            ListView.ResumeBindings();
        }

        public override void Activate(bool makeActive)
        {
            // mData is refreshed only when the list becomes active, not when it is deactivated,
            // and this happens before base.Activate runs.
            if (makeActive)
            {
                RefreshData(mData);
            }
            base.Activate(makeActive);
        }
    }
}
