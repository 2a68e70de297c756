// Stand-in for the host application's framework: the command IDs.
namespace OblaVo.Bacchus.CommandsCore
{
    /// <summary>
    /// Identifies a command. Forms, controllers and command logics name one command by different members,
    /// so the members of one command share a value (a button's ID meets its controller's case and its
    /// logic); values the forms use as numbers are kept. Notes: the incident details form's Reopen button
    /// (ReopenIncident) meets its controller's reopen case, which the controller names TransferOccurrence; that value is
    /// also the transfer logic's and the incident list's TransferOccurrenceFromIncident, so the reopen logic shares it
    /// (COL_ReopenIncident) and the incident list's Reopen case (10) has no logic of its own. Where two forms
    /// name their print buttons alike but their controllers order the cases differently, each button reaches a
    /// print or preview case of its own controller (the incident details' Print shows the print dialog, its PrintUI
    /// prints directly). EditFinding and DeleteOccurrence each carry two command logics (see CommandLogicStore).
    /// </summary>
    public enum CommandLogicID
    {
        None = 0,

        New = 1,

        OpenRecords = 8,
        OpenIncidentCommandLogic = 8,

        Close = 9,
        CloseIncidentCommandLogic = 9,
        CloseIncident = 9,
        CloseOccurence = 9,

        Reopen = 10,

        Delete = 11,
        DeleteIncidentCommandLogic = 11,
        DeleteIncident = 11,
        DeleteOccurrences = 11,

        IncidentProperties = 12,
        ShowIncidentPropertiesCommandLogic = 12,
        ViewProperties = 12,

        ManageRiskAssessmentTemplates = 13,

        OpenRiskAssessmentFinding = 14,

        OpenIncidentTemplatesManager = 15,

        DissociateFinding = 16,

        EditFullRiskAssessment = 19,

        DeleteRiskAssessment = 20,
        DeleteOccurrenceIncidentRiskAssessment = 20,
        DeleteRiskAssessmentCommandLogic = 20,

        DeleteStage = 24,
        DeleteStageCommandLogic = 24,
        OccurrenceIncidentStageViewDeleteStage = 24,
        DeleteOccurrenceIncidentTemplateStagesCommand = 24,

        CloseStage = 25,
        CloseStageCommandLogic = 25,
        OccurrenceIncidentStageViewCloseStage = 25,

        ReopenStage = 26,
        COL_ReopenStage = 26,
        OccurrenceIncidentStageViewReopenStage = 26,

        EditAction = 28,
        EditActionCommandLogic = 28,
        EditRelatedAction = 28,
        COL_EditAction = 28,
        EditIncidentTemplateAction = 28,

        DeleteAction = 29,
        DeleteActionCommandLogic = 29,
        DeleteRelatedAction = 29,
        COL_DeleteAction = 29,
        DeleteIncidentTemplateAction = 29,

        CloseAction = 30,
        CloseActionCommandLogic = 30,
        CompleteRelatedAction = 30,
        COL_CloseAction = 30,
        CompleteAction = 30,

        NewOccurrence = 33,
        NewType = 33,
        LPD_NEW_OCCURRENCE = 33,
        AddNewOccurrence = 33,

        OpenOccurrenceRecord = 35,
        OpenOccurrenceCommandLogic = 35,

        TransferOccurrenceFromIncident = 36,
        TransferOccurrence = 36,
        ReopenIncident = 36,
        COL_ReopenIncident = 36,

        DissociateOccurrence = 37,
        DissociateOccurrenceCommandLogic = 37,

        EditFinding = 45,
        GotoFindingFromRiskAssessmentLogic = 45,
        GotoOccurrenceIncidentRiskAssessmentFinding = 45,
        EditObservationFindingCommandLogic = 45,
        NCFindingsEdit = 45,
        EDIT_FINDING = 45,

        DeleteFinding = 47,
        DeleteObservationFindingCommandLogic = 47,
        NCFindingsDelete = 47,
        DELETE_FINDING = 47,

        NominateMainOccurrence = 48,
        NominateMainOccurrenceCommandLogic = 48,
        MarkAsMain = 48,

        DeleteOccurrence = 49,
        DeleteNestedOccurrence = 49,
        DeleteOccurrenceCommandLogic = 49,
        EditDelete = 49,
        ModuleDelete = 49,

