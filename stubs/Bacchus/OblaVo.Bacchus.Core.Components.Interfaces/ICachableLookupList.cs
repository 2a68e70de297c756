// Stand-in for the host application's framework: a lookup list the lookup-list cache can hold.
using System.Collections;

namespace OblaVo.Bacchus.Core.Components.Interfaces
{
    /// <summary>A lookup list (ID/name items, a list) that LookupListCache can cache.</summary>
    public interface ICachableLookupList : IList
    {
    }
}
