// Stand-in for the application's business objects: reference lists (people, departments, units...) by name, shared with the lookup cache.
using System.Collections;

namespace OblaVo.CSLAUtils.ReferenceListCache
{
    /// <summary>Reference lists by name ("Person", "Department", "DurationUnit", ...), fetched once and shared.</summary>
    public class ReferenceListCache
    {
        private static readonly ReferenceListCache mInstance = new ReferenceListCache();

        public static ReferenceListCache Instance
        {
            get { return mInstance; }
        }

        /// <summary>The list of the name (the lookup cache's copy), or null when no list has the name.</summary>
        public IList GetList(string listName)
        {
            return OblaVo.Bacchus.Core.Components.LookupListCache.Instance.GetList(listName) as IList;
        }

        /// <summary>Drops the lists so they are fetched again.</summary>
        public void Refresh(params string[] listNames)
        {
            OblaVo.Bacchus.Core.Components.LookupListCache.Instance.UpdateLists(this, listNames);
        }
    }
}
