// Stand-in for the host application's security/sign-in service: where the signed-in session's data lives.
using System;

namespace OblaVo.Bacchus.BusinessObjects.Common
{
    /// <summary>The data connection of the signed-in session.</summary>
    [Serializable]
    public class ConnectionInfo
    {
        public ConnectionInfo(string connectionID, string connectionString, string dbType, string dbProvider)
        {
            ConnectionID = connectionID;
            ConnectionString = connectionString;
            DBType = dbType;
            DBProvider = dbProvider;
        }

        public string ConnectionID { get; private set; }
        public string ConnectionString { get; private set; }
        public string DBType { get; private set; }
        public string DBProvider { get; private set; }
    }
}
