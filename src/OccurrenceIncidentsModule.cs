/*
 * Plugs the occurrence incidents module into the host: it registers a tile, five windows and a
 * merge handler, restores and saves the recently-used list through module settings, and passes
 * list-update notices on. Module settings live on one static list cache that is created on first
 * access from the base module's control and shared data cache. Initialise sets the control, then
 * reads settings, which creates that cache. PostInitialise then initialises the cache.
 * FinalizePlugin copies the window manager's recently-used entries back into settings before
 * disconnecting the cache.
 */
using System;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using System.Windows.Forms;
using OblaVo.Bacchus.NewCommonInterfaces;
using System.Reflection;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.WindowRegistration;
using OblaVo.Bacchus.Windows.Occurrences.Launchpad;
using OblaVo.Bacchus.Windows.Occurrences.IncidentTemplates;
using System.Diagnostics;
using OblaVo.Bacchus.Windows.Occurrences.StandardEventTemplates;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.Common.Windows.MRU;
using Csla;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Folders;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.NewCommonClient.TileFactory;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.CommonTypes;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class OccurrenceIncidentsModule : BaseModule, NewCommonInterfaces.IPlugin, CommonTypes.IPlugin2, CommonTypes.IWindowedListUpdateClient
    {
        public const string OccurrenceIncidentListFormName = "Occurrences.OccurrenceIncidentListForm";
        public const string OccurrenceIncidentDetailsFormName = "Occurrences.OccurrenceIncidentDetailsForm";
        public const string RiskAssessmentMatrixListFormName = "Occurrences.RiskAssessmentMatrixListForm";
        public const string OccurrenceIncidentTemplatesListFormName = "Occurrences.IncidentTemplates.OccurrenceIncidentTemplatesListForm";
        public const string StandardEventsListFormName = "Occurrences.StandardEvents.StandardEventTemplatesListForm";

        /// <summary>
        /// Created on first request and then reused, so every caller shares one launch pad panel
        /// and its state.
        /// </summary>
        private OccurrenceIncidentLaunchPadSettingsPanel mLaunchPadSettingsPanel;
        /// <summary>
        /// Static, so all module instances share one cache and the module settings it holds.
        /// </summary>
        private static OccurrenceIncidentsModuleListCache mOccurrenceIncidentsModuleListCache;

        public OccurrenceIncidentsModule()
            : base()
        {
        }

        public CommonTypes.ISettingsPanel GetModuleSettingsPanel()
        {
            // A new settings panel is built on each call, unlike the launch pad panel.
            return new OccurrenceIncidentsModuleSettingsPanel();
        }

        public CommonTypes.ISettingsPanel GetLaunchPadSettingsPanel()
        {
            if (mLaunchPadSettingsPanel == null)
            {
                mLaunchPadSettingsPanel = new OccurrenceIncidentLaunchPadSettingsPanel();
            }
            return mLaunchPadSettingsPanel;
        }

        public CommonTypes.ISettingsPanel GetLaunchPadGeneralPanel()
        {
            return null;
        }

        public void SaveSettings()
        {
            // Reading the property creates the cache if needed, so only missing settings skip the
            // save. The cast requires the settings to be OccurrenceIncidentSettings.
            if (OccurrenceIncidentsModuleListCache != null && OccurrenceIncidentsModuleListCache.Settings != null)
                ((OccurrenceIncidentSettings)OccurrenceIncidentsModuleListCache.Settings).Save();
        }

        public void SetModuleSettings(BusinessObjects.CommonTypes.ISettingsBase newModuleSettings)
        {
            // Replaces the settings on the shared cache, so later reads through GetModuleSettings
            // and SaveSettings see the new object.
            OccurrenceIncidentsModuleListCache.Settings = newModuleSettings;
        }

        public override BusinessObjects.CommonTypes.ISettingsBase GetModuleSettings()
        {
            // The property getter creates the cache when absent, so this reads settings from a
            // newly built cache if none existed.
            if (OccurrenceIncidentsModuleListCache != null)
            {
                return OccurrenceIncidentsModuleListCache.Settings;
            }
            return null;
        }

        protected override Type GetBOType()
        {
            return typeof(OccurrenceIncident);
        }

        #region IIncidentsModulePlugin Members

        public string ListFormName
        {
            get { return OccurrenceIncidentListFormName; }
        }

        public string DetailsFormName
        {
            get { return OccurrenceIncidentDetailsFormName; }
        }

        public GroupEditFieldList GetGroupEditFieldList()
        {
            return null;
        }

        #endregion IIncidentsModulePlugin Members

        #region IWindowedListUpdateClient Members

        public string RootObjectIDPath
        {
            get { return "OccurrenceIncident.ID"; }
        }

        /// <summary>
        /// Each name is refreshed on its own. An empty array does nothing, and a null array throws
        /// in the foreach.
        /// </summary>
        public void ListsUpdated(string[] listNames)
        {
            foreach (string listName in listNames)
            {
                OccurrenceIncidentsModuleListCache.UpdateList(listName);
            }
        }
        #endregion

        #region IInitialised Members

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        #endregion IInitialised Members

        #region IPlugin Members

        public override void Initialise(Bacchus.NewCommonInterfaces.IHost host)
        {
            base.Initialise(host);
            // Must be set before GetModuleSettings below, because the first read of the cache
            // property builds the cache from this control.
            mControl = host.Control;

            // Lets the host ask this module for extra objects when it merges fetched results.
            host.CustomMerge += new EventHandler<CustomObjectMergeEventArgs>(HostCustomMerge);

            Assembly asm = GetType().Assembly;

            // The tile is identified by assembly name, tile type name and module key, and
            // registered under its own label key.
            var tileMapItem = new TileMapItem(asm.FullName, typeof(OccurrenceIncidentsTile).FullName, BusinessObjects.CommonTypes.ModuleKey.modOccurrenceIncidents);
            var tileMap = new TileMap();
            tileMap.Add(tileMapItem, "Occurrences.OccurrenceIncidentsTile");
            host.RegisterTiles(tileMap);

            OccurrenceIncidentSettings modSettings = GetModuleSettings() as OccurrenceIncidentSettings;
            Trace.Assert(modSettings != null);

            // Saved entries are replayed into the window manager's list for OccurrenceIncident. If
            // no list exists, the restore is skipped.
            MRUCollection mruCol = WindowManager.Instance.GetMRUList(GetBOType());
            if (mruCol != null)
                foreach (MRUItem item in modSettings.MRUList)
                {
                    mruCol.Add(item.Description, item.Key);
                }

            // Maps each form-name constant to its form type and business object type, all loaded
            // from this assembly.
            WindowMap windowMap = new WindowMap();
            windowMap.Add(OccurrenceIncidentsModule.OccurrenceIncidentListFormName, new WindowMapItem(
                asm,
                typeof(OccurrenceIncidentListForm).FullName,
                typeof(OccurrenceIncidentsList).FullName)
            );
            windowMap.Add(OccurrenceIncidentsModule.OccurrenceIncidentDetailsFormName, new WindowMapItem(
                asm,
                typeof(OccurrenceIncidentDetailsForm).FullName,
                typeof(OccurrenceIncident).FullName)
            );
            windowMap.Add(OccurrenceIncidentsModule.OccurrenceIncidentTemplatesListFormName, new WindowMapItem(
                asm,
                typeof(OccurrenceIncidentTemplatesListForm).FullName,
                typeof(BusinessObjects.Occurrences.Templates.OccurrenceIncidentTemplate).FullName)
            );
            windowMap.Add(OccurrenceIncidentsModule.RiskAssessmentMatrixListFormName, new WindowMapItem(
                asm,
                typeof(RiskAssessmentMatrixListForm).FullName,
                typeof(BusinessObjects.Occurrences.RiskAssessmentMatrix).FullName)
            );
            windowMap.Add(OccurrenceIncidentsModule.StandardEventsListFormName, new WindowMapItem(
                asm,
                typeof(StandardEventTemplatesListForm).FullName,
                typeof(BusinessObjects.Occurrences.StandardEvents.StandardEventTemplate).FullName)
            );

            WindowFactory.Instance.RegisterWindows(windowMap);
            // Runs after the windows are registered. FinalizePlugin undoes it with Uninitialise.
            ModuleInitialiser.Instance.Initialise(host);
        }

        /// <summary>
        /// Acts only when the fetched object is the combined virtual list fetcher. Any other fetch
        /// leaves the event arguments unchanged.
        /// </summary>
        private static void HostCustomMerge(object sender, CustomObjectMergeEventArgs e)
        {
            OccurrenceIncidentCombinedVirtualListFetcher fetcher = e.FetchedObject as OccurrenceIncidentCombinedVirtualListFetcher;
            if (fetcher != null)
            {
                // Supplies the incident, stage and action folder collections, in that order, as
                // extra objects to merge.
                e.CustomObjectsToMerge = new object[] { fetcher.IncidentFolders, fetcher.IncidentStageFolders, fetcher.IncidentActionFolders };
            }
        }

        public override void FinalizePlugin()
        {
            base.FinalizePlugin();
            // Perform Finalization...
            ModuleInitialiser.Instance.Uninitialise();

            OccurrenceIncidentSettings modSettings = GetModuleSettings() as OccurrenceIncidentSettings;
            if (modSettings != null)
            {
                // Cleared first so the settings hold exactly the window manager's current entries,
                // not those plus the ones restored at start-up.
                modSettings.MRUList.Clear();

                MRUCollection mruCol = WindowManager.Instance.GetMRUList(GetBOType());
                if (mruCol != null)
                    foreach (MRUEntry item in mruCol)
                    {
                        // Each MRUEntry is converted back to an MRUItem from its display name and
                        // key, matching how Initialise restored them.
                        modSettings.MRUList.Add(new MRUItem(item.DisplayName, item.Key));
                    }
            }
            // Disconnects last, after the MRU list has been written into the settings that the
            // cache holds.
            mOccurrenceIncidentsModuleListCache.Disconnect();
        }

        #endregion IPlugin Members

        #region IPlugin2 Members

        public void PostInitialise(IHost host)
        {
            // Only initialises the cache. Initialise has normally created it already while reading
            // settings.
            OccurrenceIncidentsModuleListCache.Initialise();
        }

        #region IPlugin Members

        public short AccessSecurityID
        {
            get { return 5001; }
        }

        public string GetDisplayName()
        {
            // Returns the customised label, so ToString and GetDisplayName both follow client
            // customisation.
            return DisplayName;
        }

        public int GetModuleKey()
        {
            return (int)BusinessObjects.CommonTypes.ModuleKey.modOccurrenceIncidents;
        }

        #endregion

        public override string ToString()
        {
            return GetDisplayName();
        }

        public static string DisplayName
        {
            get
            {
                // Looked up on every read, so a changed label shows without restarting the module.
                return ClientCustomisationCache.Instance.GetLabel("Modules.OccurrenceIncidents");
            }
        }

        public static OccurrenceIncidentsModuleListCache OccurrenceIncidentsModuleListCache
        {
            get
            {
                // Built lazily from the base module's control and shared data cache. The first
                // access must therefore follow Initialise assigning mControl.
                if (mOccurrenceIncidentsModuleListCache == null)
                    mOccurrenceIncidentsModuleListCache = new OccurrenceIncidentsModuleListCache(BaseModule.mControl, BaseModule.mSharedDataCache);
                return mOccurrenceIncidentsModuleListCache;
            }
        }

        #endregion IPlugin2 Members

        /// <summary>
        /// This overload, which carries a window start time, goes to ModuleInitialiser rather than
        /// to the list cache used by the single-argument overload.
        /// </summary>
        public void ListsUpdated(DateTime windowStart, string[] listNames)
        {
            ModuleInitialiser.Instance.ListsUpdated(windowStart, listNames);
        }

        public CommonTypes.IDefaultSettingsPanel GetLaunchPadDefaultSettingsPanel()
        {
            return null;
        }
    }
}
