// Stand-in for the application's business objects: a list of objects of one type, bindable with that type's properties.
using System;
using System.ComponentModel;

namespace OblaVo.CommonStructures
{
    /// <summary>Objects of one type; binding sees the type's properties even when the list is empty.</summary>
    public class TypedList : BindingList<object>, ITypedList
    {
        private readonly Type mItemType;

        public TypedList(Type itemType)
        {
            mItemType = itemType;
        }

        /// <summary>A typed list holding the items of a list.</summary>
        public TypedList(Type itemType, System.Collections.IEnumerable items)
            : this(itemType)
        {
            if (items != null)
            {
                foreach (object item in items)
                {
                    Add(item);
                }
            }
        }

        /// <summary>The type of the items.</summary>
        public Type ItemType
        {
            get { return mItemType; }
        }

        public virtual PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
        {
            return TypeDescriptor.GetProperties(mItemType);
        }

        public virtual string GetListName(PropertyDescriptor[] listAccessors)
        {
            return mItemType.Name;
        }
    }
}
