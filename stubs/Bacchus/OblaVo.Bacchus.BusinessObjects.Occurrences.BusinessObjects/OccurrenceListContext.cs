// Stand-in for the application's business objects: the context a register window is opened in.
namespace OblaVo.Bacchus.BusinessObjects.Occurrences.BusinessObjects
{
    /// <summary>How a register window was opened: Shortlist shows the records found by a launchpad search.</summary>
    public enum OccurrenceListContext
    {
        Shortlist
    }
}
