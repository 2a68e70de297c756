// Stand-in for the host application's host window: the host object the plug-in modules receive.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.NewCommonClient.TileFactory;
using OblaVo.Bacchus.NewCommonInterfaces;

namespace OblaVo.Bacchus.HostStandIn
{
    /// <summary>
    /// The host: loads plug-in modules (BeginInit, Initialise, EndInit, then PostInitialise), keeps the tiles
    /// they register and shows them in its main window, passes list updates and custom merges to the modules,
    /// and offers the window and wizard lookups of the older (legacy) non-conformance module, a plain stand-in
    /// (OblaVo.Bacchus.Windows.Incidents.NonConformanceModule).
    /// </summary>
    public class Host : IHost, ISharedDataListCache
    {
        private readonly HostMainForm mMainForm;
        private readonly List<IPlugin> mPlugins = new List<IPlugin>();
        private readonly TileMap mTiles = new TileMap();
        private readonly Dictionary<string, Type> mManagedListControllers = new Dictionary<string, Type>(StringComparer.Ordinal);
        private readonly HashSet<string> mSharedLists = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        private readonly HashSet<Form> mShownForms = new HashSet<Form>();

        public Host()
        {
            OblaVo.Bacchus.Windows.Incidents.NonConformanceModule.Load(this);
            mMainForm = new HostMainForm(this);
            Application.Idle += KeepShownForms;
        }

        public event ListUpdatedEventHandler ListUpdated;
        public event EventHandler<CustomObjectMergeEventArgs> CustomMerge;

        /// <summary>Raised after a module registered tiles.</summary>
        public event EventHandler TilesChanged;

        /// <summary>The main window; it is the host's UI control.</summary>
        public HostMainForm MainForm
        {
            get { return mMainForm; }
        }

        public Control Control
        {
            get { return mMainForm; }
        }

        public GetWindowDelegate GetLegacyWindowDelegate { get; set; }
        public GetWindowDelegate GetNewWindowDelegate { get; set; }
        public GetWizardDelegate GetWizardDelegate { get; set; }
        public object NewWindowManager { get; set; }

        /// <summary>The loaded modules, in load order.</summary>
        public IList<IPlugin> Plugins
        {
            get { return mPlugins.AsReadOnly(); }
        }

        /// <summary>The registered tiles.</summary>
        public TileMap Tiles
        {
            get { return mTiles; }
        }

        /// <summary>Creates a host, loads the modules, runs the main window until it closes, then ends the modules.</summary>
        public static void Run(params IPlugin[] plugins)
        {
            Host host = new Host();
            host.LoadPlugins(plugins);
            try
            {
                Application.Run(host.MainForm);
            }
            finally
            {
                host.UnloadPlugins();
                host.DisposeWindows();
            }
        }

