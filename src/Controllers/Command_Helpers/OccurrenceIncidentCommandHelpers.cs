/*
 * Declares shared types for incident commands: a contract that loads one occurrence incident by
 * integer ID, and two enums whose members identify commands on the incident stage register and on
 * standard event templates.
 */
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{

    /// <summary>
    /// Interface for classes that retrieve occurrence incidents.
    /// </summary>
    public interface IOccurrenceIncidentFetcher 
    {
        OccurrenceIncident FetchOccurrenceIncident(int id);
    } 

    /// <summary>
    /// IDs for the incident stage register commands.
    /// </summary>
    public enum IncidentStageRegisterCommandID
    {
        /// <summary>
        /// No member has an explicit value, so each takes its position from zero; inserting or
        /// reordering members renumbers every member after it.
        /// </summary>
        ToggleNestedActionFindingsTeamMembers,
        ToggledNestedViews,
        CompleteStage,
        CompleteAction,
        ReopenStage,
        DeleteStage,
        OpenAction,
        DeleteAction,
        OpenFinding,
        DissociateNonConformanceFinding,
        DeleteFinding,
        OpenTeamMember,
        DeleteTeamMember,
        OpenIncident,
        ActionRegisterOpenAction,
        ActionRegisterOpenIncident,
        ActionRegisterCompleteAction
    }

    /// <summary>
    /// Numbered from zero in declaration order: New is 0, Edit is 1 and Delete is 2.
    /// </summary>
    public enum StandardEventTemplateCommandID
    {
        NewStandardEventTemplate,
        EditStandardEventTemplate,
        DeleteStandardEventTemplate
    }
}
