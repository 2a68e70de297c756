// Stand-in for the application's business objects: the user-defined lists as tables the module registers as managed lists.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A list (table) the module manages, for the managed-list registrations.</summary>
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

        public int ID { get; private set; }
        public string DisplayName { get; private set; }

        /// <summary>"ReferenceListItem" for user-defined lists.</summary>
        public string FetchContext { get; private set; }

        public List<string> SearchableColumnNames { get; private set; }

        /// <summary>A list can be deleted while no field uses it.</summary>
        public bool CanDelete
        {
            get { return !UIElementList.GetUIElementList().Contains(ID) && !UsedByField(); }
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

    /// <summary>The user-defined lists.</summary>
    [Serializable]
    public class ROTableInfoList : BacchusReadOnlyListBase<ROTableInfoList, ROTableInfo>
    {
        private ROTableInfoList()
        {
        }

        public static ROTableInfoList GetROTableInfoList()
        {
            List<ListDefinition> definitions = ListDefinition.FetchAllFromStore();
            definitions.Sort((a, b) => String.Compare(a.DisplayName, b.DisplayName, StringComparison.CurrentCultureIgnoreCase));
            ROTableInfoList list = new ROTableInfoList();
            list.Fill(definitions.ConvertAll(d => new ROTableInfo(d)));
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
