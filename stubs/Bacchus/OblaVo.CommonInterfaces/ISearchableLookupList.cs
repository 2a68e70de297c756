// Stand-in for the host application's framework: what a searchable lookup list tells the lookup controls.
namespace OblaVo.CommonInterfaces
{
    /// <summary>The members a lookup control binds to, and whether the list is a tree.</summary>
    public interface ISearchableLookupList
    {
        string DisplayMember { get; }
        string ValueMember { get; }
        string SearchDisplayMember { get; }
        bool IsHierarchical { get; }
        string ParentMember { get; }
    }
}
