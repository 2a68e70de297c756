// Stand-in for the application's business objects: account-wide settings and incident statuses of the administration.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.BusinessObjects.Administration
{
    /// <summary>Statuses of incidents.</summary>
    public enum OccurrenceStatusesEnum
    {
        Open = 1,
        Closed = 2
    }

    /// <summary>The account's settings (one per installation).</summary>
    [Serializable]
    public class AccountTemplate : BacchusBusinessBase<AccountTemplate>
    {
        private bool mOccurrenceRoutingEnabled = OblaVo.Bacchus.BusinessObjects.Common.SeedData.OccurrenceRoutingEnabled;

        protected AccountTemplate()
        {
        }

        /// <summary>The stored account settings (new ones when none were saved).</summary>
        public static AccountTemplate GetAccountTemplate()
        {
            List<AccountTemplate> stored = FetchAllFromStore();
            if (stored.Count > 0)
            {
                return FetchByID(stored[0].ID);
            }
            return CreateNew();
        }

        /// <summary>Incident templates may set owners per location (routing).</summary>
        public bool OccurrenceRoutingEnabled
        {
            get { return mOccurrenceRoutingEnabled; }
            set { SetField(ref mOccurrenceRoutingEnabled, value); }
        }
    }
}
