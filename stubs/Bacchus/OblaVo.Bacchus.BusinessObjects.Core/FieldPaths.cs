// Stand-in for the application's business objects: how filter field paths ("Occurrence.ReportTypeID.Name") reach the objects.
using System;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>Registers the ways conditions resolve field paths: dynamic form fields, parents, and IDs to the objects they name.</summary>
    internal static class FieldPaths
    {
        private static bool mRegistered;

        public static void Register()
        {
            if (mRegistered)
            {
                return;
            }
            mRegistered = true;
            Condition.Resolvers.Add(ResolveMember);
            Condition.EntityResolver = ResolveEntity;
        }

        /// <summary>Members that are not plain properties: form fields of occurrences, parents of children, any keyword.</summary>
        private static bool ResolveMember(object target, string member, out object value)
        {
            value = null;
            Occurrences.Occurrence occurrence = target as Occurrences.Occurrence;
            if (occurrence != null)
            {
                Occurrences.BaseDataField field = occurrence.DataFieldList.GetDataFieldByName(member);
                if (field != null)
                {
                    value = field.Value;
                    return true;
                }
            }
            if (ResolveChildren(target, member, out value))
            {
                return true;
            }
            Occurrences.OccurrenceIncidentAction action = target as Occurrences.OccurrenceIncidentAction;
            if (action != null && member == "StageID")
            {
                value = action.GetParentStage();
                return true;
            }
            Occurrences.OccurrenceIncidentStage stage = target as Occurrences.OccurrenceIncidentStage;
            if (stage != null && member == "IncidentID")
            {
                value = stage.GetParentIncident();
                return true;
            }
            return false;
        }

        /// <summary>Child rows named by their type ("OccurrenceIncident.OccurrenceIncidentCost.Cost"): the children of that kind.</summary>
        private static bool ResolveChildren(object target, string member, out object value)
        {
            value = null;
            Occurrences.OccurrenceIncident incident = target as Occurrences.OccurrenceIncident;
            if (incident != null)
            {
                switch (member)
                {
                    case "Occurrence":
                        value = incident.Occurrences;
                        return true;
                    case "OccurrenceIncidentStage":
                        value = incident.Stages;
                        return true;
                    case "OccurrenceIncidentRiskAssessment":
                        value = incident.RiskAssessments;
                        return true;
                    case "OccurrenceIncidentClassification":
                        value = incident.Classifications;
                        return true;
                    case "OccurrenceIncidentCost":
                        value = incident.Costs;
                        return true;
                    case "OccurrenceIncidentNote":
                        value = incident.Notes;
                        return true;
                    case "OccurrenceIncidentAttachment":
                        value = incident.Attachments;
                        return true;
                    case "OccurrenceIncidentAction":
                    case "OccurrenceIncidentFinding":
                    case "OccurrenceIncidentNonConformance":
                    case "TeamMember":
                        System.Collections.Generic.List<object> rows = new System.Collections.Generic.List<object>();
                        foreach (Occurrences.OccurrenceIncidentStage stage in incident.Stages)
                        {
                            object stageRows;
                            ResolveChildren(stage, member, out stageRows);
                            rows.AddRange(System.Linq.Enumerable.Cast<object>((System.Collections.IEnumerable)stageRows));
                        }
                        value = rows;
                        return true;
                }
                return false;
            }
            Occurrences.OccurrenceIncidentStage owner = target as Occurrences.OccurrenceIncidentStage;
            if (owner != null)
            {
                switch (member)
                {
                    case "OccurrenceIncidentAction":
                        value = owner.Actions;
                        return true;
                    case "OccurrenceIncidentFinding":
                        value = owner.Findings;
                        return true;
                    case "OccurrenceIncidentNonConformance":
                        value = System.Linq.Enumerable.ToList(System.Linq.Enumerable.OfType<Occurrences.OccurrenceIncidentNonConformance>(owner.Findings));
                        return true;
                    case "TeamMember":
                        value = owner.TeamMembers;
                        return true;
                    case "OccurrenceIncidentStageAttachment":
                        value = owner.Attachments;
                        return true;
                }
            }
            return false;
        }

        /// <summary>The object a field ending in "ID" names.</summary>
        private static object ResolveEntity(string fieldName, int id)
        {
            if (id <= 0)
            {
                return null;
            }
            string name = fieldName.Substring(0, fieldName.Length - 2);
            if (name.EndsWith("Person", StringComparison.Ordinal))
            {
                SeedPerson person = SeedData.GetPerson(id);
                return person == null ? null : new PersonPath(person);
            }
            if (name.EndsWith("Department", StringComparison.Ordinal))
            {
                SeedDepartment department = SeedData.GetDepartment(id);
                return department == null ? null : new NamePath(department.Name);
            }
            switch (name)
            {
                case "Incident":
                    return Occurrences.OccurrenceIncident.FindStored(id);
                case "ReportType":
                    return Occurrences.ReportType.FindStored(id);
                case "Location":
                    return ObjectStore.Get<Location>("Location", id);
                case "Stage":
                    foreach (Occurrences.OccurrenceIncident incident in Occurrences.OccurrenceIncident.AllIncidents())
                    {
                        Occurrences.OccurrenceIncidentStage stage = incident.Stages.ItemByID(id);
                        if (stage != null)
                        {
                            return stage;
                        }
                    }
                    return null;
                case "StageType":
                    return Occurrences.OccurrenceIncidentStageType.FindStored(id);
                case "ClassificationItem":
                    return ObjectStore.Get<ClassificationItem>("ClassificationItem", id);
                case "CostCategory":
                    return ObjectStore.Get<Occurrences.IncidentCostCategory>("IncidentCostCategory", id);
                case "Priority":
                    return ObjectStore.Get<Occurrences.OccurrenceIncidentPriority>("OccurrenceIncidentPriority", id);
                case "NonConformance":
                    return FindNonConformance(id);
                case "Currency":
                case "Revision":
                    return new NamePath(id.ToString());
                default:
                    return ObjectStore.Get<object>(name, id);
            }
        }

        /// <summary>A non-conformance record as the findings that link it know it (its number and details).</summary>
        private static object FindNonConformance(int id)
        {
            foreach (Occurrences.OccurrenceIncident incident in Occurrences.OccurrenceIncident.AllIncidents())
            {
                foreach (Occurrences.OccurrenceIncidentStage stage in incident.Stages)
                {
                    foreach (Occurrences.OccurrenceIncidentFinding finding in stage.Findings)
                    {
                        Occurrences.OccurrenceIncidentNonConformance nc = finding as Occurrences.OccurrenceIncidentNonConformance;
                        if (nc != null && nc.NonConformanceID == id)
                        {
                            return new NonConformancePath(nc);
                        }
                    }
                }
            }
            return null;
        }

        /// <summary>A linked non-conformance for field paths; its severity and status belong to the module that keeps the record (-1: not known here).</summary>
        private sealed class NonConformancePath
        {
            public NonConformancePath(Occurrences.OccurrenceIncidentNonConformance nc)
            {
                ID = nc.NonConformanceID;
                Number = nc.NonConformanceNumber;
                Details = nc.Description;
                SeverityID = -1;
                StatusID = -1;
            }

            public int ID { get; private set; }
            public string Number { get; private set; }
            public string Details { get; private set; }
            public int SeverityID { get; private set; }
            public int StatusID { get; private set; }
        }

        /// <summary>A person as field paths see it (FullName, DepartmentID).</summary>
        private sealed class PersonPath
        {
            private readonly SeedPerson mPerson;

            public PersonPath(SeedPerson person)
            {
                mPerson = person;
            }

            public string FullName
            {
                get { return mPerson.FirstName + " " + mPerson.LastName; }
            }

            public string Name
            {
                get { return FullName; }
            }

            public int DepartmentID
            {
                get { return mPerson.DepartmentID; }
            }
        }

        /// <summary>A named item as field paths see it.</summary>
        private sealed class NamePath
        {
            public NamePath(string name)
            {
                Name = name;
                Title = name;
                Number = name;
            }

            public string Name { get; private set; }
            public string Title { get; private set; }
            public string Number { get; private set; }
        }
    }
}