        /// <summary>Loads modules: initialises each, then lets each finish (PostInitialise), then shows the tiles.</summary>
        public void LoadPlugins(params IPlugin[] plugins)
        {
            // The host's own managed lists (the modules register their reference and classification lists).
            ListFactory.Instance.Register("Occurrence types", typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.ReportType),
                typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.ReportTypesList), OblaVo.Bacchus.BusinessObjects.CommonTypes.ModuleKey.OCCURRENCES, true, "ReportType");
            ListFactory.Instance.Register("Incident stage types", typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceIncidentStageType),
                typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceIncidentStageTypesList), OblaVo.Bacchus.BusinessObjects.CommonTypes.ModuleKey.modOccurrenceIncidents, true, "OccurrenceIncidentStageType");
            ListFactory.Instance.Register("Incident priorities", typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceIncidentPriority),
                typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.OccurrenceIncidentPrioritiesList), OblaVo.Bacchus.BusinessObjects.CommonTypes.ModuleKey.modOccurrenceIncidents, true, "OccurrenceIncidentPriority");
            ListFactory.Instance.Register("Incident cost categories", typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.IncidentCostCategory),
                typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.IncidentCostCategoriesList), OblaVo.Bacchus.BusinessObjects.CommonTypes.ModuleKey.modOccurrenceIncidents, true, "IncidentCostCategory");
            ListFactory.Instance.Register("Currencies", typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.Currency),
                typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.CurrenciesList), OblaVo.Bacchus.BusinessObjects.CommonTypes.ModuleKey.modOccurrenceIncidents, true, "Currency");
            ListFactory.Instance.Register("Field categories", typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.FieldCategory),
                typeof(OblaVo.Bacchus.BusinessObjects.Occurrences.FieldCategoriesList), OblaVo.Bacchus.BusinessObjects.CommonTypes.ModuleKey.OCCURRENCES, true, "FieldCategory");
            foreach (IPlugin plugin in plugins)
            {
                plugin.BeginInit();
                plugin.Initialise(this);
                plugin.EndInit();
                mPlugins.Add(plugin);
            }
            foreach (IPlugin plugin in plugins)
            {
                IPlugin2 plugin2 = plugin as IPlugin2;
                if (plugin2 != null)
                {
                    plugin2.PostInitialise(this);
                }
            }
            mMainForm.RefreshAdministration();
            // Like the server's change notices: each changed list (store table) is passed to the modules with
            // the window since the previous notice; the modules queue their updates on the host window.
            IntPtr handle = mMainForm.Handle;
            mListWindowEnd = DateTime.Now;
            OblaVo.Bacchus.BusinessObjects.Core.ObjectStore.Changed += StoreChanged;
        }

        private DateTime mListWindowEnd;

        private void StoreChanged(object sender, OblaVo.Bacchus.BusinessObjects.Core.StoreChangedEventArgs e)
        {
            // The modules pick the lists they keep (field definitions, standard events, ...); the lookup lists
            // of the table are refreshed through ListUpdated.
            DateTime windowStart = mListWindowEnd;
            mListWindowEnd = DateTime.Now;
            ListUpdatedEventHandler handler = ListUpdated;
            if (handler != null)
            {
                handler(this, new[] { e.Table });
            }
            foreach (IPlugin2 plugin in mPlugins.OfType<IPlugin2>())
            {
                plugin.ListsUpdated(windowStart, new[] { e.Table });
            }
        }

        /// <summary>Ends the modules (FinalizePlugin), last loaded first.</summary>
        public void UnloadPlugins()
        {
            for (int i = mPlugins.Count - 1; i >= 0; i--)
            {
                mPlugins[i].FinalizePlugin();
            }
            mPlugins.Clear();
        }

        /// <summary>Keeps the windows shown, to dispose at the end those left undisposed once hidden.</summary>
        private void KeepShownForms(object sender, EventArgs e)
        {
            mShownForms.RemoveWhere(form => form.IsDisposed);
            mShownForms.UnionWith(Application.OpenForms.Cast<Form>());
        }

        /// <summary>
        /// Disposes what the host and the modules leave alive when the program ends (windows hidden but not
        /// disposed, such as the managed-list windows kept for reuse and dialogs, the settings panels shown, the
        /// main window), so that no control is left to the finalizer thread.
        /// </summary>
        public void DisposeWindows()
        {
            Application.Idle -= KeepShownForms;
            foreach (Form form in mShownForms)
            {
                form.Dispose();
            }
            mMainForm.Administration.DisposeSettingsPanels();
            mMainForm.Dispose();
        }

        public void RegisterTiles(TileMap tileMap)
        {
            if (tileMap == null)
            {
                throw new ArgumentNullException("tileMap");
            }
            foreach (KeyValuePair<string, TileMapItem> pair in tileMap)
            {
                mTiles.Add(pair.Value, pair.Key);
                mMainForm.AddTile(pair.Key, pair.Value);
            }
            EventHandler handler = TilesChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>Tells the modules that managed lists changed.</summary>
        public void RaiseListsUpdated(params string[] listNames)
        {
            ListUpdatedEventHandler handler = ListUpdated;
            if (handler != null)
            {
                handler(this, listNames);
            }
            NotifyListsUpdated(DateTime.Now, listNames);
        }

        private void NotifyListsUpdated(DateTime windowStart, string[] listNames)
        {
            foreach (IPlugin plugin in mPlugins)
            {
                IWindowedListUpdateClient client = plugin as IWindowedListUpdateClient;
                if (client != null)
                {
                    client.ListsUpdated(listNames);
                }
                IPlugin2 plugin2 = plugin as IPlugin2;
                if (plugin2 != null)
                {
                    plugin2.ListsUpdated(windowStart, listNames);
                }
            }
        }

        /// <summary>Lets the modules add their objects to a fetched object; returns what they added.</summary>
        public object[] MergeCustomObjects(object fetchedObject)
        {
            CustomObjectMergeEventArgs args = new CustomObjectMergeEventArgs(fetchedObject);
            EventHandler<CustomObjectMergeEventArgs> handler = CustomMerge;
            if (handler != null)
            {
                handler(this, args);
            }
            return args.CustomObjectsToMerge ?? new object[0];
        }

        /// <summary>Opens a module window by key through the lookup the modules gave the host.</summary>
        public ICommonDataForm GetWindow(string key, object additionalData)
        {
            GetWindowDelegate getWindow = GetNewWindowDelegate;
            return getWindow != null ? getWindow(key, additionalData) : null;
        }

        /// <summary>Uses a controller class for the managed lists whose items are of the named type.</summary>
        public void RegisterManagedListController(string itemTypeName, Type controllerType)
        {
            mManagedListControllers[itemTypeName] = controllerType;
        }

        /// <summary>The controller class registered for the item type, or null.</summary>
        public Type GetManagedListController(string itemTypeName)
        {
            Type type;
            return mManagedListControllers.TryGetValue(itemTypeName, out type) ? type : null;
        }

        /// <summary>Marks a list as shared by the host.</summary>
        public void AddSharedList(string listName)
        {
            mSharedLists.Add(listName);
        }

        public bool Contains(string listName)
        {
            return listName != null && mSharedLists.Contains(listName);
        }

        /// <summary>The wizards the host offers (the stored ones).</summary>
        public System.ComponentModel.IBindingList Wizards
        {
            get { return OblaVo.Bacchus.Windows.Incidents.NonConformanceModule.Wizards; }
        }

        /// <summary>The assemblies of the loaded modules.</summary>
        public IEnumerable<Assembly> PluginAssemblies
        {
            get { return mPlugins.Select(p => p.GetType().Assembly).Distinct(); }
        }
    }
}
