using System.Collections;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Core.Components;
using OblaVo.CSLAUtils.ReferenceListCache;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public partial class IncidentsViewController
    {
        #region Lookup Lists

        /// <summary>
        /// Fetches the lists the incident view binds its lookup editors to. Runs synchronously
        /// despite the name, as in the sibling controllers: report types are filtered by the
        /// user's job role, statuses and priorities come from the lookup list cache, people and
        /// departments from the reference list cache.
        /// </summary>
        private void BeginFetchLookupLists()
        {
            mReportTypeLookupItemList = ReportTypeLookupList.GetActiveReportTypesFilteredByJobRole();
            mAviationIncidentStatusLookupItemList = (IList)LookupListCache.Instance.GetList(Constants.IncidentStatusLookupListKey);
            mPriorityLookupList = (IList)LookupListCache.Instance.GetList(Constants.IncidentPriorityLookupListKey);
            mPersonLookupItemList = ReferenceListCache.Instance.GetList("Person");
            mDepartmentLookupItemList = ReferenceListCache.Instance.GetList("Department");
        }

        #endregion
    }
}
