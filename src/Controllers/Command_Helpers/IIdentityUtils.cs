/*
 * Declares how command helpers read details of the signed-in user and their session: user ID,
 * name, department, culture, licence type, database version, connection string, connection ID,
 * database type and provider, session ID and client type. No implementation is shown here, so
 * nothing fixes where each value comes from or whether it is cached.
 */
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    /// <summary>
    /// Provides access to the identity of the current user.
    /// </summary>
    public interface IIdentityUtils
    {
        #region Identity access

        string GetCurrentDBVersion();
        string GetCurrentLicenceType();
        int GetCurrentUserID();
        int GetCurrentUserDepartmentID();
        string GetCurrentUserFullName();
        string GetCurrentUserName();
        string GetCurrentuserCulture();
        string GetCurrentUserConnectionString();
        string GetCurrentUserConnectionID();
        string GetCurrentUserDBType();
        ConnectionInfo GetCurrentConnectionInfo();
        string GetCurrentUserDBProvider();
        string GetCurrentUserSessionID();
        ClientType GetCurrentUserClientType();
        ServiceCallerArgs GetServiceCallerArgs();

        #endregion
    }
}
