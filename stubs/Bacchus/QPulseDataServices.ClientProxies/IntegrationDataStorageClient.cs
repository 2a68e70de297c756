// Stand-in for the host application's integration data-storage service: a small in-memory key/value replacement of its client.
using System;
using System.Collections.Generic;
using QPulseDataServices.Contracts.Service;

namespace QPulseDataServices.ClientProxies
{
    /// <summary>
    /// Client of the data-storage service. All clients of the process share one in-memory store, so what
    /// one client sets, another reads. Values are copied in and out.
    /// </summary>
    public class IntegrationDataStorageClient : IIntegrationDataStorageService, IDisposable
    {
        private static readonly List<DataStorageEntry> sStore = new List<DataStorageEntry>();
        private bool mDisposed;

        /// <summary>Creates a client for the named endpoint configuration.</summary>
        public IntegrationDataStorageClient(string endpointConfigurationName)
        {
            EndpointConfigurationName = endpointConfigurationName;
        }

        public string EndpointConfigurationName { get; private set; }

        public bool Set(Guid integrationId, string referenceID, string key, byte[] value)
        {
            CheckOpen();
            if (key == null)
            {
                throw new ArgumentNullException("key");
            }
            lock (sStore)
            {
                DataStorageEntry entry = Find(integrationId, referenceID, key);
                if (entry == null)
                {
                    entry = new DataStorageEntry { IntegrationId = integrationId, ReferenceID = referenceID, ExternalReferenceID = key };
                    sStore.Add(entry);
                }
                entry.Value = value != null ? (byte[])value.Clone() : null;
                entry.Modified = DateTime.Now;
            }
            return true;
        }

        public DataStorageEntry GetEntry(Guid integrationId, string referenceID, string key)
        {
            CheckOpen();
            lock (sStore)
            {
                DataStorageEntry entry = Find(integrationId, referenceID, key);
                return entry != null ? Copy(entry) : null;
            }
        }

        public DataStorageEntry[] GetEntriesByReferenceID(Guid integrationId, string referenceID)
        {
            CheckOpen();
            return Select(e => e.IntegrationId == integrationId && e.ReferenceID == referenceID);
        }

        public DataStorageEntry[] GetEntriesByExternalReferenceID(Guid integrationId, string key)
        {
            CheckOpen();
            return Select(e => e.IntegrationId == integrationId && e.ExternalReferenceID == key);
        }

        public bool Delete(Guid integrationId, string referenceID, string key)
        {
            CheckOpen();
            lock (sStore)
            {
                DataStorageEntry entry = Find(integrationId, referenceID, key);
                return entry != null && sStore.Remove(entry);
            }
        }

        public void Dispose()
        {
            mDisposed = true;
        }

        private void CheckOpen()
        {
            if (mDisposed)
            {
                throw new ObjectDisposedException(GetType().Name);
            }
        }

        private static DataStorageEntry Find(Guid integrationId, string referenceID, string key)
        {
            return sStore.Find(e => e.IntegrationId == integrationId && e.ReferenceID == referenceID && e.ExternalReferenceID == key);
        }

        private static DataStorageEntry[] Select(Predicate<DataStorageEntry> match)
        {
            lock (sStore)
            {
                return sStore.FindAll(match).ConvertAll(Copy).ToArray();
            }
        }

        private static DataStorageEntry Copy(DataStorageEntry entry)
        {
            return new DataStorageEntry
            {
                IntegrationId = entry.IntegrationId,
                ReferenceID = entry.ReferenceID,
                ExternalReferenceID = entry.ExternalReferenceID,
                Value = entry.Value != null ? (byte[])entry.Value.Clone() : null,
                Modified = entry.Modified
            };
        }
    }
}
