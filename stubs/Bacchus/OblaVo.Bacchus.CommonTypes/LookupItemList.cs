// Stand-in for the host application's framework: a lookup list as ID/Name items, optionally headed by an "all" item.
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;

namespace OblaVo.Bacchus.CommonTypes
{
    /// <summary>One entry of a lookup: its ID, its name and the source item.</summary>
    public class LookupItem
    {
        public LookupItem(int id, string name, object item)
        {
            ID = id;
            Name = name;
            Item = item;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }

        /// <summary>The source item; null for the "all" entry.</summary>
        public object Item { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>
    /// The items of a lookup list (business objects with ID and Name/Description, or name/value pairs) as
    /// ID/Name entries, with an optional first entry (e.g. "All") of ID -1 or a given ID.
    /// </summary>
    public class LookupItemList : BindingList<LookupItem>
    {
        /// <summary>The ID of the "all" entry unless another is given.</summary>
        public const int AllItemID = -1;

        public LookupItemList(IEnumerable list) : this(list, null, AllItemID)
        {
        }

        public LookupItemList(IEnumerable list, string allItemLabel) : this(list, allItemLabel, AllItemID)
        {
        }

        public LookupItemList(IEnumerable list, string allItemLabel, int allItemID)
        {
            if (allItemLabel != null)
            {
                Add(new LookupItem(allItemID, allItemLabel, null));
            }
            if (list == null)
            {
                return;
            }
            foreach (object item in list)
            {
                if (item != null)
                {
                    Add(new LookupItem(ReadID(item), ReadName(item), item));
                }
            }
        }

        /// <summary>The entry with the ID, or null.</summary>
        public LookupItem GetItemByID(int id)
        {
            foreach (LookupItem item in this)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }

        private static int ReadID(object item)
        {
            object value = Read(item, "ID") ?? Read(item, "Value") ?? Read(item, "Key");
            int id;
            return value != null && int.TryParse(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture), out id) ? id : 0;
        }

        private static string ReadName(object item)
        {
            object value = Read(item, "Name") ?? Read(item, "Description") ?? Read(item, "DisplayName");
            if (value == null)
            {
                object key = Read(item, "Key");
                value = key is string ? key : item;
            }
            return Convert.ToString(value);
        }

        private static object Read(object item, string propertyName)
        {
            PropertyInfo property = item.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            return property != null && property.GetIndexParameters().Length == 0 ? property.GetValue(item, null) : null;
        }
    }
}
