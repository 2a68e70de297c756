/*
 * Caches the incident module's settings, its filtered CAPA wizard and template views, and its
 * search and virtual folder lists for the UI. Folder lists are handed out empty at once and filled
 * in place when queued background work ends. Search folders go through the base fetch, while
 * virtual folders use a combined fetcher run on this class's own agent and finished in
 * VirtualFoldersFetchCompleted. Loaded and pending flags stop repeated reads from queuing
 * duplicate fetches. Initialise must run before virtual folders are read, and Disconnect unhooks
 * the list-change handlers that the CAPA properties add.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Alsavia.Threading;
using Alsavia.Threading.ServiceAgentManagement;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.Folders;
using OblaVo.Bacchus.BusinessObjects.CoreCommon;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Folders;
using OblaVo.CommonStructures;
using OblaVo.Filters.Conditions;
using OblaVo.Common.Windows.CSLA;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane;
using OblaVo.Bacchus.NewCommonInterfaces;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// Overridden uiHelper
    /// Because this is a folder list as well as a normal list, has to have different funtionality when fetching the folder lists (Virtual and Search)
    /// MUST be serializable because it is used as the key in the master/woker thread hash
    /// </summary>
    [Serializable]
    public class OccurrenceIncidentsModuleListCache
        : BaseModuleCache, ITaskPaneListDataProvider
    {
        /// <summary>
        /// Names handed out by GetFoldersParams for the incident folder list type and its fetch
        /// method; the combined virtual fetch reuses the assembly name.
        /// </summary>
        public const string C_Folders_Assembly = "Bacchus.BusinessObjects.Occurrences";
        public const string C_Folders_ClassName = "OblaVo.Bacchus.BusinessObjects.Occurrences.Folders.OccurrenceIncidentFoldersList";
        public const string C_Folders_FetchMethodName = "GetOccurrenceIncidentFoldersList";

        /// <summary>
        /// Filtered views over the shared wizards list and the template lookup list, built on the
        /// first read of their properties and kept in step by ListChanged handlers.
        /// </summary>
        private OccurrenceFilteredCAPAWizardsList mFilteredCAPAWizards;
        private OccurrenceFilteredCAPATemplatesList mFilteredCAPATemplates;
        /// <summary>
        /// The source lookup list is kept so Disconnect can unhook TemplateListChanged from the
        /// same object.
        /// </summary>
        private IBindingList mCAPATemplates;
        private OccurrenceIncidentSettings mIncidentSettings;
        /// <summary>
        /// Agent whose WorkCompleted goes to VirtualFoldersFetchCompleted; its Guid directs the
        /// queued combined fetch back to this cache.
        /// </summary>
        private GenericUIWorkResponseAgent mVirtualFoldersAgent;
        /// <summary>
        /// Fetcher of the most recent virtual fetch. Its CombinedList is the list callers hold, so
        /// the result is applied into it rather than swapping the list.
        /// </summary>
        private OccurrenceIncidentCombinedVirtualListFetcher mCombinedListFetcher;
        /// <summary>
        /// True from the moment a combined fetch is queued until its completion handler runs,
        /// whether or not it succeeded.
        /// </summary>
        private bool mVirtualFoldersFetchPending;

        #region Properties

        /// <summary>
        /// A read may queue a fetch through LoadVirtualFoldersList; until that fetch completes the
        /// returned list is empty, and callers see it fill in place.
        /// </summary>
        public IBacchusRootListBase VirtualFoldersList
        {
            get
            {
                LoadVirtualFoldersList();
                return mVirtualFoldersList;
            }
        }
        public IBacchusRootListBase SearchFoldersList
        {
            get
            {
                // An empty list is made first so callers get a non-null object to bind to, which
                // mFoldersFetchAgent_WorkCompleted later fills.
                if (mSearchFoldersList == null)
                    mSearchFoldersList = OccurrenceIncidentFoldersList.NewOccurrenceIncidentFoldersList(FolderType.Search);
                LoadSearchFoldersList();
                return mSearchFoldersList;
            }
        }

        /// <summary>
        /// Get/Set the settings object
        /// </summary>
        public ISettingsBase Settings
        {
            get
            {
                return GetModuleSettings();
            }
            set
            {
                // The as cast stores null for a settings object of another type, so the next read
                // fetches the user's settings again.
                mIncidentSettings = value as OccurrenceIncidentSettings;
            }
        }

        /// <summary>
        /// Fetches the current user's settings once and caches them. A fetched object with ID -1 is
        /// replaced by a new one for the same user, and a null result is not cached, so the next
        /// call tries again.
        /// </summary>
        protected override ISettingsBase GetModuleSettings()
        {
            if (mIncidentSettings == null)
            {
                mIncidentSettings = OccurrenceIncidentSettings.GetOccurrenceIncidentSettings(IdentityUtils.GetCurrentUserID());
                if (mIncidentSettings != null && mIncidentSettings.ID == -1)
                    mIncidentSettings = OccurrenceIncidentSettings.NewOccurrenceIncidentSettings(IdentityUtils.GetCurrentUserID());
            }
            return mIncidentSettings;
        }

        protected override Condition GetMetricLookaheadCondition(ISettingsBase moduleSettings)
        {
            Condition condition = base.GetMetricLookaheadCondition(moduleSettings);
            // The base condition is changed in place and tagged with a fixed label before it is
            // returned.
            condition.Tag = "My Actions";
            return condition;
        }

        #endregion

        /// <summary>
        /// Sets the module key without passing a sync control or shared cache to the base.
        /// </summary>
        internal OccurrenceIncidentsModuleListCache()
        {
            mModuleKey = ModuleKey.OccurrenceIncidentsModuleKey;
        }

        internal OccurrenceIncidentsModuleListCache(Control syncControl, ISharedDataListCache sharedDataCache)
            : base(syncControl, sharedDataCache)
        {
            mModuleKey = ModuleKey.OccurrenceIncidentsModuleKey;
        }

        public override void Initialise()
        {
            // The agent is created and subscribed before base.Initialise. Initialise must run
            // before the first virtual fetch, because that fetch uses this agent's Guid.
            mVirtualFoldersAgent = new GenericUIWorkResponseAgent(WorkManager.Instance.MyServiceAgentRegistry);
            mVirtualFoldersAgent.WorkCompleted += new WorkCompletedHandler(VirtualFoldersFetchCompleted);
            base.Initialise();
        }

        #region Template lists

        // as this list is to relate to modules, we need a filtered list, as some CAPA will be Nonconformances
        public OccurrenceFilteredCAPAWizardsList IncidentCAPAWizards
        {
            get
            {
                // The first read builds the filtered view, filters it once, and subscribes so that
                // later changes to the shared wizards re-filter it.
                if (mFilteredCAPAWizards == null)
                {
                    mFilteredCAPAWizards = new OccurrenceFilteredCAPAWizardsList(mSharedDataCache.Wizards);
                    mFilteredCAPAWizards.ApplyFilter();
                    mSharedDataCache.Wizards.ListChanged += new ListChangedEventHandler(WizardsList_ListChanged);
                }
                return mFilteredCAPAWizards;
            }
        }

        public OccurrenceFilteredCAPATemplatesList IncidentCAPATemplates
        {
            get
            {
                if (mFilteredCAPATemplates == null)
                {
                    // If the lookup list is null, the property returns null and tries again on the
                    // next read. With an empty source the first filter is skipped, and
                    // TemplateListChanged applies it once the list changes.
                    mCAPATemplates = (IBindingList)LookupListFactory.Instance.GetLookupList("IncidentTemplateLookupList");
                    if (mCAPATemplates != null)
                    {
                        mFilteredCAPATemplates = new OccurrenceFilteredCAPATemplatesList(mCAPATemplates);
                        if (mCAPATemplates.Count > 0)
                            mFilteredCAPATemplates.ApplyFilter();
                        mCAPATemplates.ListChanged += new ListChangedEventHandler(TemplateListChanged);
                    }
                }
                return mFilteredCAPATemplates;
            }
        }

        /// <summary>
        /// Re-reads through the property, which returns the view already built, and re-filters it
        /// after any change to the source.
        /// </summary>
        private void TemplateListChanged(object sender, ListChangedEventArgs e)
        {
            IncidentCAPATemplates.ApplyFilter();
        }

        private void WizardsList_ListChanged(object sender, ListChangedEventArgs e)
        {
            IncidentCAPAWizards.ApplyFilter();
        }

        #endregion

        /// <summary>
        /// Unhooks the source-list handlers so the shared wizards list and the lookup list stop
        /// calling into this cache. The template handler is removed only if the template list was
        /// fetched.
        /// </summary>
        public override void Disconnect()
        {
            if (mCAPATemplates != null)
                mCAPATemplates.ListChanged -= new ListChangedEventHandler(TemplateListChanged);
            mSharedDataCache.Wizards.ListChanged -= new ListChangedEventHandler(WizardsList_ListChanged);
            base.Disconnect();
        }

        /// <summary>
        /// When list is null, a new empty incident folder list of the requested type is returned
        /// through ref.
        /// </summary>
        protected override void GetFoldersParams(out string assemblyName, out string className, out string methodName, FolderType folderType, ref IBacchusRootListBase list)
        {
            assemblyName = C_Folders_Assembly;
            className = C_Folders_ClassName;
            methodName = C_Folders_FetchMethodName;
            if (list == null)
                list = OccurrenceIncidentFoldersList.NewOccurrenceIncidentFoldersList(folderType);
        }

        protected override void LoadSearchFoldersList()
        {
            // Both loads refetch while the list is missing or its last fetch has not completed
            // successfully.
            if (mSearchFoldersList == null || !mSearchFoldersLoaded)
                BeginGetFoldersList(FolderType.Search, ref mSearchFoldersList);
        }

        protected override void LoadVirtualFoldersList()
        {
            if (mVirtualFoldersList == null || !mVirtualFoldersLoaded)
                BeginGetFoldersList(FolderType.Virtual, ref mVirtualFoldersList);
        }

        /// <summary>
        /// Virtual folders go to the combined fetch on this class's agent; other folder types use
        /// the base fetch.
        /// </summary>
        protected override void BeginGetFoldersList(FolderType folderType, ref IBacchusRootListBase list)
        {
            if (folderType == FolderType.Virtual)
            {
                BeginGetCombinedVirtualFoldersList(ref list);
            }
            else
            {
                base.BeginGetFoldersList(folderType, ref list);
            }
        }

        private void BeginGetCombinedVirtualFoldersList(ref IBacchusRootListBase list)
        {
            // While a fetch is queued the current list is kept, so every caller binds to the
            // same list and it is filled in place when the background fetch ends.
            if (mVirtualFoldersFetchPending && list != null)
                return;
            // Otherwise a new fetcher is made and its CombinedList handed back through ref.
            mCombinedListFetcher = OccurrenceIncidentCombinedVirtualListFetcher.NewOccurrenceIncidentCombinedVirtualListFetcher();
            list = mCombinedListFetcher.CombinedList;

            string assemblyName = OccurrenceIncidentsModuleListCache.C_Folders_Assembly;
            string className = "OblaVo.Bacchus.BusinessObjects.Occurrences.Folders.OccurrenceIncidentCombinedVirtualListFetcher";
            string methodName = "GetOccurrenceIncidentCombinedVirtualListFetcher";
            ProxyContextBase proxyContext = new WorkMethodProxyContext(assemblyName, className, methodName, true);
            // The work is queued, so the list stays empty and mVirtualFoldersLoaded stays false
            // until the completion handler runs; reading VirtualFoldersList before then returns
            // the same list without starting another fetch.
            mVirtualFoldersFetchPending = true;
            WorkManager.Instance.DoBackgroundWorkQueued(RequestPriority.Normal, proxyContext, mVirtualFoldersAgent.Guid, new ServiceAgentContext("WorkCompletedCallback"));
        }

        private void VirtualFoldersFetchCompleted(object sender, WorkResultArgs args)
        {
            // The pending flag clears whatever the outcome. On an exception or an unexpected
            // result type, the loaded flag stays false, so the next read of VirtualFoldersList
            // queues a new fetch with a new fetcher and a new list.
            mVirtualFoldersFetchPending = false;
            if (!(args.Result is Exception))
            {
                if (args.Result is OccurrenceIncidentCombinedVirtualListFetcher)
                {
                    // The result is copied into the fetcher whose CombinedList callers already
                    // hold; setting the loaded flag then stops further fetches.
                    mCombinedListFetcher.Apply((OccurrenceIncidentCombinedVirtualListFetcher)args.Result);
                    mVirtualFoldersLoaded = true;
                }
            }
        }
        /// <summary>
        /// The result's Type picks which cached list it is copied into, so bound lists update in
        /// place. The loaded flag is set only on success, so a failed fetch is retried on the next
        /// read.
        /// </summary>
        protected override void mFoldersFetchAgent_WorkCompleted(object sender, WorkResultArgs args)
        {
            if (!(args.Result is Exception))
            {
                OccurrenceIncidentFoldersList list = args.Result as OccurrenceIncidentFoldersList;
                if (list.Type == FolderType.Search)
                {
                    ((OccurrenceIncidentFoldersList)mSearchFoldersList).ApplyList(list);
                    mSearchFoldersLoaded = true;
                }
                else
                {
                    ((OccurrenceIncidentFoldersList)mVirtualFoldersList).ApplyList(list);
                    mVirtualFoldersLoaded = true;
                }
            }
        }
        /// <summary>
        /// A change to the incident folder type refreshes the folder lists before the base handles
        /// the list name.
        /// </summary>
        public override void UpdateList(string listName)
        {
            if (listName == typeof(OccurrenceIncidentFolder).Name)
                RefreshFolders();
            base.UpdateList(listName);
        }

        #region ITaskPaneListDataProvider Members

        /// <summary>
        /// The explicit interface members forward to the base metrics refresh and actions list.
        /// </summary>
        void ITaskPaneListDataProvider.RefreshMetrics()
        {
            RefreshMetrics();
        }

        TransformedNodeList ITaskPaneListDataProvider.ActionsList
        {
            get
            {
                return base.ActionsList;
            }
        }
        #endregion
    }
}
