/*
 * Gives a plug-in on the incident screen the current incident and a key-value store held by an
 * integration data storage service. Every store call passes the plug-in's IntegrationId plus a
 * reference key: null for plain data, or "OccurrenceIncident/{ID}" of the current incident for
 * object data. Service errors are rethrown through DataStorageExceptionMapper. The service client
 * is created lazily and disposed on deactivation. The events let the host hear of data, visibility
 * and exception notices.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Security.Common;
using OblaVo.CommonInterfaces;
using OblaVo.QPulse.Windows.Extensibility;
using OblaVo.QPulse.Windows.Extensibility.Interfaces;
using QPulseDataServices.Contracts.Service;

namespace OblaVo.Bacchus.Windows.Occurrences.Extensibility
{
    public class IncidentPluginController : AppControllerBase, IQPulsePluginController
    {
        #region Constants
        /// <summary>
        /// GetFriendlyNameForObject compares against the prefixes before the slash:
        /// "OccurrenceIncident" (18 characters) and "Occurrence" (10).
        /// </summary>
        private const string CIncidentKeyFormat = "OccurrenceIncident/{0}";
        private const string COccurrenceKeyFormat = "Occurrence/{0}";
        #endregion

        private readonly IQPulsePlugin mIncidentPlugin;

        private OccurrenceIncident mIncident;

        private IIntegrationDataStorageService mDataStorageServiceClient;

        #region Constructors

        public IncidentPluginController(IQPulsePlugin plugin)
        {
            mIncidentPlugin = plugin;
        }
        #endregion Constructors

        #region IQPulsePluginController Members

        public IQPulsePluginUserIdentity GetCurrentUserAuthentication()
        {
            return new QPulsePluginUserIdentity();
        }

        /// <summary>
        /// Returns null when there is no incident or it has no main occurrence; otherwise it wraps
        /// the main occurrence.
        /// </summary>
        public IQPulseQueryableDto GetCurrentDto()
        {
            if (mIncident != null && mIncident.HasMainOccurrence)
            {
                return new QPulseQueryableDto(mIncident.GetMainOccurrence());
            }
            return null;
        }

        /// <summary>
        /// Passes a null reference key, whereas SetObjectData passes the current incident's key.
        /// </summary>
        public bool SetData(string key, byte[] valueData)
        {
            try
            {
                return DataStorageServiceClient.Set(mIncidentPlugin.IntegrationId, null, key, valueData);
            }
            catch (Exception e)
            {
                throw DataStorageExceptionMapper.MapException(e);
            }
        }

        /// <summary>
        /// For an incident with ID 42 the reference key is "OccurrenceIncident/42".
        /// </summary>
        public bool SetObjectData(string key, byte[] valueData)
        {
            try
            {
                return DataStorageServiceClient.Set(mIncidentPlugin.IntegrationId, GetCurrentContextKey(), key, valueData);
            }
            catch (Exception e)
            {
                throw DataStorageExceptionMapper.MapException(e);
            }
        }

        /// <summary>
        /// The DTO wrapping through Select runs only when the caller enumerates the result.
        /// </summary>
        public IEnumerable<IQPulsePluginDataStorageEntry> GetAllData(string key)
        {
            try
            {
                return DataStorageServiceClient.GetEntriesByExternalReferenceID(mIncidentPlugin.IntegrationId, key).Select(de => new DataStorageEntryDto(de));
            }
            catch (Exception e)
            {
                throw DataStorageExceptionMapper.MapException(e);
            }
        }

        /// <summary>
        /// A missing entry gives null rather than an empty DTO.
        /// </summary>
        public IQPulsePluginDataStorageEntry GetObjectData(string key)
        {
            try
            {
                var entry = DataStorageServiceClient.GetEntry(mIncidentPlugin.IntegrationId, GetCurrentContextKey(), key);
                return entry != null ? new DataStorageEntryDto(entry) : null;
            }
            catch (Exception e)
            {
                throw DataStorageExceptionMapper.MapException(e);
            }
        }

        public IEnumerable<IQPulsePluginDataStorageEntry> GetAllObjectData()
        {
            return GetAllObjectData(GetCurrentContextKey());
        }

        public IEnumerable<IQPulsePluginDataStorageEntry> GetAllObjectData(string objectReferenceKey)
        {
            try
            {
                return DataStorageServiceClient.GetEntriesByReferenceID(mIncidentPlugin.IntegrationId, objectReferenceKey).Select(de => new DataStorageEntryDto(de));
            }
            catch (Exception e)
            {
                throw DataStorageExceptionMapper.MapException(e);
            }
        }

        /// <summary>
        /// Counterpart of SetData: deletes under the null reference key.
        /// </summary>
        public bool DeleteData(string key)
        {
            try
            {
                return DataStorageServiceClient.Delete(mIncidentPlugin.IntegrationId, null, key);
            }
            catch (Exception e)
            {
                throw DataStorageExceptionMapper.MapException(e);
            }
        }

        public bool DeleteObjectData(string key)
        {
            return DeleteObjectData(GetCurrentContextKey(), key);
        }

        public bool DeleteObjectData(string objectReferenceKey, string key)
        {
            try
            {
                return DataStorageServiceClient.Delete(mIncidentPlugin.IntegrationId, objectReferenceKey, key);
            }
            catch (Exception e)
            {
                throw DataStorageExceptionMapper.MapException(e);
            }
        }

        /// <summary>
        /// Incident must be set, since its ID is read directly.
        /// </summary>
        private string GetCurrentContextKey()
        {
            return String.Format(CIncidentKeyFormat, Incident.ID);
        }
        /// <summary>
        /// The incident key comes first, then one key per entry in Incident.Occurrences, in order.
        /// For example, incident 7 with occurrences 3 and 5 gives "OccurrenceIncident/7",
        /// "Occurrence/3" and "Occurrence/5".
        /// </summary>
        public List<string> GetCurrentContextKeys()
        {
            var keys = new List<string>{String.Format(CIncidentKeyFormat, Incident.ID)};
            foreach(var currentContextKey in Incident.Occurrences)
            {
                keys.Add(String.Format(COccurrenceKeyFormat, currentContextKey.ID));
            }
            return keys;
        }

        #endregion IQPulsePluginController Members

        #region Overrides of AppController

        /// <summary>
        /// On deactivation the client is disposed if it implements IDisposable, and the field is
        /// cleared so the next read of DataStorageServiceClient builds a new one. The base call
        /// runs in both cases.
        /// </summary>
        public override void ActivateCore(bool makeActive)
        {
            if (!makeActive)
            {
                var disposable = mDataStorageServiceClient as IDisposable;
                if (disposable != null)
                {
                    disposable.Dispose();
                }
                mDataStorageServiceClient = null;
            }
            base.ActivateCore(makeActive);
        }
        #endregion

        #region Public Properties

        /// <summary>
        /// DataChanging is raised only when an incident was already set, and DataChanged only when
        /// the new value is non-null. So setting a first incident raises DataChanged alone, and
        /// setting null from null raises neither.
        /// </summary>
        public OccurrenceIncident Incident
        {
            get { return mIncident; }
            set
            {
                if (mIncident != null)
                {
                    mIncidentPlugin.DataChanging();
                }
                mIncident = value;
                if (mIncident != null)
                {
                    mIncidentPlugin.DataChanged();
                }
            }
        }

        /// <summary>
        /// Built with the string "BasicHttpBinding_IIntegrationDataStorageService" on first read,
        /// then cached until ActivateCore clears it.
        /// </summary>
        private IIntegrationDataStorageService DataStorageServiceClient
        {
            get { return mDataStorageServiceClient ?? (mDataStorageServiceClient = new QPulseDataServices.ClientProxies.IntegrationDataStorageClient("BasicHttpBinding_IIntegrationDataStorageService")); }
        }

        #endregion

        #region IQPulsePluginController Members


        /// <summary>
        /// Expects "Prefix/number". For "Occurrence/12" it loads occurrence 12, and for
        /// "OccurrenceIncident/12" incident 12. It returns a friendly name only when the loaded
        /// object has an ID above zero. Any other shape, prefix or non-numeric ID gives an empty
        /// string.
        /// </summary>
        public string GetFriendlyNameForObject(string objectId)
        {
            var elements = objectId.Split('/');
            if(elements.Length == 2)
            {
                int id;
                if (Int32.TryParse(elements[1], out id))
                {
                    Bacchus.BusinessObjects.Core.IBacchusGenericBusinessBase returnObject = null;
                    if (elements[0] == COccurrenceKeyFormat.Substring(0, 10))
                    {
                        returnObject = Occurrence.GetOccurrence(id);
                    }
                    else if (elements[0] == CIncidentKeyFormat.Substring(0, 18))
                    {
                        returnObject = OccurrenceIncident.GetOccurrenceIncident(id);
                    }
                    if(returnObject != null && returnObject.ID > 0)
                    {
                        return returnObject.FriendlyName;
                    }
                }
            }
            return string.Empty;
        }

        public event EventHandler PluginDataChange;

        /// <summary>
        /// The handler is copied to a local first, so an unsubscription between the null check and
        /// the call cannot leave it null; the same pattern is used below.
        /// </summary>
        public void PluginDataChanged()
        {
            var plugEvent = PluginDataChange;
            if (plugEvent != null)
            {
                plugEvent(this, EventArgs.Empty);
            }
        }

        public bool PluginHasData()
        {
            return mIncidentPlugin.HasData;
        }

        /// <summary>
        /// Depends only on the EditPureDynamicPlugins check through AuthorisationManager, not on
        /// the current incident.
        /// </summary>
        public bool IsAllowedToEdit()
        {
            return AuthorisationManager.Instance.IsAllowed(SecurableCommandID.EditPureDynamicPlugins);
        }

        public event QPulsePluginVisibilityChangeEventHandler PluginVisibilityChange;

        public void SetPluginVisibility(bool visible)
        {
            var plugEvent = PluginVisibilityChange;
            if (plugEvent != null) plugEvent(this, new QPulsePluginVisibilityChangeEventArgs(visible));
        }

        public event QPulsePluginExceptionEventHandler PluginExceptionThrown;
        /// <summary>
        /// Hands the exception to subscribers without rethrowing it; with no subscribers it is
        /// dropped.
        /// </summary>
        public void HandlePluginException(Exception ex)
        {
            var plugEvent = PluginExceptionThrown;
            if (plugEvent != null)
            {
                plugEvent(this, new QPulsePluginExceptionEventArgs(ex));
            }
        }

        #endregion
    }
}
