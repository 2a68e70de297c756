// Stand-in for the host application's framework: the module cache that holds the user views of its list windows.
using System.Collections;

namespace OblaVo.Bacchus.Common.Windows.Core
{
    /// <summary>Gives the user views (saved layouts and searches) of a list window.</summary>
    public interface IViewsListCache
    {
        /// <summary>The views of the list window context the signed-in user sees.</summary>
        IList GetUserViews(string context);
    }
}
