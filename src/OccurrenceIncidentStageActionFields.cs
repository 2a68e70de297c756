/*
 * Builds the list of fields that filters can use for incident stage actions, grouped under
 * headings, with every field path starting at OccurrenceIncidentAction. Paths that go through
 * StageID reach the stage the action belongs to, and paths that go further through IncidentID
 * reach that stage's incident. The parameterless Get builds one shared collection on its first
 * call and returns that same instance on every later call. The overload clears any collection it
 * is given and fills it again in a fixed order of groups. The incident's occurrence fields come
 * from OccurrenceFields.AddFieldsTo rather than from this file.
 */
using System;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// Has no instance state, so both methods are called statically and share only the cached
    /// collection.
    /// </summary>
    public class OccurrenceIncidentStageActionFields
    {
        /// <summary>
        /// Stays null until the first parameterless Get, then keeps the same instance for the life
        /// of the process. Calling Get(fields) with this instance refills it in place, so every
        /// holder of the reference sees the change.
        /// </summary>
        static OccurrenceIncidentFieldDefCollection mOccurrenceIncidentFields;

        /// <summary>
        /// Returns the shared cached collection, so callers get the same object, and a change one
        /// caller makes is seen by all the others. The result is typed as the base
        /// FieldDefCollection, although the stored instance is an
        /// OccurrenceIncidentFieldDefCollection.
        /// </summary>
        public static OblaVo.Filters.Controls.FieldDefCollection Get()
        {
            // The collection is built only on the first call. After that the null test fails and
            // the stored instance is returned as it is.
            if (mOccurrenceIncidentFields == null)
            {
                // The field is assigned before it is filled. If the fill below throws, the field
                // stays non-null, and later calls return whatever part of the collection was added
                // before the failure.
                mOccurrenceIncidentFields = new OccurrenceIncidentFieldDefCollection();
                Get(mOccurrenceIncidentFields);
            }
            return mOccurrenceIncidentFields;
        }

        /// <summary>
        /// Fills any FieldDefCollection the caller supplies, which lets a caller build a separate
        /// copy instead of sharing the cache. Each group is a heading FieldDef created from a
        /// label, followed by child FieldDefs that take the heading as their first argument, a
        /// dotted path and a DataType.
        /// </summary>
        public static void Get(OblaVo.Filters.Controls.FieldDefCollection fields)
        {
            // Clearing first means repeated calls on the same collection give the same contents
            // rather than duplicate entries.
            fields.Clear();
            {
                // The single-argument heading constructor is used here, as it is for Properties
                // and Cost. Every later heading passes true as a second argument.
                OblaVo.Filters.Controls.FieldDef basic = new OblaVo.Filters.Controls.FieldDef("Details");

                // The heading is passed in the same Add call as its children. A key column and its
                // display text are both listed: OwnerPersonID is a Number, and
                // OwnerPersonID.FullName is a String that follows the same link. DepartmentID is
                // typed Code rather than Number, and Title is typed AlphaString rather than
                // String.
                fields.Add(
                    basic,
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.OwnerPersonID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.OwnerPersonID.FullName", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.CreatedByPersonID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.CreatedByPersonID.FullName", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.IsMOR", OblaVo.Metadata.DataType.YesNo),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.Title", OblaVo.Metadata.DataType.AlphaString),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.DepartmentID", OblaVo.Metadata.DataType.Code),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.DepartmentID.Name", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.RevisionID.Title", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.ReportTypeID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.ReportTypeID.Name", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.Number", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.EventDate", OblaVo.Metadata.DataType.Date),                    
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.TargetDate", OblaVo.Metadata.DataType.Date),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.ClosedDate", OblaVo.Metadata.DataType.Date),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.ClosedByPersonID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.ClosedByPersonID.FullName", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.StatusID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.PriorityID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.PriorityID.Name", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.ReportSentDate", OblaVo.Metadata.DataType.Date),
                    new OblaVo.Filters.Controls.FieldDef(basic, "OccurrenceIncidentAction.StageID.IncidentID.RegulatorNumber", OblaVo.Metadata.DataType.String)
                    );

                // The heading label is not a literal; it comes from resolving the "{Occurrences}"
                // token when this method runs. The cached collection therefore keeps the label as
                // it was resolved on the first call.
                OblaVo.Filters.Controls.FieldDef occurrences = new OblaVo.Filters.Controls.FieldDef(OblaVo.Bacchus.Common.Customisation.TokenCustomiser.ResolveTokens("{Occurrences}"), true);
                // Only the heading is added here, wrapped in a one-element array. Its child fields
                // are added by the next call.
                fields.Add(
                    new OblaVo.Filters.Controls.FieldDef[] { occurrences });

                // The prefix ends in a dot so that the field names OccurrenceFields appends join
                // on as the next path segment after the incident. The occurrences heading is
                // passed so the added fields are grouped under it.
                OccurrenceFields.AddFieldsTo(fields, occurrences, "OccurrenceIncidentAction.StageID.IncidentID.", true);
            }


            {
                // The variable is named after its only child, but the heading label is
                // "Properties". The group holds just the incident's CurrencyID as a Number.
                OblaVo.Filters.Controls.FieldDef currencyIDDef = new OblaVo.Filters.Controls.FieldDef("Properties");

                fields.Add(
                    currencyIDDef,
                    new OblaVo.Filters.Controls.FieldDef(currencyIDDef, "OccurrenceIncidentAction.StageID.IncidentID.CurrencyID", OblaVo.Metadata.DataType.Number)
                    );
            }

            {
                // Mixes per-row cost fields, reached through the OccurrenceIncidentCost link, with
                // the incident-level TotalCost. Both cost values use the Currency type, while the
                // category is a Number key.
                OblaVo.Filters.Controls.FieldDef cost = new OblaVo.Filters.Controls.FieldDef("Cost");

                fields.Add(
                    cost,
                    new OblaVo.Filters.Controls.FieldDef(cost, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentCost.CostCategoryID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(cost, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentCost.Cost", OblaVo.Metadata.DataType.Currency),
                    new OblaVo.Filters.Controls.FieldDef(cost, "OccurrenceIncidentAction.StageID.IncidentID.TotalCost", OblaVo.Metadata.DataType.Currency)
                    );

            }

            {
                // Attachments here belong to the incident, reached through IncidentID. Attachments
                // on the stage are listed separately under "Stage Attachments".
                OblaVo.Filters.Controls.FieldDef childAttachment = new OblaVo.Filters.Controls.FieldDef("Attachments", true);
                fields.Add(
                    childAttachment,
                    new OblaVo.Filters.Controls.FieldDef(childAttachment, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentAttachment.Name", OblaVo.Metadata.DataType.String)
                    );
            }
            {
                // Notes belong to the incident. Each note has its text, its subject and its
                // creator, given both as a Number key and as a FullName string.
                OblaVo.Filters.Controls.FieldDef note = new OblaVo.Filters.Controls.FieldDef("Notes", true);
                fields.Add(
                    note,
                    new OblaVo.Filters.Controls.FieldDef(note, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentNote.NoteText", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(note, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentNote.NoteSubject", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(note, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentNote.CreatedByPersonID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(note, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentNote.CreatedByPersonID.FullName", OblaVo.Metadata.DataType.String)
                    );
            }

            {
                // Each classification path goes from the incident's classification link to
                // ClassificationItemID. Code, Name and CalculatedPath are text, and ListTypeID is
                // a Number.
                OblaVo.Filters.Controls.FieldDef classification = new OblaVo.Filters.Controls.FieldDef("Classification", true);

                fields.Add(
                    classification,
                    new OblaVo.Filters.Controls.FieldDef(classification, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentClassification.ClassificationItemID.Code", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(classification, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentClassification.ClassificationItemID.Name", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(classification, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentClassification.ClassificationItemID.CalculatedPath", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(classification, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentClassification.ClassificationItemID.ListTypeID", OblaVo.Metadata.DataType.Number)
                    );
            }

            {
                // The matrix axes and RiskValue are typed String rather than Number, so filters on
                // them use String handling. DefaultActionID and OwnerPersonID are Number keys, and
                // PerformedDate is a Date.
                OblaVo.Filters.Controls.FieldDef assessment = new OblaVo.Filters.Controls.FieldDef("Risk Assessment", true);

                fields.Add(
                    assessment,
                    new OblaVo.Filters.Controls.FieldDef(assessment, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentRiskAssessment.Title", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(assessment, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentRiskAssessment.MatrixUsed", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(assessment, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentRiskAssessment.MatrixXValue", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(assessment, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentRiskAssessment.MatrixYValue", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(assessment, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentRiskAssessment.RiskValue", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(assessment, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentRiskAssessment.DefaultActionID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(assessment, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentRiskAssessment.Comment", OblaVo.Metadata.DataType.String),                    
                    new OblaVo.Filters.Controls.FieldDef(assessment, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentRiskAssessment.OwnerPersonID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(assessment, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentRiskAssessment.OwnerPersonID.FullName", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(assessment, "OccurrenceIncidentAction.StageID.IncidentID.OccurrenceIncidentRiskAssessment.PerformedDate", OblaVo.Metadata.DataType.Date)
                    
                    );
            }

            {
                // These paths stop at StageID instead of going on to IncidentID, so they describe
                // the stage the action belongs to rather than its incident. StageTypeID is a Code
                // with a Name text alongside it.
                OblaVo.Filters.Controls.FieldDef childStage = new OblaVo.Filters.Controls.FieldDef("Stages", true);
                fields.Add(
                    childStage,
                    new OblaVo.Filters.Controls.FieldDef(childStage, "OccurrenceIncidentAction.StageID.StageTypeID", OblaVo.Metadata.DataType.Code),
                    new OblaVo.Filters.Controls.FieldDef(childStage, "OccurrenceIncidentAction.StageID.StageTypeID.Name", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childStage, "OccurrenceIncidentAction.StageID.OwnerPersonID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(childStage, "OccurrenceIncidentAction.StageID.OwnerPersonID.FullName", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childStage, "OccurrenceIncidentAction.StageID.Description", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childStage, "OccurrenceIncidentAction.StageID.TargetDate", OblaVo.Metadata.DataType.Date),
                    new OblaVo.Filters.Controls.FieldDef(childStage, "OccurrenceIncidentAction.StageID.ClosedDate", OblaVo.Metadata.DataType.Date),
                    new OblaVo.Filters.Controls.FieldDef(childStage, "OccurrenceIncidentAction.StageID.ClosedByPersonID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(childStage, "OccurrenceIncidentAction.StageID.ClosedByPersonID.FullName", OblaVo.Metadata.DataType.String)
                    );
            }
            {
                // Paths here sit directly on OccurrenceIncidentAction, the record the whole
                // collection starts from. Unlike the other groups, OwnerPersonID is listed only as
                // a Number, with no FullName entry.
                OblaVo.Filters.Controls.FieldDef childAction = new OblaVo.Filters.Controls.FieldDef("Actions", true);
                fields.Add(
                    childAction,
                    new OblaVo.Filters.Controls.FieldDef(childAction, "OccurrenceIncidentAction.Number", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childAction, "OccurrenceIncidentAction.OwnerPersonID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(childAction, "OccurrenceIncidentAction.Description", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childAction, "OccurrenceIncidentAction.TargetDate", OblaVo.Metadata.DataType.Date),
                    new OblaVo.Filters.Controls.FieldDef(childAction, "OccurrenceIncidentAction.ResponseDetails", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childAction, "OccurrenceIncidentAction.ClosedDate", OblaVo.Metadata.DataType.Date)
                    );
            }
            {
                // These are reached from the stage through its OccurrenceIncidentNonConformance
                // link and then through NonConformanceID. StatusID and SeverityID are Number keys
                // with no Name text entries.
                OblaVo.Filters.Controls.FieldDef childNC = new OblaVo.Filters.Controls.FieldDef("CA/PA Findings", true);
                fields.Add(
                    childNC,
                    new OblaVo.Filters.Controls.FieldDef(childNC, "OccurrenceIncidentAction.StageID.OccurrenceIncidentNonConformance.NonConformanceID.Number", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childNC, "OccurrenceIncidentAction.StageID.OccurrenceIncidentNonConformance.NonConformanceID.Details", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childNC, "OccurrenceIncidentAction.StageID.OccurrenceIncidentNonConformance.NonConformanceID.StatusID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(childNC, "OccurrenceIncidentAction.StageID.OccurrenceIncidentNonConformance.NonConformanceID.SeverityID", OblaVo.Metadata.DataType.Number)
                    );
            }
            {
                // Findings are reached directly from the stage, which makes them separate from the
                // CA/PA group above. The raiser is given both as a Number key and as a FullName
                // string.
                OblaVo.Filters.Controls.FieldDef childFinding = new OblaVo.Filters.Controls.FieldDef("Findings", true);
                fields.Add(
                    childFinding,
                    new OblaVo.Filters.Controls.FieldDef(childFinding, "OccurrenceIncidentAction.StageID.OccurrenceIncidentFinding.Number", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childFinding, "OccurrenceIncidentAction.StageID.OccurrenceIncidentFinding.Description", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childFinding, "OccurrenceIncidentAction.StageID.OccurrenceIncidentFinding.RaisedByPersonID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(childFinding, "OccurrenceIncidentAction.StageID.OccurrenceIncidentFinding.RaisedByPersonID.FullName", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childFinding, "OccurrenceIncidentAction.StageID.OccurrenceIncidentFinding.RaisedDate", OblaVo.Metadata.DataType.Date)
                    );
            }

            {
                // Attachments on the action's stage, as opposed to the incident-level Attachments
                // group above. Only the attachment Name is exposed.
                OblaVo.Filters.Controls.FieldDef stageAttachment = new OblaVo.Filters.Controls.FieldDef("Stage Attachments", true);
               fields.Add(
                    stageAttachment,
                    new OblaVo.Filters.Controls.FieldDef(stageAttachment, "OccurrenceIncidentAction.StageID.OccurrenceIncidentStageAttachment.Name", OblaVo.Metadata.DataType.String)
                    );
            }

            {
                // Team members of the stage. Each member's person is given as a Number key and a
                // FullName, and the person's department is given as a Code with its Name. The
                // member's own Note is also listed.
                OblaVo.Filters.Controls.FieldDef childTeam = new OblaVo.Filters.Controls.FieldDef("Team Members", true);
                fields.Add(
                    childTeam,
                    new OblaVo.Filters.Controls.FieldDef(childTeam, "OccurrenceIncidentAction.StageID.TeamMember.PersonID", OblaVo.Metadata.DataType.Number),
                    new OblaVo.Filters.Controls.FieldDef(childTeam, "OccurrenceIncidentAction.StageID.TeamMember.PersonID.FullName", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childTeam, "OccurrenceIncidentAction.StageID.TeamMember.PersonID.DepartmentID", OblaVo.Metadata.DataType.Code),
                    new OblaVo.Filters.Controls.FieldDef(childTeam, "OccurrenceIncidentAction.StageID.TeamMember.PersonID.DepartmentID.Name", OblaVo.Metadata.DataType.String),
                    new OblaVo.Filters.Controls.FieldDef(childTeam, "OccurrenceIncidentAction.StageID.TeamMember.Note", OblaVo.Metadata.DataType.String)
                    );
            }
                
            {
                // The last group holds a single Date, the incident's ExportedDate, reached through
                // StageID and then IncidentID.
                OblaVo.Filters.Controls.FieldDef childImportExport = new OblaVo.Filters.Controls.FieldDef("Import/Export", true);
                fields.Add(
                    childImportExport
                    , new OblaVo.Filters.Controls.FieldDef(childImportExport, "OccurrenceIncidentAction.StageID.IncidentID.ExportedDate", OblaVo.Metadata.DataType.Date)
                    );

            }
        }
    }
}
