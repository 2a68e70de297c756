using System;
using System.Collections;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.Common.Windows.ListDetails;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    /// <summary>
    /// View controller for the list of risk assessment matrices
    /// </summary>
    public class RiskAssessmentMatrixListViewController : BaseListViewController
    {
        /// <summary>
        /// These strings must exactly match the real assembly name (no extension), full class name
        /// and fetch method name, because they are handed out as text and renaming the type or
        /// method will not update them.
        /// </summary>
        private const string C_ListAsssemblyName = "Bacchus.BusinessObjects.Occurrences";
        private const string C_ListClassName = "OblaVo.Bacchus.BusinessObjects.Occurrences.RiskAssessmentMatrixList";
        private const string C_ListFetchMethodName = "PageRiskAssessmentMatrixList";

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="listView"><see cref="IListView"/></param>
        /// <param name="saveHelper"><see cref="IBusinessObjectSaveHelper"/></param>
        public RiskAssessmentMatrixListViewController(IListView listView, IBusinessObjectSaveHelper saveHelper)
            : base(listView, saveHelper)
        {
        }
        #region IListViewController Members

        /// <summary>
        /// Get the assembly name, class name and fetch method name required to retrieve data for this view.
        /// </summary>
        /// <param name="assemblyName">Name of the assembly containing the list object that holds the data (without extension e.g. "Activations.BusinessObjects")</param>
        /// <param name="className">List object name e.g. "ActivationList"</param>
        /// <param name="methodName">Name of the fetch method e.g. "PageActivationList"</param>
        /// <returns>A new, empty list object</returns>
        protected override System.Collections.IList GetPagingParams(out string assemblyName, out string className, out string methodName)
        {
            assemblyName = C_ListAsssemblyName;
            className = C_ListClassName;
            methodName = C_ListFetchMethodName;

            return RiskAssessmentMatrixList.NewRiskAssessmentMatrixList();
        }

        /// <summary>
        /// Replace the list data with the new one
        /// </summary>
        /// <param name="page">List object with new data</param>
        protected override void ApplyPageToData(IList page)
        {
            // A page of any other type is silently ignored, while mData itself must be a
            // RiskAssessmentMatrixList or the cast throws.
            RiskAssessmentMatrixList newList = page as RiskAssessmentMatrixList;
            if (newList != null)
                ((RiskAssessmentMatrixList)mData).ApplyList(newList);
        }

        /// <summary>
        /// Remove data event handlers
        /// </summary>
        protected override void UnwireData()
        {
            // mData must be a RiskAssessmentMatrixList here, or the next line throws a
            // NullReferenceException.
            RiskAssessmentMatrixList data = mData as RiskAssessmentMatrixList;
            data.DataLoaded -= DataLoaded;
            base.UnwireData();
        }

        /// <summary>
        /// Add data event handlers
        /// </summary>
        protected override void WireData()
        {
            // Same precondition as UnwireData; the two must stay paired so DataLoaded is
            // subscribed once per wiring.
            RiskAssessmentMatrixList data = mData as RiskAssessmentMatrixList;
            data.DataLoaded += DataLoaded;
            base.WireData();
        }

        void DataLoaded(object sender, EventArgs e)
        {
            // Reassigns the same list so the view rebinds once loading finishes.
            AssignData(mData);
        }

        /// <summary>
        /// Signals the view that it should suppress bindings before it is bound to the data
        /// </summary>
        public override void SuppressEvents()
        {
            ListView.SuspendBindings();
        }

        /// <summary>
        /// Signals the view that it should resume bindings before it is bound to the data
        /// </summary>
        public override void EnableEvents()
        {
            ListView.ResumeBindings();
        }

        /// <summary>
        /// Activate the controller and the view associated with it
        /// </summary>
        /// <param name="makeActive">True if activating the controller, False if deactivating it</param>
        public override void Activate(bool makeActive)
        {
            // Only activation refreshes, and before the base activates; deactivation goes straight
            // to the base.
            if (makeActive)
            {
                RefreshData(mData);
            }

            base.Activate(makeActive);
        }
        #endregion
    }
}