        ManageStandardEvents = 50,

        OpenMindGenius = 69,

        CloseWindow = 75,

        Refresh = 76,

        SelectAll = 77,

        FilterBuilder = 80,

        RefreshMyActions = 81,

        EditTeamMember = 91,
        EditTeamMemberCommandLogic = 91,
        Edit_Team_Members = 91,
        EditTeamMemberCommand = 91,
        EditIncidentTemplateTeamMember = 91,

        DeleteTeamMember = 92,
        RemoveTeamMemberCommandLogic = 92,
        Remove_Team_Members = 92,
        RemoveTeamMemberCommand = 92,
        RemoveIncidentTemplateTeamMember = 92,

        DesignReport = 93,

        PrintPreview = 94,
        Preview = 94,

        QuickDesignReport = 95,
        DesignUI = 95,
        ReportDesigner = 95,
        PrintDesign = 95,

        QuickPrint = 96,
        PrintUI = 96,
        PrintDesigner = 96,

        QuickPrintPreview = 97,

        Customize = 98,

        TaskPane = 99,

        GroupPanel = 100,

        RowAutoHeight = 101,

        FilterSummaryBar = 102,

        DeleteClassification = 110,
        RemoveIncidentClassification = 110,
        RemoveClassification = 110,
        COL_DeleteClassification = 110,

        OpenClassificationFinding = 111,

        ShowLocations = 112,

        ShowPotentialLocations = 113,

        ShowActualLocations = 114,

        ShowRelatedLocations = 115,

        AddAttachment = 116,
        OccurrenceAddAttachment = 116,
        AddAttachmentMenu = 116,

        OccurrenceEditAttachment = 117,

        OccurrenceDeleteAttachment = 118,

        AddIncidentNote = 132,

        SaveView = 157,

        NewGroupView = 158,

        DeleteUserView = 159,

        RenameView = 160,

        EditReactionTime = 169,
        ReactionTime = 169,

        Export = 170,
        ExportIncident = 170,

        Save = 200,

        SaveAndClose = 201,

        NavigateForward = 202,

        NavigateBack = 203,

        AcceptOccurrence = 204,
        Accept = 204,
        AcceptOccurrenceCommandLogic = 204,
        Occurrence_Accept = 204,

        RejectOccurrence = 205,
        Decline = 205,
        RejectOccurrenceCommandLogic = 205,
        Occurrence_Reject = 205,

        CloseOccurrence = 206,

        Print = 207,

        PreviewUI = 208,
        PrintPreviewDesigner = 208,
        QuickPreview = 208,

        ShowOccurrenceProperties = 209,

        AddNote = 210,
        AddOccurrenceNote = 210,
        Occurrence_AddNote = 210,

        LaunchMindGenius = 211,

        ModuleCreateNew = 212,

        ModuleOpen = 213,

        ModulePrint = 214,

        ModulePreview = 215,

        ModulePrintUI = 216,

        ModulePreviewUI = 217,

        ModuleDesignUI = 218,

        Occurrence_SelectAll = 219,

        Occurrence_ShowTaskPane = 220,

        Occurrence_ShowFilterPane = 221,

        Occurrence_ShowGroupBy = 222,

        Occurrence_SelectColumns = 223,

        Occurrence_ShowAutoHeight = 224,

        ModuleRefresh = 225,

        Occurrence_RefreshMyActions = 226,

        ModuleLaunchAdvancedSearch = 227,

        Occurrence_Close = 228,

        Occurrence_AddAttachment = 229,

        Occurrence_ViewProperties = 230,

        Occurrence_LaunchMindGenius = 231,

        Views_Load = 232,

        Views_Save = 233,

        Views_Rename = 234,

        Views_Delete = 235,

        NewIncident = 237,
        RefreshMenu = 237,

        EditRiskAssessmentTemplate = 238,
        NonConformances = 238,

        EditWorkflow = 239,
        EditIncidentStageFlowCommandLogic = 239,

        AddStage = 240,
        AddStagesMenu = 240,
        AddStageCommandLogic = 240,
        AddOccurrenceIncidentTemplateStageCommand = 240,

