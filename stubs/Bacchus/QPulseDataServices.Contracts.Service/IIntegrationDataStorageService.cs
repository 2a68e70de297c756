// Stand-in for the host application's integration data-storage service: its contract.
using System;
using System.Collections.Generic;

namespace QPulseDataServices.Contracts.Service
{
    /// <summary>A stored value: integration, object reference, key and bytes.</summary>
    [Serializable]
    public class DataStorageEntry
    {
        public Guid IntegrationId { get; set; }

        /// <summary>The object the value belongs to, or null for global data.</summary>
        public string ReferenceID { get; set; }

        /// <summary>The key (the plug-in's external reference).</summary>
        public string ExternalReferenceID { get; set; }

        public byte[] Value { get; set; }
        public DateTime Modified { get; set; }
    }

    /// <summary>Key/value storage for integrations, global or per object.</summary>
    public interface IIntegrationDataStorageService
    {
        bool Set(Guid integrationId, string referenceID, string key, byte[] value);
        DataStorageEntry GetEntry(Guid integrationId, string referenceID, string key);
        DataStorageEntry[] GetEntriesByReferenceID(Guid integrationId, string referenceID);
        DataStorageEntry[] GetEntriesByExternalReferenceID(Guid integrationId, string key);
        bool Delete(Guid integrationId, string referenceID, string key);
    }
}
