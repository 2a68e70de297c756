/*
 * Caches the occurrence module's settings, its UI element list, its registered read-only table
 * list, and its search and virtual folder lists. Settings and the two lookup lists are fetched on
 * first read and kept. Folder lists are created empty, handed out at once, and filled in place by
 * mFoldersFetchAgent_WorkCompleted when a queued fetch returns; loaded flags stop repeated
 * fetches. Both folder types go through the base fetch, and GetFoldersParams supplies the
 * occurrence folder-list names.
 */
using System;
using System.Windows.Forms;
using Alsavia.Threading;
using Alsavia.Threading.ServiceAgentManagement;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.CoreCommon;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Folders;
using OblaVo.Bacchus.NewCommonInterfaces;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// Overridden uiHelper
    /// Because this is a folder list as well as a normal list, has to have different funtionality when fetching the folder lists (Virtual and Search)
    /// MUST be serializable because it is used as the key in the master/woker thread hash
    /// </summary>
    [Serializable]
    public class OccurrencesModuleListCache : BaseModuleCache
    {
        /// <summary>
        /// Folder list type and fetch method names handed out by GetFoldersParams.
        /// </summary>
        public const string C_Folders_Assembly = "Bacchus.BusinessObjects.Occurrences";
        public const string C_Folders_ClassName = "OblaVo.Bacchus.BusinessObjects.Occurrences.Folders.OccurrenceFoldersList";
        public const string C_Folders_FetchMethodName = "GetOccurrenceFoldersList";

        #region Properties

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
                mOccurrenceSettings = value as OccurrenceSettings;
            }
        }

        /// <summary>
        /// Fetched once per cache for the current user. An object with ID -1 is replaced by a new
        /// one for that user, and a null result is left uncached so the next call retries.
        /// </summary>
        protected override ISettingsBase GetModuleSettings()
        {
            if (mOccurrenceSettings == null)
            {
                mOccurrenceSettings = OccurrenceSettings.GetOccurrenceModuleSettings(IdentityUtils.GetCurrentUserID());
                if (mOccurrenceSettings != null && mOccurrenceSettings.ID == -1)
                    mOccurrenceSettings = OccurrenceSettings.NewOccurrenceModuleSettings(IdentityUtils.GetCurrentUserID());
            }
            return mOccurrenceSettings;
        }

        #endregion

        /// <summary>
        /// Sets the module key without passing a sync control or shared cache to the base.
        /// </summary>
        internal OccurrencesModuleListCache()
        {
            mModuleKey = ModuleKey.OccurrencesModuleKey;
        }

        internal OccurrencesModuleListCache(Control syncControl, ISharedDataListCache sharedDataCache)
            : base(syncControl, sharedDataCache)
        {
            mModuleKey = ModuleKey.OccurrencesModuleKey;
        }

        /// <summary>
        /// When list is null, a new empty occurrence folder list of the requested type is returned
        /// through ref.
        /// </summary>
        protected override void GetFoldersParams(out string assemblyName, out string className, out string methodName, FolderType folderType, ref IBacchusRootListBase list)
        {
            assemblyName = C_Folders_Assembly;
            className = C_Folders_ClassName;
            methodName = C_Folders_FetchMethodName;
            if (list == null)
                list = OccurrenceFoldersList.NewOccurrenceFoldersList(folderType);
        }

        #region private variables

        private OccurrenceSettings mOccurrenceSettings;

        /// <summary>
        /// Fetched on the first read of UIElementList or ListRegister and never cleared by this
        /// class, so later reads return the same objects.
        /// </summary>
        private UIElementList mCachedUIElementList;
        private ROTableInfoList mRegisteredLists;

        #endregion

        #region public properties

        public UIElementList UIElementList
        {
            get
            {
                if (mCachedUIElementList == null)
                {
                    mCachedUIElementList = UIElementList.GetUIElementList();
                }
                return mCachedUIElementList;

            }
        }

        public ROTableInfoList ListRegister
        {
            get
            {
                if (mRegisteredLists == null)
                {
                    mRegisteredLists = ROTableInfoList.GetROTableInfoList();
                }
                return mRegisteredLists;

            }
        }

        public OccurrenceFoldersList OccurrenceVirtualFolderList
        {
            get
            {
                // An empty list exists before the load so the caller can bind to it; the fetch
                // result is applied into it later.
                if (mVirtualFoldersList == null)
                    mVirtualFoldersList = OccurrenceFoldersList.NewOccurrenceFoldersList(FolderType.Virtual);
                LoadVirtualFoldersList();
                return mVirtualFoldersList as OccurrenceFoldersList;
            }
        }

        public OccurrenceFoldersList OccurrenceSearchFoldersList
        {
            get
            {
                if (mSearchFoldersList == null)
                    mSearchFoldersList = mSearchFoldersList = OccurrenceFoldersList.NewOccurrenceFoldersList(FolderType.Search);
                LoadSearchFoldersList();
                return mSearchFoldersList as OccurrenceFoldersList;
            }
        }

        #endregion

        /// <summary>
        /// Both loads refetch while the list is missing or not yet marked as loaded.
        /// </summary>
        protected override void LoadSearchFoldersList()
        {
            if (mSearchFoldersList == null || !mSearchFoldersLoaded)
                BeginGetFoldersList(FolderType.Search, ref mSearchFoldersList);
        }
        protected override void LoadVirtualFoldersList()
        {
            if (mVirtualFoldersList == null || !mVirtualFoldersLoaded)
                BeginGetFoldersList(FolderType.Virtual, ref mVirtualFoldersList);
        }

        /// <summary>
        /// The result's Type picks the target list, and ApplyList copies into the existing list so
        /// bindings stay valid. An exception result leaves the loaded flag false, so the next read
        /// retries.
        /// </summary>
        protected override void mFoldersFetchAgent_WorkCompleted(object sender, WorkResultArgs args)
        {
            if (!(args.Result is Exception))
            {
                OccurrenceFoldersList list = args.Result as OccurrenceFoldersList;
                if (list.Type == FolderType.Search)
                {
                    ((OccurrenceFoldersList)mSearchFoldersList).ApplyList(list);
                    mSearchFoldersLoaded = true;
                }
                else
                {
                    ((OccurrenceFoldersList)mVirtualFoldersList).ApplyList(list);
                    mVirtualFoldersLoaded = true;
                }
            }
        }

        /// <summary>
        /// A change to the occurrence folder type refreshes the folder lists before the base
        /// processes the list name.
        /// </summary>
        public override void UpdateList(string listName)
        {
            if (listName == typeof(OccurrenceFolder).Name)
                RefreshFolders();
            base.UpdateList(listName);
        }

    }
}
