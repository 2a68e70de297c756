// Stand-in for the host application's security/sign-in service: decides whether the signed-in user may use a command.
using System.Collections.Generic;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Common.Security
{
    /// <summary>Answers whether the signed-in user may use a securable command.</summary>
    public interface IAuthorisationManager
    {
        bool IsAllowed(SecurableCommandID commandID);
        bool IsAllowed(SecurableCommandID commandID, object securable);
    }

    /// <summary>
    /// The signed-in user is allowed everything, except the commands a caller (a test) has denied with
    /// Deny. Allow and AllowAll lift the denials.
    /// </summary>
    public class AuthorisationManager : IAuthorisationManager
    {
        private static readonly AuthorisationManager sInstance = new AuthorisationManager();
        private readonly HashSet<SecurableCommandID> mDenied = new HashSet<SecurableCommandID>();

        public static AuthorisationManager Instance
        {
            get { return sInstance; }
        }

        public bool IsAllowed(SecurableCommandID commandID)
        {
            if (!OblaVo.Bacchus.IdentityUtils.IsSignedIn)
            {
                return false;
            }
            lock (mDenied)
            {
                return !mDenied.Contains(commandID);
            }
        }

        /// <summary>As IsAllowed(commandID): the signed-in user may use the command on any object.</summary>
        public bool IsAllowed(SecurableCommandID commandID, object securable)
        {
            return IsAllowed(commandID);
        }

        /// <summary>Refuses a command to the signed-in user from now on.</summary>
        public void Deny(SecurableCommandID commandID)
        {
            lock (mDenied)
            {
                mDenied.Add(commandID);
            }
        }

        /// <summary>Lifts the denial of a command.</summary>
        public void Allow(SecurableCommandID commandID)
        {
            lock (mDenied)
            {
                mDenied.Remove(commandID);
            }
        }

        /// <summary>Lifts every denial.</summary>
        public void AllowAll()
        {
            lock (mDenied)
            {
                mDenied.Clear();
            }
        }
    }
}
