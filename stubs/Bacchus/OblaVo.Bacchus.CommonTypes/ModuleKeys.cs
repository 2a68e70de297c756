// Stand-in for the host application's framework: which module a window belongs to (for "close all module windows").
namespace OblaVo.Bacchus.CommonTypes
{
    /// <summary>The module of a window; the names of one module share its value.</summary>
    public enum ModuleKeys
    {
        None = 0,
        Occurrences = 1,
        Incidents = 2,
        OccurrenceIncidents = Incidents
    }
}
