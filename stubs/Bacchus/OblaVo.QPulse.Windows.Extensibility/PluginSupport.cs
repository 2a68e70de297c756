// Stand-in for the host application's framework: plug-in support types (identity, current-object view, stored entries, errors, finder).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using OblaVo.QPulse.Windows.Extensibility.Interfaces;
using QPulseDataServices.Contracts.Service;

namespace OblaVo.QPulse.Windows.Extensibility
{
    /// <summary>The signed-in user, for plug-ins.</summary>
    public class QPulsePluginUserIdentity : IQPulsePluginUserIdentity
    {
        public QPulsePluginUserIdentity()
        {
            UserID = OblaVo.Bacchus.IdentityUtils.GetCurrentUserID();
            UserName = OblaVo.Bacchus.IdentityUtils.GetCurrentUserName();
            FullName = OblaVo.Bacchus.IdentityUtils.GetCurrentUserFullName();
        }

        public int UserID { get; private set; }
        public string UserName { get; private set; }
        public string FullName { get; private set; }
    }

    /// <summary>Reads the public properties of an object by name.</summary>
    public class QPulseQueryableDto : IQPulseQueryableDto
    {
        private readonly object mSource;

        public QPulseQueryableDto(object source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            mSource = source;
        }

        public IEnumerable<string> PropertyNames
        {
            get
            {
                foreach (PropertyInfo property in mSource.GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
                {
                    if (property.GetIndexParameters().Length == 0)
                    {
                        yield return property.Name;
                    }
                }
            }
        }

        public object GetValue(string propertyName)
        {
            PropertyInfo property = mSource.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (property == null || property.GetIndexParameters().Length != 0)
            {
                throw new ArgumentException("No property " + propertyName, "propertyName");
            }
            return property.GetValue(mSource, null);
        }
    }

    /// <summary>A stored entry as a plug-in sees it.</summary>
    public class DataStorageEntryDto : IQPulsePluginDataStorageEntry
    {
        public DataStorageEntryDto(DataStorageEntry entry)
        {
            if (entry == null)
            {
                throw new ArgumentNullException("entry");
            }
            ObjectReferenceKey = entry.ReferenceID;
            Key = entry.ExternalReferenceID;
            Value = entry.Value;
            Modified = entry.Modified;
        }

        public string ObjectReferenceKey { get; private set; }
        public string Key { get; private set; }
        public byte[] Value { get; private set; }
        public DateTime Modified { get; private set; }
    }

    /// <summary>A data-storage call failed.</summary>
    [Serializable]
    public class DataStorageException : Exception
    {
        public DataStorageException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>Turns failures of the data-storage client into DataStorageException.</summary>
    public static class DataStorageExceptionMapper
    {
        public static Exception MapException(Exception exception)
        {
            if (exception is DataStorageException)
            {
                return exception;
            }
            return new DataStorageException("The plug-in data storage failed: " + exception.Message, exception);
        }
    }

    /// <summary>A plug-in could not be initialised.</summary>
    [Serializable]
    public class PluginInitialisationException : Exception
    {
        public PluginInitialisationException(string message, Exception innerException) : base(message, innerException)
        {
        }
    }

    /// <summary>
    /// Finds plug-ins in a folder (relative to the application folder): every public, non-abstract class
    /// with a parameterless constructor that implements IQPulsePlugin, in the folder's assemblies. A
    /// missing folder has no plug-ins.
    /// </summary>
    public class QPulsePluginFinder : IQPulsePluginFinder
    {
        public QPulsePluginFinder(string pluginFolder)
        {
            PluginFolder = pluginFolder;
        }

        public string PluginFolder { get; private set; }

        public IList<IQPulsePlugin> FindPlugins()
        {
            List<IQPulsePlugin> plugins = new List<IQPulsePlugin>();
            string folder = Path.IsPathRooted(PluginFolder) ? PluginFolder : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, PluginFolder);
            if (!Directory.Exists(folder))
            {
                return plugins;
            }
            string[] files = Directory.GetFiles(folder, "*.dll");
            Array.Sort(files, StringComparer.OrdinalIgnoreCase);
            foreach (string file in files)
            {
                Assembly assembly = Assembly.LoadFrom(file);
                foreach (Type type in assembly.GetExportedTypes())
                {
                    if (type.IsClass && !type.IsAbstract && typeof(IQPulsePlugin).IsAssignableFrom(type) && type.GetConstructor(Type.EmptyTypes) != null)
                    {
                        plugins.Add((IQPulsePlugin)Activator.CreateInstance(type));
                    }
                }
            }
            return plugins;
        }
    }
}
