/*
 * Holds the locations of help pages for the incident, incident analysis, occurrence,
 * administration console and standard event screens as string constants. Each value is a path
 * under the Help_File folder naming one HTML page, with the spaces and capitals of the file name
 * kept as written. Because they are const, the values are copied into each place in this assembly
 * that uses them.
 */
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.Help
{
    /// <summary>
    /// Static and never instantiated; its only members are constants.
    /// </summary>
    internal static class OccurrenceHelp
    {
        public const string OccurrenceIncidentListAndDetails = "/Help_File/Incidents module/Navigating_Incident_Registers.htm";
        public const string ReOpenIncidentReasonPrompt = "Help_File/Incidents module/HOW TO CLOSEREOPENINCIDENTS.htm";
        public const string IncidentTemplates = "Help_File/Incidents module/MANAGING INCIDENT TEMPLATES.htm";
        public const string IncidentWorkflowEditor = "Help_File/Incidents module/WORKFLOW EDITOR.htm";
        public const string RiskMatrices = "Help_File/Incidents module/MANAGING RISK ASSESSMENT MATRICES.htm";
        public const string AddEditRiskAssessment = "Help_File/Incidents module/ADDEDITRISKASSESSMENTS.htm";
        public const string ReactionTime = "Help_File/Incidents module/SETTING INCIDENT RESPONSE TIMES.htm";
        public const string IncidentStages = "Help_File/Incidents module/MANAGING INCIDENT STAGES.htm";
        public const string IncidentStageActions = "Help_File/Incidents module/MANAGING INCIDENT STAGE ACTIONS.htm";
        public const string IncidentFindings = "Help_File/Incidents module/MANAGING INCIDENT FINDINGS.htm";
        public const string TeamMembers = "Help_File/Incidents module/ADD REMOVE TEAM MEMBERS.htm";
        public const string StageAttachments = "Help_File/Incidents module/MANAGING INCIDENT STAGE ATTACHMENTS.htm";
        public const string IncidentProperties_CostsPage = "Help_File/Incidents module/INCIDENT COSTS.htm";
        public const string AddEditClassification = "Help_File/Incidents module/ADD REMOVE CLASSIFICATIONS.htm";

        // Incident Analysis
        public const string IncidentAnalysis = "Help_File/Incidents module/Incident Analysis/PREPARING TO ANALYSE INCIDENTS.htm";
        /// <summary>
        /// The analysis pages sit one folder deeper, in Incident Analysis inside the Incidents
        /// module folder.
        /// </summary>
        public const string OperationalData = "Help_File/Incidents module/Incident Analysis/OPERATIONAL DATA.htm";
        public const string AnalysisTrend = "Help_File/Incidents module/Incident Analysis/PERFORMING TREND ANALYSIS ON INCIDENT DATA.htm";
        public const string AnalysisDrill = "Help_File/Incidents module/Incident Analysis/DRILLING INTO INCIDENT DATA.htm";


        //Occurrences
        public const string OccurrenceListAndDetails = "Help_File/Occurrences module/OCCURRENCE LIFECYCLE.htm";
        /// <summary>
        /// Occurrence pages are kept in their own Occurrences module folder.
        /// </summary>
        public const string AcceptOccurrence = "Help_File/Occurrences module/ACCEPTREJECTOCCURRENCES.htm";

        // Administration console
        public const string AdminConsoleFieldList = "Help_File/Admin - Incidents and Occurrences/FIELD MANAGEMENT.htm";
        /// <summary>
        /// Administration pages are kept in a separate Admin folder rather than in the Incidents or
        /// Occurrences module folders.
        /// </summary>
        public const string AddEditField = "Help_File/Admin - Incidents and Occurrences/FIELD PROPERTY EDITOR.htm";
        public const string ClassificationList = "Help_File/Admin - Incidents and Occurrences/CLASSIFICATION MANAGEMENT.htm";
        public const string AddEditClassificationList = "Help_File/Admin - Incidents and Occurrences/HOW TO CREATEADDDELCLASSIFICATIONS.htm";
        public const string AssociateClassificationList = "Help_File/Admin - Incidents and Occurrences/HOW TO ASSOCIATE OCCURRENCE TYPES.htm";

        //Standard Events
        public const string StandardEventList = "Help_File/Incidents module/Managing_Standard_Events.htm";
        /// <summary>
        /// Like the incident register page, the standard event pages use underscores in their file
        /// names.
        /// </summary>
        public const string StandardEventDetails = "Help_File/Incidents module/Standard_Events.htm";
        /// <summary>
        /// Holds the same path as IncidentTemplates, so both constants point to one page, yet
        /// changing one does not change the other.
        /// </summary>
        public const string TemplateRouting = "Help_File/Incidents module/MANAGING INCIDENT TEMPLATES.htm";

    }
}
