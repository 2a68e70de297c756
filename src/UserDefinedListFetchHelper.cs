using System;
using System.Collections.Generic;
using Gael.Threading;
using Gael.Threading.ServiceAgentManagement;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
using OblaVo.CommonStructures;
using OblaVo.Bacchus.Core.Components;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// Helper class for requesting lists from the data portal
    /// that are required so as to form the grid columns. Once
    /// the data portal has provided the list, the list
    /// is added to the cache.
    /// </summary>
    /// <remarks>
    /// Most of the methods return imediately, and the caller
    /// must register to events in order to be informed of the results.
    /// </remarks>
    public class UserDefinedListFetchHelper : IDisposable
    {
        /// <summary>
        /// These names are plain strings, so renaming the list class or its fetch method still
        /// compiles but breaks the request at runtime. Keep them in step with
        /// ReferenceListItemLookupList.
        /// </summary>
        public const string C_ListAssembly = "Bacchus.BusinessObjects.Core";
        public const string C_ListClassName = "OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists.ReferenceListItemLookupList";
        public const string C_ListFetchMethodName = "GetReferenceListItemLookupList";
        public List<UserDefinedListServiceAgent> mPendingServiceAgents;

        /// <summary>
        /// Event indicating that the list has been fetched,
        /// and added to the cache.
        /// </summary>
        public event WorkCompleteHandler WorkComplete;

        /// <summary>
        /// Event indicating that an error has occurred when
        /// attempting to fetch the list.
        /// </summary>
        public event WorkExceptionHandler WorkException;
        /// <summary>
        /// Set after the first Dispose, so any later call, including the finaliser's, does nothing.
        /// </summary>
        private bool mDisposed;

        /// <summary>
        /// Constructor
        /// </summary>
        public UserDefinedListFetchHelper()
        {
            mPendingServiceAgents = new List<UserDefinedListServiceAgent>();
        }

        /// <summary>
        /// Fetches a user defined list from the server via the Data Portal.
        /// </summary>
        /// <param name="priority">The priority</param>
        /// <param name="listID">The ID of the list to fetch</param>
        public void FetchUserDefinedList(RequestPriority priority, int listID)
        {
            // create a service agent
            UserDefinedListServiceAgent serviceAgent = new UserDefinedListServiceAgent(
                listID,
                WorkManager.Instance.MyServiceAgentRegistry);
            // register for completion event
            mPendingServiceAgents.Add(serviceAgent);
            // Subscribe before queuing the work. If a completion were raised before the handler
            // was attached, it would go unhandled and the agent would stay registered.
            serviceAgent.WorkCompleted += new WorkCompletedHandler(ListFetchCompleted);

            // The Type array and argument array must stay aligned with the fetch method's
            // signature, here a single int list ID.
            WorkManager.Instance.DoBackgroundWorkQueued(priority,
                new WorkMethodProxyContext(C_ListAssembly,
                    C_ListClassName, C_ListFetchMethodName, true),
                serviceAgent.Guid,
                new ServiceAgentContext("WorkCompletedCallback"),
                new Type[] { typeof(int) },
                new object[] { listID });
        }

        /// <summary>
        /// Handles completion of fetching of the list from the server
        /// </summary>
        /// <param name="sender">Info about the list who's fetch has completed</param>
        /// <param name="args">Arguments</param>
        private void ListFetchCompleted(object sender, WorkResultArgs args)
        {
            // get the service agent
            UserDefinedListServiceAgent serviceAgent = (UserDefinedListServiceAgent)sender;

            try
            {
                // A failed fetch arrives as an Exception in Result. Listeners get WorkException,
                // nothing is cached, and the finally block still unregisters the agent.
                if (args.Result is Exception)
                {
                    OnWorkException(new WorkExceptionEventArgs((Exception)args.Result));
                    return;
                }

                // add the list to the cache
                ReferenceListItemLookupList listInfo = (ReferenceListItemLookupList)args.Result;
                // The cache key must be built by GetListIdentifier so grid columns can find the
                // list again. For example, list 42 is stored under "ReferenceListItem-42".
                LookupListCache.Instance.AddList(listInfo, GetListIdentifier(
                    serviceAgent.ListID));

                // notify completion
                ListFetchInfo listFetchInfo = new ListFetchInfo();
                listFetchInfo.List = listInfo;
                listFetchInfo.ListID = serviceAgent.ListID;

                // This is raised only after the list is in the cache, so a handler can already
                // read it from LookupListCache.
                OnWorkComplete(new WorkCompleteEventArgs(listFetchInfo));
            }
            finally
            {
                // unregister and dispose of the service agent
                serviceAgent.WorkCompleted -= new WorkCompletedHandler(
                    ListFetchCompleted);
                // This runs in finally so the agent leaves the registry on success, on an error
                // result, and when the cast or cache add throws.
                WorkManager.Instance.MyServiceAgentRegistry.Remove(serviceAgent.Guid);
            }
        }

        /// <summary>
        /// Helper method to get the cache identifier for
        /// a particular user defined list
        /// </summary>
        /// <param name="listID">The ID of the list</param>
        /// <returns>The identifier for the list</returns>
        public string GetListIdentifier(int listID)
        {
            // The prefix plus ID gives one key per list. ID 7 gives "ReferenceListItem-7".
            return string.Format(
                "{0}-{1}",
                "ReferenceListItem",
                listID);
        }

        /// <summary>
        /// Raise the work complete event
        /// </summary>
        /// <param name="args">The event arguments</param>
        private void OnWorkComplete(WorkCompleteEventArgs args)
        {
            // An event with no subscribers is null, so it is checked before raising.
            if (WorkComplete != null)
            {
                WorkComplete(this, args);
            }
        }

        /// <summary>
        /// Raise the work exception event
        /// </summary>
        /// <param name="args">The event arguments</param>
        private void OnWorkException(WorkExceptionEventArgs args)
        {
            if (WorkException != null)
            {
                WorkException(this, args);
            }
        }

        #region IDisposable Members
        /// <summary>
        /// Dispose of the objects resources.
        /// </summary>
        public void Dispose()
        {
            //Call the worker method, requesting that resources
            //are released.
            Dispose(true);
            //Ensure that the finaliser is not called.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Method to perform the disposal of the objects resources.
        /// Note: this method will be called from either <see cref="Dispose()"/> or
        /// the destructor.
        /// </summary>
        /// <param name="disposing">Indicates whether the resources
        /// are being disposed of.</param>
        protected virtual void Dispose(bool disposing)
        {
            //If the instance has yet to be disposed.
            if (!mDisposed)
            {
                //If the resources are being disposed...
                if (disposing)
                {
                    // Agents are touched only on explicit disposal. From the finaliser, other
                    // managed objects may already have been finalised.
                    UnregisterPendingServiceAgents();
                }
            }
            //Mark the the instance has been disposed
            mDisposed = true;
        }

        /// <summary>
        /// Destructor
        /// </summary>
        ~UserDefinedListFetchHelper()
        {
            //Call the worker method, indicating that
            //resources do not need to be disposed of.
            Dispose(false);
        }

        /// <summary>
        /// Unregisters the service agents.
        /// </summary>
        private void UnregisterPendingServiceAgents()
        {
            // remove service agents from the work manager
            foreach (UserDefinedListServiceAgent agent in mPendingServiceAgents)
            {
                WorkManager.Instance.MyServiceAgentRegistry.Remove(agent.Guid);
                // Once the handler is detached, a result that arrives later no longer runs
                // ListFetchCompleted or raises this instance's events.
                agent.WorkCompleted -= new WorkCompletedHandler(ListFetchCompleted);
            }
            mPendingServiceAgents.Clear();
        }
        #endregion
    }
}