        OccurrenceAddNote = 241,
        AddNoteMenu = 241,

        ManageIncidentTemplates = 242,
        EditWorkflowTemplates = 242,

        ApplyTemplate = 243,

        ExpandAllSections = 244,
        ExpandAll = 244,

        CollapseAllSections = 245,
        CollapseAll = 245,

        TransferOccurrenceToIncident = 246,

        StartMindGenius = 247,

        CloseBusinessObject = 248,

        incidentMruCommand = 249,

        EditStage = 250,
        EditIncidentStageCommandLogic = 250,
        OccurrenceIncidentStageViewEditStage = 250,
        EditOccurrenceIncidentTemplateStageCommand = 250,

        AddAction = 251,
        AddActionCommandLogic = 251,
        OccurrenceIncidentStageViewAddAction = 251,
        AddRelatedAction = 251,
        COL_AddAction = 251,
        AddIncidentTemplateAction = 251,
        CmdNewAction = 251,

        LatentDefectFound = 252,
        AddObservationFinding = 252,
        OccurrenceIncidentStageViewAddObservationFinding = 252,
        NCFindingsAddObservation = 252,
        ADD_OBSERVATION = 252,

        NewFinding = 253,
        OccurrenceIncidentStageViewUseNonConformanceModule = 253,

        NCFound = 254,
        OccurrenceIncidentStageViewAddNonConformanceFindingStandard = 254,

        NewFindingFromWizard = 255,
        OccurrenceIncidentStageViewAddNonConformanceFindingFromWizard = 255,

        NewFindingFromTemplate = 256,
        OccurrenceIncidentStageViewAddNonConformanceFindingFromTemplate = 256,

        AddReferenceToExistingFinding = 257,
        OccurrenceIncidentStageViewAssociateExistingNonConformance = 257,

        NotifiableRiskManagementProcessFound = 258,
        OccurrenceIncidentStageViewAddTeamMember = 258,
        AddTeamMemberCommandLogic = 258,
        OpenTeamMembers = 258,

        AddNotificationInformation = 259,
        OccurrenceIncidentStageViewAddAttachment = 259,

        NCFindingsAddStandardForm = 260,
        ADD_NC_FINDING_STANDARD = 260,

        NCFindingsAddTemplate = 261,
        ADD_NC_FINDING_FROM_TEMPLATE = 261,

        NCFindingsAddWizard = 262,
        ADD_NC_FINDING_FROM_WIZARD = 262,

        NCFindingsObservationNCBasedOn = 263,
        ADD_FINDING_BASED_ON = 263,

        NCFindingsAddExisting = 264,
        ASSOCIATE_EXISTING_NC = 264,

        NCFindingsViewAddClassification = 265,
        EDIT_FINDING_CLASSIFICATIONS = 265,
        EditFindingClassificationsLogic = 265,

        PrintNonConformance = 266,
        PRINT_NC_FINDING = 266,
        PrintNCFindingCommandLogic = 266,

        NCFindingsViewAddRiskAssessment = 267,
        ADD_RISK_ASSESSMENT = 267,

        NCFindingsAddNC = 268,
        USE_NC_MODULE = 268,

        Add_Team_Members = 269,
        AddTeamMemberCommand = 269,
        AddTeamMember = 269,
        AddIncidentTemplateTeamMember = 269,
        CmdAddTeamMember = 269,

        EditRiskAssessment = 270,
        EditRiskAssessmentCommandLogic = 270,
        EditOccurrenceIncidentRiskAssessment = 270,

        AddRiskAssessment = 271,
        CreateOccurrenceIncidentRiskAssessment = 271,
        AddRiskAssessmentCommandLogic = 271,

        AddClassification = 272,
        COL_AddClassification = 272,
        StandardEventTemplateAddClassification = 272,

        EditIncidentFinding = 273,
        COL_EditFinding = 273,
        EditFindingLogicFromClassificationList = 273,

        ViewEditIncidentProperties = 274,

        ViewNotes = 275,

        EditNote = 276,

        DeleteNote = 277,

        Occurrence_Add_Note = 278,

        Occurrence_Add_Attachment = 279,

        Occurrence_Properties_Show = 280,

        Occurrence_Note_Properties = 281,

        Occurrence_Edit_Note = 282,

