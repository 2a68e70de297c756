// Stand-in for the host application's framework: what the host gives a plug-in module.
using System;
using System.Collections.Specialized;
using System.Windows.Forms;
using OblaVo.Bacchus.NewCommonClient.TileFactory;

namespace OblaVo.Bacchus.NewCommonInterfaces
{
    /// <summary>A window the host or a module can hand out.</summary>
    public interface ICommonDataForm
    {
        /// <summary>True when the asked-for window exists (is registered or open).</summary>
        bool WindowExists { get; }
    }

    /// <summary>Answer to "does this window exist?" requests.</summary>
    public class WindowExistsResult : ICommonDataForm
    {
        public bool WindowExists { get; set; }
    }

    /// <summary>A wizard the host runs for a module.</summary>
    public interface IDynamicWizardForm
    {
        /// <summary>The object the wizard saved, or null.</summary>
        object SavedObject { get; }

        /// <summary>True when the user asked to open the saved object.</summary>
        bool ViewFinishedObject { get; }
    }

    /// <summary>Gets a window by key; additionalData selects which (an ID, an object, ...).</summary>
    public delegate ICommonDataForm GetWindowDelegate(string key, object additionalData);

    /// <summary>Gets a wizard for the given settings.</summary>
    public delegate IDynamicWizardForm GetWizardDelegate(ListDictionary dictionary);

    /// <summary>Tells that managed lists changed.</summary>
    public delegate void ListUpdatedEventHandler(object sender, string[] listNames);

    /// <summary>Lets modules add their own objects to a fetched object before it is merged.</summary>
    public class CustomObjectMergeEventArgs : EventArgs
    {
        public CustomObjectMergeEventArgs(object fetchedObject)
        {
            FetchedObject = fetchedObject;
        }

        /// <summary>The object the host fetched.</summary>
        public object FetchedObject { get; private set; }

        /// <summary>Objects the module wants merged with it.</summary>
        public object[] CustomObjectsToMerge { get; set; }
    }

    /// <summary>Lists the host shares between modules.</summary>
    public interface ISharedDataListCache
    {
        /// <summary>True when the host holds a list of that name.</summary>
        bool Contains(string listName);

        /// <summary>The wizards the host offers (for raising findings).</summary>
        System.ComponentModel.IBindingList Wizards { get; }
    }

    /// <summary>A module's cache of lists, folders and metrics for its tile.</summary>
    public interface IModuleListCache
    {
        void Initialise();
        void Disconnect();
        void UpdateList(string listName);
    }

    /// <summary>The host application as a plug-in module sees it.</summary>
    public interface IHost
    {
        /// <summary>A control on the host's UI thread (for marshalling).</summary>
        Control Control { get; }

        /// <summary>Adds launchpad tiles.</summary>
        void RegisterTiles(TileMap tileMap);

        /// <summary>Raised when managed lists changed.</summary>
        event ListUpdatedEventHandler ListUpdated;

        /// <summary>Raised before a fetched object is merged, so modules can add their objects.</summary>
        event EventHandler<CustomObjectMergeEventArgs> CustomMerge;

        /// <summary>Gets windows of the older modules.</summary>
        GetWindowDelegate GetLegacyWindowDelegate { get; set; }

        /// <summary>Gets windows of the modules; a module sets it to its window lookup.</summary>
        GetWindowDelegate GetNewWindowDelegate { get; set; }

        /// <summary>Gets wizards.</summary>
        GetWizardDelegate GetWizardDelegate { get; set; }

        /// <summary>The window manager the modules open windows with.</summary>
        object NewWindowManager { get; set; }
    }

    /// <summary>A plug-in module.</summary>
    public interface IPlugin
    {
        void BeginInit();
        void Initialise(IHost host);
        void EndInit();
        void FinalizePlugin();
        string GetDisplayName();
        int GetModuleKey();
        string ListFormName { get; }
        string DetailsFormName { get; }
    }
}
