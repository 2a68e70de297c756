/*
 * Builds the catalogue of selectable fields for occurrence incident stages, grouped under named
 * header entries. The parameterless Get creates one static collection on its first call and fills
 * it through the overload. The overload clears the collection it is given and then adds each group
 * in a fixed order. Each group is a header FieldDef followed by child FieldDefs bound to that
 * header. Child paths start at OccurrenceIncidentStage and either step through IncidentID to the
 * parent incident or read stage-level records directly.
 */
using System;
using System.Linq;
using OblaVo.Filters.Controls;
using OblaVo.Metadata;
using OblaVo.Bacchus.Common.Customisation;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class OccurrenceIncidentStageFields
    {
        /// <summary>
        /// Stays null until the first parameterless Get call. After that, every call returns this
        /// same instance, so a change one caller makes to it is seen by all later callers.
        /// </summary>
        static OccurrenceIncidentFieldDefCollection mOccurrenceIncidentFields = null;

        /// <summary>
        /// Returns the cached catalogue and builds it only when the field is still null. The static
        /// type is the derived collection, but callers receive it as a plain FieldDefCollection.
        /// </summary>
        public static FieldDefCollection Get()
        {
            if (mOccurrenceIncidentFields == null)
            {
                mOccurrenceIncidentFields = new OccurrenceIncidentFieldDefCollection();
                // Filling goes through the public overload, so the cached catalogue and any
                // caller-supplied collection get the same groups in the same order.
                Get(mOccurrenceIncidentFields);
            }

            return mOccurrenceIncidentFields;
        }

        /// <summary>
        /// Can be called on any collection, not only the cache. Because it clears first, calling it
        /// twice on one collection leaves a single copy of each group, not duplicates.
        /// </summary>
        public static void Get(FieldDefCollection fields)
        {
            fields.Clear(); // remove any existing fields

            // Reused as the current group header. Each child FieldDef captures the header held
            // here when it is constructed, so children must be built after their header is
            // assigned and before the next one replaces it.
            FieldDef def;

            #region Details

            // Details and Properties use the one-argument header constructor. The header for Cost
            // does too. Every other header passes true as a second argument.
            def = new FieldDef("Details");
            // Person, department, report type and priority each appear twice: the key path, and a
            // FullName or Name path that reads the related record's text. StatusID has no text
            // companion here.
            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OwnerPersonID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OwnerPersonID.FullName", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.CreatedByPersonID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.CreatedByPersonID.FullName", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.IsMOR", DataType.Bool),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.Title", DataType.Text),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.DepartmentID", DataType.DepartmentID),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.DepartmentID.Name", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.RevisionID.Title", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.ReportTypeID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.ReportTypeID.Name", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.Number", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.EventDate", DataType.DateTime),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.TargetDate", DataType.DateTime),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.ClosedDate", DataType.DateTime),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.ClosedByPersonID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.ClosedByPersonID.FullName", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.StatusID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.PriorityID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.PriorityID.Name", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.ReportSentDate", DataType.DateTime),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.RegulatorNumber", DataType.String)
                );

            // The caption is resolved from the customisation token each time this overload runs.
            // The cached collection therefore keeps the caption resolved on the first Get, unless
            // the overload is run on it again.
            def = new FieldDef(TokenCustomiser.ResolveTokens("{Occurrences}"), true);
            // The header is added on its own. OccurrenceFields.AddFieldsTo supplies its children,
            // bound to this same def.
            fields.Add(def);

            // The stage-to-report prefix is passed as the path argument, so the shared occurrence
            // fields are rooted at the stage like the rest of the catalogue.
            OccurrenceFields.AddFieldsTo(fields, def, "OccurrenceIncidentStage.IncidentID.", true);

            #endregion

            #region Properties

            // This group holds only the incident's currency key.
            def = new FieldDef("Properties");

            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.CurrencyID", DataType.Int));

            #endregion

            #region Cost

            def = new FieldDef("Cost"); // separate cost from occurrence/incident fields as more than one cost can be recorded per occurrence
            // CostCategoryID and Cost step into the OccurrenceIncidentCost records. TotalCost is
            // read directly from the incident, so it is one figure per incident rather than one
            // per cost record.
            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentCost.CostCategoryID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentCost.Cost", DataType.Decimal),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.TotalCost", DataType.Decimal)
                );

            #endregion

            #region Attachments

            // These are the incident's attachments, reached through IncidentID. They are kept
            // apart from the Stage Attachments group further down, which reads the stage's own
            // attachment records.
            def = new FieldDef("Attachments", true); 
            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentAttachment.Name", DataType.String));

            #endregion

            #region Notes

            // Note subject, text and author come from the incident's OccurrenceIncidentNote
            // records. The author has both a key path and a FullName path.
            def = new FieldDef("Notes", true);
            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentNote.NoteText", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentNote.NoteSubject", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentNote.CreatedByPersonID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentNote.CreatedByPersonID.FullName", DataType.String));

            #endregion

            #region Classification

            // Every path here goes through ClassificationItemID, so code, name, calculated path
            // and list type are read from the linked classification item, not from the link row.
            def = new FieldDef("Classification", true);
            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentClassification.ClassificationItemID.Code", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentClassification.ClassificationItemID.Name", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentClassification.ClassificationItemID.CalculatedPath", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentClassification.ClassificationItemID.ListTypeID", DataType.Int));

            #endregion

            #region Risk Assessment

            // Matrix axes and RiskValue are all typed String, while DefaultActionID and the owner
            // key are Int. A filter on these values therefore compares text, not numbers.
            def = new FieldDef("Risk Assessment", true);
            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentRiskAssessment.Title", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentRiskAssessment.MatrixUsed", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentRiskAssessment.MatrixXValue", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentRiskAssessment.MatrixYValue", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentRiskAssessment.RiskValue", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentRiskAssessment.DefaultActionID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentRiskAssessment.Comment", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentRiskAssessment.OwnerPersonID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentRiskAssessment.OwnerPersonID.FullName", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.OccurrenceIncidentRiskAssessment.PerformedDate", DataType.DateTime)
                );

            #endregion

            #region Stages

            // StageTypeID is a lookup of stage types, as in the incident fields.
            def = new FieldDef("Stages", true);
            // None of these paths contains IncidentID, so owner, description and dates resolve on
            // the stage record itself. The incident's matching owner and date fields are in the
            // Details group.
            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.StageTypeID", DataType.LookupList),
                new FieldDef(def, "OccurrenceIncidentStage.StageTypeID.Name", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.OwnerPersonID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.OwnerPersonID.FullName", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.Description", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.TargetDate", DataType.DateTime),
                new FieldDef(def, "OccurrenceIncidentStage.ClosedDate", DataType.DateTime),
                new FieldDef(def, "OccurrenceIncidentStage.ClosedByPersonID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.ClosedByPersonID.FullName", DataType.String)
                );

            #endregion

            #region Actions

            // Actions belong to the stage, not the incident, since the paths skip IncidentID.
            // OwnerPersonID has no FullName companion in this group.
            def = new FieldDef("Actions", true);

            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentAction.Number", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentAction.OwnerPersonID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentAction.Description", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentAction.TargetDate", DataType.DateTime),
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentAction.ResponseDetails", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentAction.ClosedDate", DataType.DateTime)
                );

            #endregion

            #region CA/PA Findings

            // Each path goes through the OccurrenceIncidentNonConformance link to
            // NonConformanceID, so number, details, status and severity come from the linked
            // record.
            def = new FieldDef("CA/PA Findings", true);

            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentNonConformance.NonConformanceID.Number", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentNonConformance.NonConformanceID.Details", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentNonConformance.NonConformanceID.StatusID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentNonConformance.NonConformanceID.SeverityID", DataType.Int)
                );

            #endregion

            #region Findings

            // Findings are stage-owned records. RaisedByPersonID is offered both as a key and as
            // FullName, and RaisedDate is typed DateTime.
            def = new FieldDef("Findings", true);

            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentFinding.Number", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentFinding.Description", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentFinding.RaisedByPersonID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentFinding.RaisedByPersonID.FullName", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentFinding.RaisedDate", DataType.DateTime)
                );

            #endregion

            #region Stage Attachments

            // This reads OccurrenceIncidentStageAttachment hanging off the stage. The earlier
            // Attachments group reads the incident's own attachment records.
            def = new FieldDef("Stage Attachments", true);

            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.OccurrenceIncidentStageAttachment.Name", DataType.String)
                );

            #endregion

            #region Team Members

            // The department is reached in two hops, from the team member's PersonID to that
            // person's DepartmentID. It reflects the member's department, not the incident's.
            def = new FieldDef("Team Members", true);

            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.TeamMember.PersonID", DataType.Int),
                new FieldDef(def, "OccurrenceIncidentStage.TeamMember.PersonID.FullName", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.TeamMember.PersonID.DepartmentID", DataType.DepartmentID),
                new FieldDef(def, "OccurrenceIncidentStage.TeamMember.PersonID.DepartmentID.Name", DataType.String),
                new FieldDef(def, "OccurrenceIncidentStage.TeamMember.Note", DataType.String)                
                );

            #endregion

            #region Import/Export

            // This is the last group added, so it comes last in the catalogue, whose order follows
            // the order of the Add calls. ExportedDate is read from the incident.
            def = new FieldDef("Import/Export", true);
            fields.Add(
                def,
                new FieldDef(def, "OccurrenceIncidentStage.IncidentID.ExportedDate", DataType.DateTime)
                
                );
            #endregion
        }
    }
}
