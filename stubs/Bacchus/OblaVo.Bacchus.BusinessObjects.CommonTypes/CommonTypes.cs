// Stand-in for the application's business objects: shared types (module keys, module settings, workflow status).
using System;

namespace OblaVo.Bacchus.BusinessObjects.CommonTypes
{
    /// <summary>Keys of the application's modules; names the callers use for one module share its value.</summary>
    public enum ModuleKey
    {
        None = 0,
        Occurrences = 40,
        OCCURRENCES = Occurrences,
        Occurrence = Occurrences,
        OccurrencesKey = Occurrences,
        OccurrenceModuleKey = Occurrences,
        OccurrencesModuleKey = Occurrences,
        OccurrencesMainModule = Occurrences,
        Incidents = 50,
        OccurrenceIncidents = Incidents,
        OccurrenceIncidentsModuleKey = Incidents,
        modOccurrenceIncidents = Incidents,
        IncidentResponseCompany = Incidents,
        ClassificationKey = 60,
        OccurrenceIncidentTemplates = 61,
        StandardEvents = 62,
        OccurrenceManagement = 63
    }

    /// <summary>A module's per-user settings (launchpad tile options).</summary>
    public interface ISettingsBase
    {
        int ID { get; }
        bool ShowNew { get; set; }
        bool ShowMRU { get; set; }
        bool KeywordSearch { get; set; }
        bool ShowMyFolders { get; set; }
        bool ShowSearchFolders { get; set; }
        System.Collections.ArrayList MyFoldersIDList { get; set; }
        System.Collections.ArrayList SearchFoldersIDList { get; set; }
        int MetricLookAhead { get; set; }
    }

    /// <summary>Where a stage stands in its incident's workflow (ordered: a later value is further on).</summary>
    public enum WorkflowStatus
    {
        None = 0,
        CannotStart = 1,
        NotStarted = 2,
        Started = 3,
        Complete = 4,
        Completed = Complete,
        New = 5,
        WIP = 6
    }

    /// <summary>Which register an assignment metric counts; the values are the incident list's register view types (1 is the incident register).</summary>
    public enum OccurrenceRegisterAssignmentStatus
    {
        Stage = 2,
        Action = 3
    }
}
