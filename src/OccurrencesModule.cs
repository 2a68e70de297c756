/*
 * Plugin entry point for the Occurrences module. Initialise registers the module's tile, fills the
 * window manager's MRU list from the saved settings, registers the list and details windows and
 * the managed-list editor dialogs, and then runs ModuleInitialiser. PostInitialise initialises the
 * shared list cache. FinalizePlugin uninitialises ModuleInitialiser, copies the MRU list back into
 * the settings and disconnects the cache. The settings live on a static cache that is created
 * lazily and shared by every instance, and SaveSettings persists them through CSLA.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Windows.Forms;
using C = OblaVo.Bacchus.Common;
using G = OblaVo.Bacchus.Common.Windows;
using I = OblaVo.Bacchus.Common.Windows.ManagedLists;
using ILF = OblaVo.Bacchus.Common.Windows.ManagedLists.ManagedListEditorFactory;
using Lsocc = OblaVo.Bacchus.Windows.Occurrences.ManagedLists;
using O = OblaVo.Bacchus.BusinessObjects.Occurrences;
using System.ComponentModel;
using Csla;
using OblaVo.Bacchus.Windows.Occurrences.Launchpad;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.CommonTypes;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// Main entry point for the module
    /// </summary>
    public class OccurrencesModule : BaseModule, NewCommonInterfaces.IPlugin, CommonTypes.IPlugin2, CommonTypes.IWindowedListUpdateClient
    {
        /// <summary>
        /// Keys under which Initialise registers the two forms; DetailsFormName and ListFormName
        /// return them.
        /// </summary>
        public const string OccurrenceDetailsFormName = "Occurrences.OccurrenceDetailsForm";
        public const string OccurencesListFormName = "Occurrences.OccurrencesListForm";

        #region " Class Variables "

        /// <summary>
        /// Static, so all module instances share one cache; it stays null until the
        /// OccurrencesModuleListCache property is first read.
        /// </summary>
        private static OccurrencesModuleListCache mOccurrencesModuleListCache = null;

        #endregion

        #region " Constructor "

        public OccurrencesModule()
        {
        }

        public ISettingsPanel GetModuleSettingsPanel()
        {
            return new OccurrenceModuleSettingsPanel();
        }

        public ISettingsPanel GetLaunchPadSettingsPanel()
        {
            return new OccurrencesLaunchPadSettingsPanel();
        }

        public ISettingsPanel GetLaunchPadGeneralPanel()
        {
            return null;
        }

        /// <summary>
        /// Unboxes the settings to their CSLA business base and saves them; nothing is saved when
        /// the cache has no settings.
        /// </summary>
        public void SaveSettings()
        {
            if (OccurrencesModuleListCache != null && OccurrencesModuleListCache.Settings != null)
            {
                ((Csla.BusinessBase<BusinessObjects.Occurrences.OccurrenceSettings>)(O.OccurrenceSettings)OccurrencesModuleListCache.Settings).Save();
            }
            
        }
        public void SetModuleSettings(BusinessObjects.CommonTypes.ISettingsBase newModuleSettings)
        {            
            // Reading the property here creates the cache first if it does not exist yet.
            OccurrencesModuleListCache.Settings = newModuleSettings;     
        }

        public override BusinessObjects.CommonTypes.ISettingsBase GetModuleSettings()
        {
            if (OccurrencesModuleListCache != null)
            {
                return OccurrencesModuleListCache.Settings;
            }

            return null;
        }

        /// <summary>
        /// Creates the cache on first read from mControl and mSharedDataCache as they are at that
        /// moment; later reads return the same instance.
        /// </summary>
        public static OccurrencesModuleListCache OccurrencesModuleListCache
        {
            get
            {
                if (mOccurrencesModuleListCache == null)
                {
                    mOccurrencesModuleListCache = new OccurrencesModuleListCache(mControl, mSharedDataCache);
                }
                return mOccurrencesModuleListCache;
            }
        }

        /// <summary>
        /// This type is the key used to fetch the module's MRU list from the window manager.
        /// </summary>
        protected override System.Type GetBOType()
        {
            return typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.Occurrence);
        }

        public System.String ListFormName
        {
            get
            {
                return OccurencesListFormName;
            }
        }

        public System.String DetailsFormName
        {
            get
            {
                return OccurrenceDetailsFormName;
            } 
        }

        public CommonTypes.GroupEditFieldList GetGroupEditFieldList()
        {
            return null;
        }

        public string RootObjectIDPath
        {
            get
            {
                return "Occurrence.ID";
            }
        }

        public void ListsUpdated(string[] listNames)
        {
            foreach (string listName in listNames)
            {
               
            }            
        }

        #endregion

        #region IPLUGIN implementation

        /// <summary>
        /// Beginning of startup of plugin
        /// </summary>        
        public void BeginInit()
        {
        }

        /// <summary>
        /// End of first-pass startup of plugin
        /// </summary>
        public void EndInit()
        {


        }

        /// <summary>
        /// The order matters: the host control is stored before any settings are read, the tile and
        /// windows are registered, and ModuleInitialiser runs last.
        /// </summary>
        public override void Initialise(NewCommonInterfaces.IHost host)
        {
            base.Initialise(host);
            // Must be assigned before GetModuleSettings below, because that call may create the
            // shared cache from mControl.
            mControl = host.Control;            

            //Perform initialisation - including registring windows.

            // Register Tiles
            Assembly currentAssembly = this.GetType().Assembly; 

            // Maps the tile type in this assembly to the OCCURRENCES module key; the host
            // registers it under "Occurrences.OccurrencesTile".
            NewCommonClient.TileFactory.TileMapItem mapItem =
                new NewCommonClient.TileFactory.TileMapItem(currentAssembly.FullName,
                typeof(OccurrencesTile).FullName,
                Bacchus.BusinessObjects.CommonTypes.ModuleKey.OCCURRENCES);
            NewCommonClient.TileFactory.TileMap map = new NewCommonClient.TileFactory.TileMap();
            map.Add(mapItem, "Occurrences.OccurrencesTile");
            host.RegisterTiles(map);          

            // set the MRU for this entity from the settings
            O.OccurrenceSettings settings = GetModuleSettings() as O.OccurrenceSettings;
            // Settings are expected to exist here, and the MRU loop below dereferences them.
            Trace.Assert(settings != null);
            G.MRU.MRUCollection mruList = G.WindowManagement.WindowManager.Instance.GetMRUList(GetBOType());
            if (mruList != null)
            {
                // Saved items are added in their stored order, each by description and key.
                foreach (Bacchus.BusinessObjects.Core.MRUItem mruItem in settings.MRUList)
                {
                    if (mruList != null) mruList.Add(mruItem.Description, mruItem.Key);
                }
            }

            // Describe the windows in this module (and its dependency) to the window registration
            G.WindowRegistration.WindowMap windowMap = new G.WindowRegistration.WindowMap();
            // Each window map item ties a form type to the full name of the business object type
            // that the form shows.
            windowMap.Add
                (OccurrencesModule.OccurencesListFormName,
                new G.WindowRegistration.WindowMapItem(currentAssembly, typeof(OccurrenceListForm).FullName, typeof(O.OccurrencesList).FullName));

            windowMap.Add
                (OccurrencesModule.OccurrenceDetailsFormName,
                new G.WindowRegistration.WindowMapItem(currentAssembly, typeof(OccurrenceDetailsForm).FullName, typeof(O.Occurrence).FullName));

            G.WindowRegistration.WindowFactory.Instance.RegisterWindows(windowMap);                       
            
            // Register all BO to Editor Mapping For Managed Lists
            ILF.Instance.RegisterEditor(typeof(O.ReportType).Name, typeof(Lsocc.EditOccurrenceTypeDialog));
            ILF.Instance.RegisterEditor(typeof(O.Classification.ClassificationItem).Name, typeof(Lsocc.EditClassificationItemDialog));
            ILF.Instance.RegisterEditor(typeof(O.OccurrenceIncidentStageType).Name, typeof(Lsocc.EditIncidentStageTypeDialog));
            ILF.Instance.RegisterEditor(typeof(Bacchus.BusinessObjects.Core.ReferenceLists.ReferenceListItem).Name, typeof(Lsocc.UserDefinedManagedListItemDialog));

            // Initialise - any other non cached or data based settings
            ModuleInitialiser.Instance.Initialise(host);
        }

        public override void FinalizePlugin()
        {
            base.FinalizePlugin();

            // ModuleInitialiser is uninitialised before the MRU list is written back.
            ModuleInitialiser.Instance.Uninitialise();

            // Persist the MRU list to the settings
            O.OccurrenceSettings settings = GetModuleSettings() as O.OccurrenceSettings;
            if (settings != null)
            {
                // The saved list is cleared and rebuilt from the window manager; if the window
                // manager has no MRU list for this type, the saved list is left empty.
                settings.MRUList.Clear();
                G.MRU.MRUCollection mruList = G.WindowManagement.WindowManager.Instance.GetMRUList(GetBOType());
                if (mruList != null)
                {
                    foreach (G.MRU.MRUEntry entry in mruList)
                    {
                        settings.MRUList.Add(new Bacchus.BusinessObjects.Core.MRUItem(entry.DisplayName, entry.Key));
                    }
                }
            }
            // Disconnects the shared cache as the last shutdown step.
            mOccurrencesModuleListCache.Disconnect();

        }

        #endregion

        #region IPlugin2 Members

        public void PostInitialise(NewCommonInterfaces.IHost host)
        {
            // Initialises the shared cache, creating it first if no earlier call has done so.
            OccurrencesModuleListCache.Initialise();
        }

        public short AccessSecurityID
        {
            get
            {
                return 4001;
            }
        }

        public string GetDisplayName()
        {
            return DisplayName;
        }

        public override string ToString()
        {
            // Returns the customised display label, so the module appears by that label wherever
            // it is converted to text.
            return GetDisplayName();
        }

        public int GetModuleKey()
        {
            return (int)BusinessObjects.CommonTypes.ModuleKey.OCCURRENCES;
        }

        public static string DisplayName
        {
            // The label is read from the client customisation cache under "Modules.Occurrences" on
            // every access.
            get { return OblaVo.Bacchus.Common.Customisation.ClientCustomisationCache.Instance.GetLabel("Modules.Occurrences"); }
        }

        #endregion

        #region IWindowedListUpdateClient Members

        public void ListsUpdated(DateTime windowStart, string[] listNames)
        {
            // Passes the window start time and the updated list names on to ModuleInitialiser.
            ModuleInitialiser.Instance.ListsUpdated(windowStart, listNames);
        }

        #endregion

        #region IPlugin2 Members

        public IDefaultSettingsPanel GetLaunchPadDefaultSettingsPanel()
        {
            return null;
        }

        #endregion
    }
}
