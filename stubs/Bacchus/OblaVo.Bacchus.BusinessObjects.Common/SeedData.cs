// Stand-in for the application's business objects: the seed of the host-kept data (people, departments, signed-in user).
using System;
using System.Collections.Generic;

namespace OblaVo.Bacchus.BusinessObjects.Common
{
    /// <summary>A department as the host's administration keeps it.</summary>
    [Serializable]
    public class SeedDepartment
    {
        public int ID { get; set; }
        public string Name { get; set; }
    }

    /// <summary>A person as the host's administration keeps it.</summary>
    [Serializable]
    public class SeedPerson
    {
        public int ID { get; set; }
        public string FirstName { get; set; }
        public string LastName { get; set; }
        public int DepartmentID { get; set; }
        public int JobRoleID { get; set; }
        public string JobRole { get; set; }
        public string Email { get; set; }
        public string UserName { get; set; }
    }

    /// <summary>The one seed file: a few departments and people, and who is signed in.</summary>
    public static class SeedData
    {
        /// <summary>The departments.</summary>
        public static readonly IList<SeedDepartment> Departments = new List<SeedDepartment>
        {
            new SeedDepartment { ID = 1, Name = "Quality" },
            new SeedDepartment { ID = 2, Name = "Operations" },
            new SeedDepartment { ID = 3, Name = "Engineering" },
        }.AsReadOnly();

        /// <summary>The people.</summary>
        public static readonly IList<SeedPerson> People = new List<SeedPerson>
        {
            new SeedPerson { ID = 1, FirstName = "Alice", LastName = "Morgan", DepartmentID = 1, JobRoleID = 1, JobRole = "Quality Manager", Email = "alice.morgan@example.com", UserName = "amorgan" },
            new SeedPerson { ID = 2, FirstName = "Ben", LastName = "Carter", DepartmentID = 2, JobRoleID = 2, JobRole = "Operator", Email = "ben.carter@example.com", UserName = "bcarter" },
            new SeedPerson { ID = 3, FirstName = "Chloe", LastName = "Evans", DepartmentID = 3, JobRoleID = 3, JobRole = "Engineer", Email = "chloe.evans@example.com", UserName = "cevans" },
            new SeedPerson { ID = 4, FirstName = "David", LastName = "Hughes", DepartmentID = 2, JobRoleID = 2, JobRole = "Operator", Email = "david.hughes@example.com", UserName = "dhughes" },
        }.AsReadOnly();

        /// <summary>The description of each job role the people hold, by job role ID.</summary>
        public static readonly IDictionary<int, string> JobRoleDescriptions = new Dictionary<int, string>
        {
            { 1, "Runs the quality system and reviews occurrences" },
            { 2, "Works on the production line" },
            { 3, "Maintains and repairs the equipment" },
        };

        /// <summary>The account's setting: incident templates may set owners per location (routing).</summary>
        public static readonly bool OccurrenceRoutingEnabled = true;

        private static int mCurrentUserID = 1;

        /// <summary>The signed-in user's person ID (the seed signs in person 1; a sign-in may change it).</summary>
        public static int CurrentUserID
        {
            get { return mCurrentUserID; }
            set
            {
                if (GetPerson(value) == null)
                {
                    throw new ArgumentException("No person has the ID " + value + ".", "value");
                }
                mCurrentUserID = value;
            }
        }

        /// <summary>The person with the ID, or null.</summary>
        public static SeedPerson GetPerson(int id)
        {
            foreach (SeedPerson person in People)
            {
                if (person.ID == id)
                {
                    return person;
                }
            }
            return null;
        }

        /// <summary>The department with the ID, or null.</summary>
        public static SeedDepartment GetDepartment(int id)
        {
            foreach (SeedDepartment department in Departments)
            {
                if (department.ID == id)
                {
                    return department;
                }
            }
            return null;
        }

        /// <summary>The signed-in person.</summary>
        public static SeedPerson CurrentUser
        {
            get { return GetPerson(CurrentUserID); }
        }

        /// <summary>"First Last" of a person, or empty.</summary>
        public static string FullName(int personID)
        {
            SeedPerson person = GetPerson(personID);
            return person == null ? String.Empty : person.FirstName + " " + person.LastName;
        }
    }
}
