// Stand-in for the host application's framework: the store of object descriptors.
using System;
using System.Collections.Generic;
using System.Reflection;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.CommonTypes;

namespace OblaVo.Bacchus.Common.Customisation
{
    /// <summary>
    /// Object descriptors by name. A descriptor not added yet is made on first request: for a managed list
    /// key ("ReferenceListItem-7") from the list's registration, for a business object name ("Occurrence")
    /// from the public properties of the business object class of that name.
    /// </summary>
    public class ObjectDescriptorStore
    {
        private static readonly ObjectDescriptorStore sInstance = new ObjectDescriptorStore();
        private readonly Dictionary<string, BusinessObjectDescriptor> mDescriptors = new Dictionary<string, BusinessObjectDescriptor>(StringComparer.OrdinalIgnoreCase);

        public static ObjectDescriptorStore Instance
        {
            get { return sInstance; }
        }

        /// <summary>Adds (or replaces) a descriptor; returns it.</summary>
        public BusinessObjectDescriptor Add(BusinessObjectDescriptor descriptor)
        {
            if (descriptor == null)
            {
                throw new ArgumentNullException("descriptor");
            }
            lock (mDescriptors)
            {
                mDescriptors[descriptor.Name] = descriptor;
            }
            return descriptor;
        }

        public bool Contains(string name)
        {
            lock (mDescriptors)
            {
                return name != null && mDescriptors.ContainsKey(name);
            }
        }

        /// <summary>The descriptor of that name; made on first request; null when nothing has that name.</summary>
        public BusinessObjectDescriptor GetObjectDescriptor(string name)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            lock (mDescriptors)
            {
                BusinessObjectDescriptor descriptor;
                if (mDescriptors.TryGetValue(name, out descriptor))
                {
                    return descriptor;
                }
            }
            BusinessObjectDescriptor made = FromManagedList(name) ?? FromObjectType(name);
            return made != null ? Add(made) : null;
        }

        private static BusinessObjectDescriptor FromManagedList(string name)
        {
            ManagedListDescriptor list = ListFactory.Instance.GetManagedListDescriptorByKey(name);
            if (list == null)
            {
                return null;
            }
            BusinessObjectDescriptor descriptor = Describe(name, list.ItemType);
            descriptor.SelectStyle = ObjectSelectStyle.List;
            return descriptor;
        }

        private static BusinessObjectDescriptor FromObjectType(string name)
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
                    if (type != null && type.Name == name && type.IsClass && type.Namespace != null
                        && type.Namespace.Contains(".BusinessObjects"))
                    {
                        return Describe(name, type);
                    }
                }
            }
            return null;
        }

        private static BusinessObjectDescriptor Describe(string name, Type type)
        {
            BusinessObjectDescriptor descriptor = new BusinessObjectDescriptor(name, ObjectSelectStyle.None);
            descriptor.ObjectType = type;
            foreach (PropertyInfo property in type.GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.GetIndexParameters().Length != 0)
                {
                    continue;
                }
                Type propertyType = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
                FieldDataType dataType;
                if (propertyType == typeof(string) || propertyType == typeof(Guid))
                {
                    dataType = FieldDataType.String;
                }
                else if (propertyType == typeof(bool))
                {
                    dataType = FieldDataType.Boolean;
                }
                else if (propertyType == typeof(DateTime))
                {
                    dataType = FieldDataType.DateTime;
                }
                else if (propertyType.IsPrimitive || propertyType == typeof(decimal) || propertyType.IsEnum)
                {
                    dataType = FieldDataType.Numeric;
                }
                else
                {
                    continue;
                }
                BusinessObjectFieldDescriptor field = new BusinessObjectFieldDescriptor(property.Name);
                field.DataType = dataType;
                field.Caption = ClientCustomisationCache.Instance.GetLabel(name + "." + property.Name);
                descriptor.Fields.Add(property.Name, field);
            }
            if (descriptor.Fields["Name"] == null && descriptor.Fields["Description"] != null)
            {
                descriptor.LookupListDisplayMember = "Description";
                descriptor.DisplayColumns = new[] { "Description" };
            }
            return descriptor;
        }
    }
}