        Occurrence_Notes_Delete = 283,

        ADD_OCCURRENCE_NOTE_COMMAND = 284,

        EDIT_OCCURRENCE_NOTE_COMMAND = 285,

        DELETE_OCCURRENCE_NOTE_COMMAND = 286,

        EditIncidentNote = 287,

        DeleteIncidentNotes = 288,

        AddValidator = 289,

        EditValidator = 290,

        DeleteValidator = 291,

        AddClassificationCommand = 292,
        AddClassificationToModuleAssociation = 292,

        RemoveClassificationCommand = 293,
        RemoveClassificationFromModuleAssociation = 293,

        AddRiskAssessmentMatrix = 294,
        RiskAssessmentNewTemplate = 294,

        EditRiskAssessmentMatrix = 295,
        RiskAssessmentOpenRecords = 295,

        DeleteRiskAssessmentMatrix = 296,
        RiskAssessmentDeleteTemplates = 296,

        SearchForOccurrences = 297,
        LPD_COMMAND_DYNAMIC_KEYWORD_SEARCH = 297,

        SearchOccurrenceIncidentsCommand = 298,
        OccurrencesSearchForIncidents = 298,

        NewOccurrenceIncidentCommand = 299,
        OccurrencesNewIncident = 299,

        ArchiveForm = 300,
        CmdArchiveFormID = 300,
        ArchiveFormCommandLogic = 300,

        EditFormProperties = 301,
        CmdEditFormPropertiesID = 301,

        AddNewForm = 302,
        CmdCreateFormID = 302,

        EditForm = 303,
        CmdEditFormID = 303,

        DeleteForm = 304,
        CmdDeleteFormID = 304,
        DeleteFormCommandLogic = 304,

        NewFormBasedOn = 305,
        CmdCreateFormBasedOnFormID = 305,

        ReInstateForm = 306,
        CmdReInstateFormID = 306,
        ReInstateFormCommandLogic = 306,

        OccurrencesManagement_FieldManagement_New = 307,
        AddField = 307,

        OccurrencesManagement_FieldManagement_Edit = 308,
        EditFieldCommandLogic = 308,

        OccurrencesManagement_FieldManagement_Delete = 309,
        DeleteFieldCommandLogic = 309,

        OccurrencesManagement_FieldManagement_Archive = 310,

        ClientServicesManagement_FieldManagement_Archive = 311,
        ArchiveFieldCommandLogic = 311,

        SafetyManagement_FieldManagement_Archive = 312,
        ReinstateFieldCommandLogic = 312,

        NewClassificationList = 313,

        EditClassificationList = 314,

        ArchiveClassificationList = 315,
        ArchiveReinstateClassificationList = 315,

        DeleteClassificationList = 316,

        DefineClassificationCriteria = 317,
        AssociateTypesToClassificationList = 317,

        EditClassificationTypeItems = 318,
        ItemsActiveList = 318,

        UpdateClassificationListPrompts = 319,

        AssignOccurrenceTypes = 320,

        RemoveOccurrenceTypes = 321,

        EditStageWorkflow = 322,
        EditOccurrenceIncidentTemplateStageWorkflowCommand = 322,

        LogicProcessCommand139 = 323,
        OCC_IT_NEW = 323,

        LogicProcessCommand140 = 324,
        OCC_IT_TEMPLATE_BASED_ON = 324,

        LogicProcessCommand141 = 325,
        OCC_IT_OPEN_RECORDS = 325,

        LogicProcessCommand142 = 326,
        OCC_IT_DELETE = 326,

        LogicProcessCommand143 = 327,
        OCC_IT_SET_AS_DEFAULT = 327,

        LogicProcessCommand144 = 328,
        OCC_IT_ASSIGN_INCIDENT_TYPES = 328,

        LogicProcessCommand145 = 329,
        OCC_IT_REMOVE_INCIDENT_TYPE = 329,

        LogicProcessCommand147 = 330,
        OCC_IT_ROUTING = 330,

        StandardEventTemplateRemoveClassification = 331,
        RemoveClassifications = 331,

        RiskAssessmentTemplateEditCommandID = 333,

        Duplicate = 335,

        Import = 336,

        OpenStage = 337,

        SendTo = 338,
    }
}
