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
                case "StageType":
                    return Occurrences.OccurrenceIncidentStageType.FindStored(id);
                case "ClassificationItem":
                    return ObjectStore.Get<ClassificationItem>("ClassificationItem", id);
                case "CostCategory":
                    return ObjectStore.Get<Occurrences.IncidentCostCategory>("IncidentCostCategory", id);
                case "Priority":
                case "Currency":
                case "Revision":
                case "NonConformance":
                    return new NamePath(id.ToString());
                default:
                    return ObjectStore.Get<object>(name, id);
            }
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
