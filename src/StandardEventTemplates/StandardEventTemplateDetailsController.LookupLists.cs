using System.Collections;

using OblaVo.Bacchus.Core.Components;
using OblaVo.CSLAUtils.ReferenceListCache;

namespace OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates
{
	public partial class StandardEventTemplateDetailsController
	{
		#region List Binding

		/// <summary>
		/// Binds the owner, priority and department lists of the details view: people and
		/// departments from the reference list cache, priorities from the lookup list cache.
		/// </summary>
		private void BindLists()
		{
			mDetailsView.SetOwnerList(ReferenceListCache.Instance.GetList("Person"));
			mDetailsView.SetPriorityList((IList)LookupListCache.Instance.GetList(Constants.IncidentPriorityLookupListKey));
			mDetailsView.SetDepartmentList(ReferenceListCache.Instance.GetList("Department"));
		}

		#endregion List Binding
	}
}
