// Stand-in for the application's business objects: the register of reference tables (the host's own and the user-defined lists) that list fields link to.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A reference table of the register: one of the host's own lists or a user-defined list.</summary>
    [Serializable]
    public class ROTableInfo
    {
        internal ROTableInfo(ListDefinition definition)
        {
            ID = definition.ID;
            DisplayName = definition.DisplayName;
            FetchContext = "ReferenceListItem";
            SearchableColumnNames = new List<string>(definition.Columns);
        }

        private ROTableInfo(int id, string displayName, string fetchContext)
        {
            ID = id;
            DisplayName = displayName;
            FetchContext = fetchContext;
            SearchableColumnNames = new List<string> { "Name" };
        }

        /// <summary>
        /// The host's own reference tables, with the IDs the register gives them (user-defined lists are
        /// numbered after ListDefinition.LastHostTableID) and their object names as fetch context.
        /// </summary>
        internal static readonly ROTableInfo[] HostTables =
        {
            new ROTableInfo(1, "People", "Person"),
            new ROTableInfo(2, "Equipment", "EquipmentItem"),
            new ROTableInfo(3, "Countries", "Country"),
            new ROTableInfo(4, "Customers", "Customer"),
            new ROTableInfo(5, "Departments", "Department"),
            new ROTableInfo(6, "Suppliers", "Supplier")
        };

        public int ID { get; private set; }
        public string DisplayName { get; private set; }

        /// <summary>"ReferenceListItem" for user-defined lists; the object name of the items of a host table.</summary>
        public string FetchContext { get; private set; }

        public List<string> SearchableColumnNames { get; private set; }

        /// <summary>A user-defined list can be deleted while no field uses it; a host table never.</summary>
        public bool CanDelete
        {
            get { return ID > ListDefinition.LastHostTableID && !UIElementList.GetUIElementList().Contains(ID) && !UsedByField(); }
        }

        private bool UsedByField()
        {
            foreach (UIElement element in UIElementList.GetUIElementList())
            {
                if (element.ListID == ID)
                {
                    return true;
                }
            }
            return false;
        }

        public override string ToString()
        {
            return DisplayName;
        }
    }

    /// <summary>The register of reference tables: the host's tables and the user-defined lists, by name.</summary>
    [Serializable]
    public class ROTableInfoList : BacchusReadOnlyListBase<ROTableInfoList, ROTableInfo>
    {
        private ROTableInfoList()
        {
        }

        public static ROTableInfoList GetROTableInfoList()
        {
            List<ROTableInfo> tables = new List<ROTableInfo>(ROTableInfo.HostTables);
            tables.AddRange(ListDefinition.FetchAllFromStore().ConvertAll(d => new ROTableInfo(d)));
            tables.Sort((a, b) => String.Compare(a.DisplayName, b.DisplayName, StringComparison.CurrentCultureIgnoreCase));
            ROTableInfoList list = new ROTableInfoList();
            list.Fill(tables);
            return list;
        }

        public ROTableInfo ItemByID(int id)
        {
            foreach (ROTableInfo item in this)
            {
                if (item.ID == id)
                {
                    return item;
                }
            }
            return null;
        }
    }
}
