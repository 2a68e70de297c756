// Stand-in for the host application's security/sign-in service: the signed-in user and session.
using System;
using System.Globalization;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus
{
    /// <summary>
    /// The identity of the signed-in user. Until someone signs in with SignIn (or out with SignOut), the
    /// session belongs to the signed-in person of the seed data; the values describe that user and the
    /// session started for them.
    /// </summary>
    public static class IdentityUtils
    {
        private static readonly object sLock = new object();
        private static int sUserID = -1;
        private static int sDepartmentID = -1;
        private static string sUserName = string.Empty;
        private static string sFullName = string.Empty;
        private static string sCulture = CultureInfo.CurrentCulture.Name;
        private static string sSessionID = string.Empty;
        private static ClientType sClientType = ClientType.Windows;
        private static bool sSessionStarted;
        private static string sLicenceType = "Named";

        /// <summary>Raised after a user signed in or out.</summary>
        public static event EventHandler SignedInUserChanged;

        /// <summary>True when a user is signed in.</summary>
        public static bool IsSignedIn
        {
            get
            {
                EnsureSession();
                return sUserID > 0;
            }
        }

        /// <summary>Signs a user in and starts a new session.</summary>
        public static void SignIn(int userID, string userName, string fullName, int departmentID)
        {
            if (userID <= 0)
            {
                throw new ArgumentOutOfRangeException("userID", "A signed-in user needs a positive ID.");
            }
            lock (sLock)
            {
                sSessionStarted = true;
                sUserID = userID;
                sUserName = userName ?? string.Empty;
                sFullName = fullName ?? sUserName;
                sDepartmentID = departmentID;
                sSessionID = Guid.NewGuid().ToString("N");
            }
            OnSignedInUserChanged();
        }

        /// <summary>Ends the session.</summary>
        public static void SignOut()
        {
            lock (sLock)
            {
                sSessionStarted = true;
                sUserID = -1;
                sDepartmentID = -1;
                sUserName = string.Empty;
                sFullName = string.Empty;
                sSessionID = string.Empty;
            }
            OnSignedInUserChanged();
        }

        /// <summary>Sets the culture the user works in.</summary>
        public static void SetCulture(string cultureName)
        {
            sCulture = new CultureInfo(cultureName).Name;
        }

        public static int GetCurrentUserID() { EnsureSession(); return sUserID; }
        public static int GetCurrentUserDepartmentID() { EnsureSession(); return sDepartmentID; }
        public static string GetCurrentUserName() { EnsureSession(); return sUserName; }
        public static string GetCurrentUserFullName() { EnsureSession(); return sFullName; }
        public static string GetCurrentuserCulture() { return sCulture; }
        public static string GetCurrentUserSessionID() { EnsureSession(); return sSessionID; }
        public static ClientType GetCurrentUserClientType() { return sClientType; }
        public static string GetCurrentDBVersion() { return typeof(IdentityUtils).Assembly.GetName().Version.ToString(); }
        public static string GetCurrentLicenceType() { return sLicenceType; }

        /// <summary>Sets the licence type of the session (a named-user licence unless set).</summary>
        public static void SetLicenceType(string licenceType)
        {
            sLicenceType = licenceType ?? string.Empty;
        }
        public static string GetCurrentUserConnectionID() { return "InMemory"; }
        public static string GetCurrentUserConnectionString() { return "Data Source=memory;User=" + sUserName; }
        public static string GetCurrentUserDBType() { return "InMemory"; }
        public static string GetCurrentUserDBProvider() { return "InMemoryStore"; }

        public static ConnectionInfo GetCurrentConnectionInfo()
        {
            return new ConnectionInfo(GetCurrentUserConnectionID(), GetCurrentUserConnectionString(), GetCurrentUserDBType(), GetCurrentUserDBProvider());
        }

        public static ServiceCallerArgs GetServiceCallerArgs()
        {
            EnsureSession();
            return new ServiceCallerArgs(sUserID, sUserName, sSessionID, GetCurrentUserConnectionID());
        }

        /// <summary>Starts the seed user's session when nobody signed in or out yet.</summary>
        private static void EnsureSession()
        {
            if (sSessionStarted)
            {
                return;
            }
            SeedPerson person = SeedData.CurrentUser;
            if (person != null)
            {
                SignIn(person.ID, person.UserName, SeedData.FullName(person.ID), person.DepartmentID);
            }
        }

        private static void OnSignedInUserChanged()
        {
            EventHandler handler = SignedInUserChanged;
            if (handler != null)
            {
                handler(null, EventArgs.Empty);
            }
        }
    }
}
