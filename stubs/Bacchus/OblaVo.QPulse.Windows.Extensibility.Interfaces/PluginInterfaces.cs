// Stand-in for the host application's framework: the interfaces between external plug-ins and the windows that host them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OblaVo.QPulse.Windows.Extensibility.Interfaces
{
    /// <summary>An external plug-in shown as a panel of a window.</summary>
    public interface IQPulsePlugin
    {
        /// <summary>Identifies the plug-in's data in the data storage.</summary>
        Guid IntegrationId { get; }

        string Title { get; }
        Image HeaderImage { get; }

        /// <summary>The plug-in's view.</summary>
        UserControl PluginView { get; }

        /// <summary>True when the plug-in has data for the current object.</summary>
        bool HasData { get; }

        /// <summary>Gives the plug-in its controller (its access to the host).</summary>
        void Initialise(IQPulsePluginController controller);

        /// <summary>The current object is about to change.</summary>
        void DataChanging();

        /// <summary>The current object changed.</summary>
        void DataChanged();
    }

    /// <summary>The signed-in user as a plug-in sees it.</summary>
    public interface IQPulsePluginUserIdentity
    {
        int UserID { get; }
        string UserName { get; }
        string FullName { get; }
    }

    /// <summary>The current object's values by property name.</summary>
    public interface IQPulseQueryableDto
    {
        IEnumerable<string> PropertyNames { get; }
        object GetValue(string propertyName);
    }

    /// <summary>A stored value of a plug-in.</summary>
    public interface IQPulsePluginDataStorageEntry
    {
        /// <summary>The object the value belongs to ("OccurrenceIncident/12"), or null for global data.</summary>
        string ObjectReferenceKey { get; }
        string Key { get; }
        byte[] Value { get; }
        DateTime Modified { get; }
    }

    /// <summary>Visibility asked by a plug-in.</summary>
    public class QPulsePluginVisibilityChangeEventArgs : EventArgs
    {
        public QPulsePluginVisibilityChangeEventArgs(bool visible)
        {
            Visible = visible;
        }

        public bool Visible { get; private set; }
    }

    public delegate void QPulsePluginVisibilityChangeEventHandler(object sender, QPulsePluginVisibilityChangeEventArgs e);

    /// <summary>An exception a plug-in reported.</summary>
    public class QPulsePluginExceptionEventArgs : EventArgs
    {
        public QPulsePluginExceptionEventArgs(Exception exception)
        {
            PluginException = exception;
        }

        public Exception PluginException { get; private set; }
    }

    public delegate void QPulsePluginExceptionEventHandler(object sender, QPulsePluginExceptionEventArgs e);

    /// <summary>What the host offers a plug-in: identity, current object, data storage and events.</summary>
    public interface IQPulsePluginController
    {
        IQPulsePluginUserIdentity GetCurrentUserAuthentication();
        IQPulseQueryableDto GetCurrentDto();
        bool SetData(string key, byte[] valueData);
        bool SetObjectData(string key, byte[] valueData);
        IEnumerable<IQPulsePluginDataStorageEntry> GetAllData(string key);
        IQPulsePluginDataStorageEntry GetObjectData(string key);
        IEnumerable<IQPulsePluginDataStorageEntry> GetAllObjectData();
        IEnumerable<IQPulsePluginDataStorageEntry> GetAllObjectData(string objectReferenceKey);
        bool DeleteData(string key);
        bool DeleteObjectData(string key);
        bool DeleteObjectData(string objectReferenceKey, string key);
        List<string> GetCurrentContextKeys();
        string GetFriendlyNameForObject(string objectId);
        event EventHandler PluginDataChange;
        void PluginDataChanged();
        bool PluginHasData();
        bool IsAllowedToEdit();
        event QPulsePluginVisibilityChangeEventHandler PluginVisibilityChange;
        void SetPluginVisibility(bool visible);
        event QPulsePluginExceptionEventHandler PluginExceptionThrown;
        void HandlePluginException(Exception ex);
    }

    /// <summary>A window that shows plug-in panels.</summary>
    public interface IQPulsePluginViewContainer
    {
        void AddPluginView(IQPulsePlugin plugin, IQPulsePluginController controller);
    }

    /// <summary>Finds the plug-ins to load.</summary>
    public interface IQPulsePluginFinder
    {
        IList<IQPulsePlugin> FindPlugins();
    }
}
