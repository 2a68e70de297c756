/*
 * Builds the catalogue of incident fields that filters can offer, as groups that each have a
 * heading node followed by field nodes naming dotted data paths and their data types. Get() builds
 * one shared OccurrenceIncidentFieldDefCollection on first use and caches it in a static field.
 * Get(fields) clears and refills whatever collection it is given. The Occurrences group has no
 * fixed list here: OccurrenceFields.AddFieldsTo fills it. OccurrenceIncidentFieldDefCollection
 * lets the base class supply a lookup list first and falls back to OccurrenceFieldsUtils only when
 * none was produced.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using OblaVo.Filters.Controls;
using OblaVo.Metadata;
using OblaVo.Bacchus.Common.Customisation;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class OccurrenceIncidentFields
    {
        /// <summary>
        /// Shared cache for every caller of Get(). It is null until the first call and is then
        /// reused, so the token-resolved Occurrences heading is fixed at that first build.
        /// </summary>
        private static OccurrenceIncidentFieldDefCollection mOccurrenceIncidentFields;

        public static FieldDefCollection Get()
        {
            // Only the first call builds the collection. Later calls return the same instance, so
            // a change one caller makes to it is seen by all the others.
            if (mOccurrenceIncidentFields == null)
            {
                mOccurrenceIncidentFields = new OccurrenceIncidentFieldDefCollection();
                // The static field is assigned before it is filled, and the fill goes through the
                // public overload so both entry points produce identical contents.
                Get(mOccurrenceIncidentFields);
            }
            return mOccurrenceIncidentFields;
        }

        /// <summary>
        /// Clearing first means refilling a collection that was already populated replaces its
        /// entries instead of duplicating them. Groups go into the collection in the order of the
        /// Add calls below. Within a group, the heading node comes first in the same array as the
        /// children that reference it.
        /// </summary>
        public static void Get(FieldDefCollection fields)
        {
            fields.Clear();

            // The single root variable is reassigned before each group. Every child is constructed
            // with the root just created, so moving a group's lines past the next reassignment
            // would attach them to the wrong heading. Paths such as OwnerPersonID.FullName name a
            // property of the record that the ID field points to.
            FieldDef root = new FieldDef("Details");
            fields.Add(new FieldDef[]{
                root,
				new FieldDef(root, "OccurrenceIncident.OwnerPersonID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.OwnerPersonID.FullName", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.CreatedByPersonID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.CreatedByPersonID.FullName", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.IsMOR", DataType.YesNo),
				new FieldDef(root, "OccurrenceIncident.Title", DataType.OneLine),
				new FieldDef(root, "OccurrenceIncident.DepartmentID", DataType.LookupList),
				new FieldDef(root, "OccurrenceIncident.DepartmentID.Name", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.RevisionID.Title", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.ReportTypeID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.ReportTypeID.Name", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.Number", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.EventDate", DataType.Date),
				new FieldDef(root, "OccurrenceIncident.TargetDate", DataType.Date),
				new FieldDef(root, "OccurrenceIncident.ClosedDate", DataType.Date),
				new FieldDef(root, "OccurrenceIncident.ClosedByPersonID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.ClosedByPersonID.FullName", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.StatusID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.PriorityID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.PriorityID.Name", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.ReportSentDate", DataType.Date),
                new FieldDef(root, "OccurrenceIncident.RegulatorNumber", DataType.Text),
			});
            // This heading text comes from token resolution, not a literal. Like every group from
            // Attachments onward, it passes true as the second argument, whereas Details,
            // Properties and Cost do not.
            root = new FieldDef(TokenCustomiser.ResolveTokens("{Occurrences}"), true);
            // The heading is added on its own, before the call below, so it precedes the children
            // that AddFieldsTo attaches to it.
            fields.Add(new FieldDef[] { root });
            // The Occurrences child fields are appended under this root with an empty string and
            // true as the last two arguments. Their definitions live in OccurrenceFields, not in
            // this method.
            OccurrenceFields.AddFieldsTo(fields, root, string.Empty, true);

            root = new FieldDef("Properties");
            fields.Add(new FieldDef[]{
                root,
				new FieldDef(root, "OccurrenceIncident.CurrencyID", DataType.Number),
			});

            // Cost mixes per-cost-line paths through OccurrenceIncidentCost with TotalCost, which
            // sits directly on the incident.
            root = new FieldDef("Cost");
            fields.Add(new FieldDef[]{
                root,
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentCost.CostCategoryID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentCost.Cost", DataType.Double),
				new FieldDef(root, "OccurrenceIncident.TotalCost", DataType.Double),
			});

            root = new FieldDef("Attachments", true);
            fields.Add(new FieldDef[]{
                root,
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentAttachment.Name", DataType.Text),
			});

            root = new FieldDef("Notes", true);
            fields.Add(new FieldDef[]{
                root,
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentNote.NoteText", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentNote.NoteSubject", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentNote.CreatedByPersonID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentNote.CreatedByPersonID.FullName", DataType.Text),
			});
            
            // Classification fields reach through the link record to the referenced classification
            // item, so each path has one segment more than a direct incident field.
            root = new FieldDef("Classification", true);
            fields.Add(new FieldDef[]{
                root,
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentClassification.ClassificationItemID.Code", DataType.Text),
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentClassification.ClassificationItemID.Name", DataType.Text),
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentClassification.ClassificationItemID.CalculatedPath", DataType.Text),
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentClassification.ClassificationItemID.ListTypeID", DataType.Number),
            });

            root = new FieldDef("Risk Assessment", true);
            fields.Add(new FieldDef[]{
                root,
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentRiskAssessment.Title", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentRiskAssessment.MatrixUsed", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentRiskAssessment.MatrixXValue", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentRiskAssessment.MatrixYValue", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentRiskAssessment.RiskValue", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentRiskAssessment.DefaultActionID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentRiskAssessment.Comment", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentRiskAssessment.OwnerPersonID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentRiskAssessment.OwnerPersonID.FullName", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentRiskAssessment.PerformedDate", DataType.Date),
			});

            // Stages and the groups after it down to Team Members all have paths through
            // OccurrenceIncidentStage. Each still gets its own top-level heading rather than
            // sitting under the Stages root.
            root = new FieldDef("Stages", true);
            fields.Add(new FieldDef[]{
                root,
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.StageTypeID", DataType.LookupList),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.StageTypeID.Name", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OwnerPersonID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OwnerPersonID.FullName", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.Description", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.TargetDate", DataType.Date),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.ClosedDate", DataType.Date),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.ClosedByPersonID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.ClosedByPersonID.FullName", DataType.Text),
			});
            root = new FieldDef("Actions", true);
            fields.Add(new FieldDef[]{
                root,
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentAction.Number", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentAction.OwnerPersonID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentAction.Description", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentAction.TargetDate", DataType.Date),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentAction.ResponseDetails", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentAction.ClosedDate", DataType.Date),
			});
            // These paths go stage, then link record, then NonConformanceID, then the
            // non-conformance's own fields, so the last segment names a property of the referenced
            // record.
            root = new FieldDef("CA/PA Findings", true);
            fields.Add(new FieldDef[]{
                root,
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentNonConformance.NonConformanceID.Number", DataType.Text),
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentNonConformance.NonConformanceID.Details", DataType.Text),
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentNonConformance.NonConformanceID.StatusID", DataType.Number),
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentNonConformance.NonConformanceID.SeverityID", DataType.Number),
			});
            root = new FieldDef("Findings", true);
            fields.Add(new FieldDef[]{
                root,
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentFinding.Number", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentFinding.Description", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentFinding.RaisedByPersonID", DataType.Number),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentFinding.RaisedByPersonID.FullName", DataType.Text),
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentFinding.RaisedDate", DataType.Date),
			});
            root = new FieldDef("Stage Attachments", true);
            fields.Add(new FieldDef[]{
                root,
				new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.OccurrenceIncidentStageAttachment.Name", DataType.Text),
			});
            // Team member paths can go one step further: PersonID.DepartmentID.Name reads the
            // department name of the person the member refers to.
            root = new FieldDef("Team Members", true);
            fields.Add(new FieldDef[]{
                root,
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.TeamMember.PersonID", DataType.Number),
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.TeamMember.PersonID.FullName", DataType.Text),
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.TeamMember.PersonID.DepartmentID", DataType.LookupList),
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.TeamMember.PersonID.DepartmentID.Name", DataType.Text),
                new FieldDef(root, "OccurrenceIncident.OccurrenceIncidentStage.TeamMember.Note", DataType.Text),
			});

            // This group's only field is a date on the incident itself, even though it comes after
            // all the stage-based groups.
            root = new FieldDef("Import/Export", true);
            fields.Add(new FieldDef[]{
                root,
                new FieldDef(root, "OccurrenceIncident.ExportedDate", DataType.Date),
			});

        }
    }
    /// <summary>
    /// The collection type that Get() creates. It differs from its base only in how lookup lists
    /// are supplied.
    /// </summary>
    public class OccurrenceIncidentFieldDefCollection : FieldDefCollection
    {
        /// <summary>
        /// The steps run in a fixed order. The base implementation gets the first chance to set
        /// list. Verbs are updated for every field name, whether or not a list was found. The
        /// OccurrenceFieldsUtils fallback runs only while list is still null, so a list from the
        /// base is never replaced. list is passed by ref so each step can assign a new list.
        /// </summary>
        public override void InitLookupList(SimpleFilter sender, string fieldName, ref IList list)
        {
            base.InitLookupList(sender, fieldName, ref list);
            OccurrenceFieldsUtils.UpdateVerbs(sender, fieldName);
            if (list == null)
            {
                OccurrenceFieldsUtils.InitLookupList(fieldName, ref list);
            }
        }
    }
}
