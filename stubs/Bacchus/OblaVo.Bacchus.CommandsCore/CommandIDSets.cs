// Stand-in for the host application's framework: older command ID sets; each member has the value of the CommandLogicID its forms use.
namespace OblaVo.Bacchus.CommandsCore
{
    /// <summary>Commands every list form offers.</summary>
    public enum GenericCommandLogicID
    {
        UNSPECIFIED = (int)CommandLogicID.None,
        PRINTSINGLEREPORT = (int)CommandLogicID.ModulePrint,
        PRINTPREVIEWSINGLEREPORT = (int)CommandLogicID.ModulePreview,
        PRINT = (int)CommandLogicID.ModulePrintUI,
        PRINTPREVIEW = (int)CommandLogicID.ModulePreviewUI,
        REPORTDESIGNER = (int)CommandLogicID.ModuleDesignUI,
        SELECTALL = (int)CommandLogicID.Occurrence_SelectAll,
        TOGGLETPVIS = (int)CommandLogicID.Occurrence_ShowTaskPane,
        REFRESH = (int)CommandLogicID.ModuleRefresh,
        REFRESHTASKPANE = (int)CommandLogicID.Occurrence_RefreshMyActions,
        APPLYVIEW = (int)CommandLogicID.Views_Load,
        CREATEVIEW = (int)CommandLogicID.Views_Save,
        RENAMEVIEW = (int)CommandLogicID.Views_Rename,
        DELETEVIEW = (int)CommandLogicID.Views_Delete,
        CLOSE = 236,
    }

    /// <summary>Record commands of a list form.</summary>
    public enum GenericTypedCommandLogicID
    {
        DELETE = (int)CommandLogicID.DeleteOccurrence,
        PROMOTE = (int)CommandLogicID.AcceptOccurrence,
        DEMOTE = (int)CommandLogicID.RejectOccurrence,
        NEW = (int)CommandLogicID.ModuleCreateNew,
        OPEN = (int)CommandLogicID.ModuleOpen,
    }

    /// <summary>Occurrence list commands.</summary>
    public enum OccurrenceCommandLogicID
    {
        ADD_NOTE = (int)CommandLogicID.AddNote,
        FILTERSUMMARY = (int)CommandLogicID.Occurrence_ShowFilterPane,
        GROUPBY = (int)CommandLogicID.Occurrence_ShowGroupBy,
        CUSTOMISECOLUMNS = (int)CommandLogicID.Occurrence_SelectColumns,
        AUTOROWHEIGHT = (int)CommandLogicID.Occurrence_ShowAutoHeight,
        CLASSIC_SEARCH = (int)CommandLogicID.ModuleLaunchAdvancedSearch,
        CLOSE = (int)CommandLogicID.Occurrence_Close,
        ATTACH = (int)CommandLogicID.Occurrence_AddAttachment,
        PROPERTIES = (int)CommandLogicID.Occurrence_ViewProperties,
        MINDMAP = (int)CommandLogicID.Occurrence_LaunchMindGenius,
    }

    /// <summary>Risk-assessment commands of a standard event template.</summary>
    public enum StandardEventTemplateCommands
    {
        AddRiskAssessment = 332,
        EditRiskAssessment = (int)CommandLogicID.RiskAssessmentTemplateEditCommandID,
        DeleteRiskAssessment = 334,
    }

    /// <summary>Occurrence-type commands of the incident template dialog.</summary>
    public enum OccurrencesCommands
    {
        AssignOccurrenceType = (int)CommandLogicID.AssignOccurrenceTypes,
        RemoveOccurrenceType = (int)CommandLogicID.RemoveOccurrenceTypes,
    }
}
