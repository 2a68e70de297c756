/*
 * Drives a list view of occurrence incident templates on top of the shared list-view controller.
 * For paged loading it names the assembly, class and method that fetch a page, and merges each
 * returned page into the held list. While the list is wired, its DataLoaded event passes the list
 * back through AssignData. Editing suspends or resumes the view's bindings, and activation
 * refreshes the data first.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Templates;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.ListDetails;

namespace OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates
{
    public class OccurrenceIncidentTemplatesListViewController : BaseListViewController
    {
        const string C_ListAsssemblyName = "Bacchus.BusinessObjects.Occurrences";
        const string C_ListClassName = "OblaVo.Bacchus.BusinessObjects.Occurrences.Templates.OccurrenceIncidentTemplatesList";
        const string C_ListFetchMethodName = "PageOccurrenceIncidentTemplatesList";

        ITemplatesListView TemplatesListView { get; set; }

        internal BusinessObjectSelection TypesSelection
        {
            get
            {
                return TemplatesListView.TypesSelection;
            }
        }

        public OccurrenceIncidentTemplatesListViewController(IListView listView, IBusinessObjectSaveHelper saveHelper)
            : base(listView, saveHelper)
        {
            // The explicit cast throws InvalidCastException unless the view also implements
            // ITemplatesListView, which TypesSelection relies on.
            TemplatesListView = (ITemplatesListView)listView;
        }

        /// <summary>
        /// Builds the controller without a save helper by passing null to the main constructor.
        /// </summary>
        public OccurrenceIncidentTemplatesListViewController(ITemplatesListView listView)
            : this(listView, null)
        {

        }

        #region Load data related methods

        /// <summary>
        /// Returns the new list from the factory method, with the three out strings naming where
        /// the page-fetch method is found.
        /// </summary>
        override protected System.Collections.IList GetPagingParams(out string assemblyName,
            out string className, out string methodName)
        {
            assemblyName = C_ListAsssemblyName;
            className = C_ListClassName;
            methodName = C_ListFetchMethodName;

            return OccurrenceIncidentTemplatesList.NewOccurrenceIncidentTemplatesList();
        }

        override protected void ApplyPageToData( System.Collections.IList page )
        {
            // Pages of any other type are ignored; mData must already be an
            // OccurrenceIncidentTemplatesList or the cast below throws.
            if (page is OccurrenceIncidentTemplatesList)
            {
                ((OccurrenceIncidentTemplatesList)mData).ApplyList(
                        (OccurrenceIncidentTemplatesList)page);
            }
        }

        override protected void UnwireData()
        {
            // If mData is another type, `as` yields null and the next line throws, so the list
            // type is a precondition here and in WireData.
            OccurrenceIncidentTemplatesList data = mData as OccurrenceIncidentTemplatesList;
            // A new delegate for the same method and target equals the one added in WireData, so
            // this removal matches it.
            data.DataLoaded -= new EventHandler(DataLoaded);

            base.UnwireData();
        }

        override protected void WireData()
        {
            OccurrenceIncidentTemplatesList data = mData as OccurrenceIncidentTemplatesList;
            data.DataLoaded += new EventHandler(DataLoaded);

            base.WireData();
        }

        void DataLoaded(object sender, EventArgs e)
        {
            // Hands the same list back to AssignData once its load has finished.
            AssignData(mData);
        }

        #endregion

        #region Editing

        public override void SuppressEvents()
        {
            ListView.SuspendBindings();
        }

        public override void EnableEvents()
        {
            ListView.ResumeBindings();
        }

        public override void Activate(bool makeActive)
        {
            // Data is refreshed only when the view becomes active, and before the base activation
            // runs.
            if (makeActive)
                RefreshData(mData);

            base.Activate(makeActive);
        }

        #endregion

        #region IRefreshableListView Members

        public override Filters.Controls.FieldDefCollection GetAdvancedSearchFields()
        {
            throw new NotImplementedException();
        }

        #endregion
    }
}
