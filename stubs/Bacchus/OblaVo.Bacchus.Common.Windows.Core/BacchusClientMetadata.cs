// Stand-in for the host application's framework: the client's access to object metadata.
using OblaVo.Bacchus.Common.Customisation;

namespace OblaVo.Bacchus.Common.Windows.Core
{
    /// <summary>Object and field descriptors by name (see ObjectDescriptorStore).</summary>
    public static class BacchusClientMetadata
    {
        public static BusinessObjectDescriptor GetObjectDescriptor(string objectName)
        {
            return ObjectDescriptorStore.Instance.GetObjectDescriptor(objectName);
        }

        /// <summary>The descriptor of a field of an object, or null.</summary>
        public static BusinessObjectFieldDescriptor GetFieldDescriptor(string objectName, string fieldName)
        {
            BusinessObjectDescriptor descriptor = GetObjectDescriptor(objectName);
            return descriptor != null ? descriptor.Fields[fieldName] : null;
        }
    }
}
