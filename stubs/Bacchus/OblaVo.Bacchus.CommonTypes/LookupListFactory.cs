// Stand-in for the host application's framework: creates lookup lists by name.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace OblaVo.Bacchus.CommonTypes
{
    /// <summary>
    /// Creates lookup lists by name. A name can be registered with a creator; otherwise the list class is
    /// found by name among the loaded assemblies ("ReportType" or "ReportTypeLookupList" gives class
    /// ReportTypeLookupList) and fetched through its static Get&lt;ClassName&gt;() method (or another
    /// parameterless static method returning the class), else created with its parameterless constructor.
    /// </summary>
    public class LookupListFactory
    {
        private static readonly LookupListFactory sInstance = new LookupListFactory();
        private readonly Dictionary<string, Func<object>> mCreators = new Dictionary<string, Func<object>>(StringComparer.OrdinalIgnoreCase);

        public static LookupListFactory Instance
        {
            get { return sInstance; }
        }

        /// <summary>Registers how the list of that name is made.</summary>
        public void Register(string listName, Func<object> creator)
        {
            lock (mCreators)
            {
                mCreators[listName] = creator;
            }
        }

        public bool CanCreate(string listName)
        {
            lock (mCreators)
            {
                if (mCreators.ContainsKey(listName))
                {
                    return true;
                }
            }
            return FindListType(listName) != null;
        }

        /// <summary>Fetches a new instance of the named list; null when no list has that name.</summary>
        public object GetLookupList(string listName)
        {
            if (string.IsNullOrEmpty(listName))
            {
                return null;
            }
            Func<object> creator;
            lock (mCreators)
            {
                mCreators.TryGetValue(listName, out creator);
            }
            if (creator != null)
            {
                return creator();
            }
            Type type = FindListType(listName);
            return type != null ? Create(type) : null;
        }

        private static object Create(Type type)
        {
            const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static;
            MethodInfo method = type.GetMethod("Get" + type.Name, flags, null, Type.EmptyTypes, null);
            if (method == null)
            {
                foreach (MethodInfo candidate in type.GetMethods(flags))
                {
                    if (candidate.GetParameters().Length == 0 && type.IsAssignableFrom(candidate.ReturnType) && candidate.Name.StartsWith("Get", StringComparison.Ordinal))
                    {
                        method = candidate;
                        break;
                    }
                }
            }
            if (method != null)
            {
                return method.Invoke(null, null);
            }
            return Activator.CreateInstance(type, true);
        }

        private static Type FindListType(string listName)
        {
            string[] names = listName.EndsWith("List", StringComparison.Ordinal)
                ? new[] { listName }
                : new[] { listName + "LookupList", listName + "List" };
            foreach (string name in names)
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    if (assembly.IsDynamic)
                    {
                        continue;
                    }
                    Type[] types;
                    try
                    {
                        types = assembly.GetTypes();
                    }
                    catch (ReflectionTypeLoadException ex)
                    {
                        types = ex.Types;
                    }
                    foreach (Type type in types)
                    {
                        if (type != null && type.Name == name && type.IsClass && !type.IsAbstract && !type.IsGenericTypeDefinition)
                        {
                            return type;
                        }
                    }
                }
            }
            return null;
        }
    }
}
