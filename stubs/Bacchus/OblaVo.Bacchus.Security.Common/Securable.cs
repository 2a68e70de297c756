// Stand-in for the host application's security/sign-in service: securable objects, sessions and caller data.
using System;

namespace OblaVo.Bacchus.Security.Common
{
    /// <summary>An object whose commands the authorisation manager can check.</summary>
    public interface ISecurable
    {
        /// <summary>True when the object offers the command.</summary>
        bool HasSecurableCommand(SecurableCommandID cmd);

        /// <summary>Extra commands the object is secured by.</summary>
        SecurableCommandID[] ExtendedSecurityInfo { get; set; }

        /// <summary>True when the signed-in user may see the object.</summary>
        bool CanView { get; }
    }

    /// <summary>Securable command IDs of the occurrences module.</summary>
    public static class OccurrenceSecurableCommandId
    {
        public const SecurableCommandID ViewIncidentCosts = SecurableCommandID.ViewIncidentCosts;
    }

    /// <summary>The kind of client the user signed in with.</summary>
    public enum ClientType
    {
        Windows = 0,
        Web = 1,
        Service = 2
    }

    /// <summary>Identifies the caller of a service: user and session.</summary>
    [Serializable]
    public class ServiceCallerArgs
    {
        public ServiceCallerArgs(int userID, string userName, string sessionID, string connectionID)
        {
            UserID = userID;
            UserName = userName;
            SessionID = sessionID;
            ConnectionID = connectionID;
        }

        public int UserID { get; private set; }
        public string UserName { get; private set; }
        public string SessionID { get; private set; }
        public string ConnectionID { get; private set; }
    }
}
