// Stand-in for the host application's framework: reads the business-object metadata of named assemblies.
using System;
using System.Reflection;

namespace OblaVo.Bacchus.Common.Customisation
{
    /// <summary>
    /// Adds to the object descriptor store a descriptor for each business object class of the named
    /// business-object assemblies. Here every business object stands in one assembly, so an assembly
    /// name ("Bacchus.BusinessObjects.Occurrences") is matched by the namespace of that name under OblaVo.
    /// </summary>
    public static class BacchusClientMetadataProcessor
    {
        /// <summary>Describes the business object classes of the named assemblies.</summary>
        public static void ProcessAssemblyNames(string[] assemblyNames)
        {
            foreach (string assemblyName in assemblyNames)
            {
                string ns = "OblaVo." + assemblyName;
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
                        if (type != null && type.IsPublic && type.IsClass && !type.IsAbstract && type.Namespace == ns
                            && typeof(Csla.Core.BusinessBase).IsAssignableFrom(type)
                            && !ObjectDescriptorStore.Instance.Contains(type.Name))
                        {
                            ObjectDescriptorStore.Instance.GetObjectDescriptor(type.Name);
                        }
                    }
                }
            }
        }
    }
}
