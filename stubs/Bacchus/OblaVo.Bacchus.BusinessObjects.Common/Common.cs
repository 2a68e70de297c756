// Stand-in for the application's business objects: people, report and grid providers, legacy non-conformances.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Common
{
    /// <summary>A form that shows a grid of records.</summary>
    public interface IListGrid
    {
        object Grid { get; }
        Condition SearchCondition { get; }
        void GetRelationNames(object node, ArrayList names);
    }

    /// <summary>Base of business objects of other modules the module only refers to (legacy records).</summary>
    [Serializable]
    public abstract class BacchusBusinessBase : OblaVo.Bacchus.Security.Common.ISecurable
    {
        private OblaVo.Bacchus.Security.Common.SecurableCommandID[] mExtendedSecurityInfo = new OblaVo.Bacchus.Security.Common.SecurableCommandID[0];

        public abstract int ID { get; }

        public abstract string FriendlyName { get; }

        public OblaVo.Bacchus.Security.Common.SecurableCommandID[] ExtendedSecurityInfo
        {
            get { return mExtendedSecurityInfo; }
            set { mExtendedSecurityInfo = value ?? new OblaVo.Bacchus.Security.Common.SecurableCommandID[0]; }
        }

        public bool HasSecurableCommand(OblaVo.Bacchus.Security.Common.SecurableCommandID command)
        {
            return Array.IndexOf(mExtendedSecurityInfo, command) >= 0;
        }

        public virtual bool CanView
        {
            get { return true; }
        }
    }

    /// <summary>A person (read only).</summary>
    [Serializable]
    public class ROPerson
    {
        internal ROPerson(SeedPerson person)
        {
            ID = person.ID;
            FirstName = person.FirstName;
            LastName = person.LastName;
            DepartmentID = person.DepartmentID;
            JobRoleID = person.JobRoleID;
            JobRole = person.JobRole;
            Email = person.Email;
            UserName = person.UserName;
        }

        public int ID { get; private set; }
        public string FirstName { get; private set; }
        public string LastName { get; private set; }
        public int DepartmentID { get; private set; }
        public int JobRoleID { get; private set; }
        public string JobRole { get; private set; }
        public string Email { get; private set; }
        public string UserName { get; private set; }

        public string FullName
        {
            get { return FirstName + " " + LastName; }
        }

        public string Name
        {
            get { return FullName; }
        }

        /// <summary>The person's department name.</summary>
        public string DepartmentOrganisationDescription
        {
            get
            {
                SeedDepartment department = SeedData.GetDepartment(DepartmentID);
                return department == null ? String.Empty : department.Name;
            }
        }

        public override string ToString()
        {
            return FullName;
        }
    }

    /// <summary>A person in the people lookup list.</summary>
    [Serializable]
    public class PersonLookup : ROPerson
    {
        internal PersonLookup(SeedPerson person)
            : base(person)
        {
        }
    }

    /// <summary>The people (from the seed), optionally filtered.</summary>
    [Serializable]
    public class PersonLookupList : BacchusReadOnlyListBase<PersonLookupList, PersonLookup>
    {
        private PersonLookupList()
        {
        }

        public static PersonLookupList GetPersonLookupList()
        {
            return GetPersonLookupList(null);
        }

        public static PersonLookupList GetPersonLookupList(Condition condition)
        {
            List<PersonLookup> people = new List<PersonLookup>();
            foreach (SeedPerson person in SeedData.People)
            {
                people.Add(new PersonLookup(person));
            }
            people.Sort((a, b) => String.Compare(a.FullName, b.FullName, StringComparison.CurrentCultureIgnoreCase));
            PersonLookupList list = new PersonLookupList();
            list.Fill(Where(people, condition));
            return list;
        }

        public PersonLookup ROPersonByID(int id)
        {
            foreach (PersonLookup person in this)
            {
                if (person.ID == id)
                {
                    return person;
                }
            }
            return null;
        }

        public PersonLookup ItemByID(int id)
        {
            return ROPersonByID(id);
        }
    }

    /// <summary>A department (read only).</summary>
    [Serializable]
    public class RODepartment
    {
        internal RODepartment(SeedDepartment department)
        {
            ID = department.ID;
            Name = department.Name;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The departments (from the seed).</summary>
    [Serializable]
    public class DepartmentLookupList : BacchusReadOnlyListBase<DepartmentLookupList, RODepartment>
    {
        private DepartmentLookupList()
        {
        }

        public static DepartmentLookupList GetDepartmentLookupList()
        {
            List<RODepartment> items = new List<RODepartment>();
            foreach (SeedDepartment department in SeedData.Departments)
            {
                items.Add(new RODepartment(department));
            }
            DepartmentLookupList list = new DepartmentLookupList();
            list.Fill(items);
            return list;
        }

        public RODepartment ItemByID(int id)
        {
            foreach (RODepartment department in this)
            {
                if (department.ID == id)
                {
                    return department;
                }
            }
            return null;
        }
    }

    /// <summary>A non-conformance record of the non-conformance module (read only).</summary>
    [Serializable]
    public class ROIncident
    {
        public ROIncident(int id, string number, string details, int auditID)
        {
            ID = id;
            Number = number ?? String.Empty;
            Details = details ?? String.Empty;
            AuditID = auditID;
        }

        public int ID { get; private set; }
        public string Number { get; private set; }
        public string Details { get; private set; }

        /// <summary>The audit that raised it, -1 when none.</summary>
        public int AuditID { get; private set; }

        public override string ToString()
        {
            return Number + " - " + Details;
        }
    }
}
