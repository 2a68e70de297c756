/*
 * Two small holders for fetching user-defined reference lists. ListFetchInfo pairs a list ID with
 * its loaded lookup list, and the service agent carries the list ID it was built for, fixed at
 * construction.
 */
using System;
using OblaVo.Bacchus.Common.Windows;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
using Gael.Threading.ServiceAgentManagement;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class ListFetchInfo
    {
        public Int32 ListID { get; set; }
        public ReferenceListItemLookupList List { get; set; }
    }

    public class UserDefinedListServiceAgent : GenericWorkResponseAgent
    {
        public UserDefinedListServiceAgent(Int32 listID, ServiceAgentRegistry registry)
            : base(registry)
        {
            ListID = listID;
        }

        public Int32 ListID { get; private set; }
    }
}
