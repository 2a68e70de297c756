// Stand-in for the application's business objects: the typed lists grids and filters read a business object type's properties from.
using System;
using System.ComponentModel;

namespace OblaVo.CommonStructures
{
    /// <summary>Asks for (and may receive) a typed list of an object type.</summary>
    public class ObjectTypedListEventArgs : EventArgs
    {
        public ObjectTypedListEventArgs(Type objectType)
        {
            ObjectType = objectType;
        }

        /// <summary>The business object type asked about.</summary>
        public Type ObjectType { get; private set; }

        /// <summary>A list whose item properties describe the type (set by a handler).</summary>
        public TypedList ObjectTypedList { get; set; }
    }

    /// <summary>Gives typed lists of business object types; modules may replace them (to add dynamic fields).</summary>
    public class BusinessObjectTypeFactory
    {
        private static readonly BusinessObjectTypeFactory mInstance = new BusinessObjectTypeFactory();

        public static BusinessObjectTypeFactory Instance
        {
            get { return mInstance; }
        }

        /// <summary>Raised when a typed list of a type is wanted; a handler may supply it.</summary>
        public event EventHandler<ObjectTypedListEventArgs> ReplaceTypedList;

        /// <summary>The typed list of the type: a module's replacement, else one of the type's own properties.</summary>
        public TypedList GetTypedList(Type objectType)
        {
            ObjectTypedListEventArgs e = new ObjectTypedListEventArgs(objectType);
            EventHandler<ObjectTypedListEventArgs> handler = ReplaceTypedList;
            if (handler != null)
            {
                handler(this, e);
            }
            return e.ObjectTypedList ?? new TypedList(objectType);
        }

        /// <summary>The properties of the type as the typed list shows them.</summary>
        public PropertyDescriptorCollection GetProperties(Type objectType)
        {
            return GetTypedList(objectType).GetItemProperties(null);
        }
    }
}
