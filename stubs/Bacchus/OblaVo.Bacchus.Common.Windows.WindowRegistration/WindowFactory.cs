// Stand-in for the host application's framework: the registry of the application's windows (key -> form and object type).
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Common.Windows.WindowRegistration
{
    /// <summary>A window of a module: the assembly, the form class and the class of the object it shows.</summary>
    public class WindowMapItem
    {
        public WindowMapItem(Assembly assembly, string formTypeName, string businessObjectTypeName)
        {
            Assembly = assembly;
            FormTypeName = formTypeName;
            BusinessObjectTypeName = businessObjectTypeName;
        }

        public Assembly Assembly { get; private set; }

        public string FormTypeName { get; private set; }

        public string BusinessObjectTypeName { get; private set; }

        /// <summary>The form class.</summary>
        public Type FormType
        {
            get { return ResolveType(FormTypeName); }
        }

        /// <summary>The class of the object the form shows.</summary>
        public Type BusinessObjectType
        {
            get { return ResolveType(BusinessObjectTypeName); }
        }

        private Type ResolveType(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Type type = Assembly != null ? Assembly.GetType(name, false) : null;
            if (type != null)
            {
                return type;
            }
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(name, false);
                if (type != null)
                {
                    return type;
                }
            }
            return null;
        }
    }

    /// <summary>The windows of a module by key.</summary>
    public class WindowMap : Dictionary<string, WindowMapItem>
    {
        public WindowMap()
            : base(StringComparer.Ordinal)
        {
        }
    }

    /// <summary>
    /// All registered windows of the application. Modules register their window maps; windows are
    /// created by reflection from the form class.
    /// </summary>
    public class WindowFactory
    {
        private static readonly WindowFactory sInstance = new WindowFactory();
        private readonly Dictionary<string, WindowMapItem> mWindows = new Dictionary<string, WindowMapItem>(StringComparer.Ordinal);

        public static WindowFactory Instance
        {
            get { return sInstance; }
        }

        /// <summary>Adds (or replaces) the windows of a map.</summary>
        public void RegisterWindows(WindowMap windowMap)
        {
            if (windowMap == null)
            {
                return;
            }
            lock (mWindows)
            {
                foreach (KeyValuePair<string, WindowMapItem> pair in windowMap)
                {
                    mWindows[pair.Key] = pair.Value;
                }
            }
        }

        /// <summary>Removes the windows of a map.</summary>
        public void UnregisterWindows(WindowMap windowMap)
        {
            if (windowMap == null)
            {
                return;
            }
            lock (mWindows)
            {
                foreach (string key in windowMap.Keys)
                {
                    mWindows.Remove(key);
                }
            }
        }

        /// <summary>True when a window is registered under the key.</summary>
        public bool WindowExists(string key)
        {
            return GetMapItem(key) != null;
        }

        /// <summary>The registration of a key, or null.</summary>
        public WindowMapItem GetMapItem(string key)
        {
            if (key == null)
            {
                return null;
            }
            lock (mWindows)
            {
                WindowMapItem item;
                return mWindows.TryGetValue(key, out item) ? item : null;
            }
        }

        /// <summary>The keys registered.</summary>
        public IList<string> GetKeys()
        {
            lock (mWindows)
            {
                return new List<string>(mWindows.Keys);
            }
        }

        /// <summary>The class of the object the window of the key shows, or null.</summary>
        public Type GetBusinessObjectType(string key)
        {
            WindowMapItem item = GetMapItem(key);
            return item != null ? item.BusinessObjectType : null;
        }

        /// <summary>The keys of the windows that show objects of the type.</summary>
        public IList<string> GetKeysForBusinessObjectType(Type type)
        {
            List<string> keys = new List<string>();
            lock (mWindows)
            {
                foreach (KeyValuePair<string, WindowMapItem> pair in mWindows)
                {
                    if (type != null && pair.Value.BusinessObjectTypeName == type.FullName)
                    {
                        keys.Add(pair.Key);
                    }
                }
            }
            return keys;
        }

        /// <summary>Creates a new window of the key (null when none is registered).</summary>
        public Form CreateWindow(string key)
        {
            WindowMapItem item = GetMapItem(key);
            if (item == null)
            {
                return null;
            }
            Type formType = item.FormType;
            if (formType == null)
            {
                throw new TypeLoadException("The window class " + item.FormTypeName + " is not loaded.");
            }
            return (Form)Activator.CreateInstance(formType);
        }
    }
}
