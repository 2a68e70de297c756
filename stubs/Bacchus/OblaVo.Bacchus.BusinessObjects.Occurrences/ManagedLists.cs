// Stand-in for the application's business objects: the editable managed lists of the module's reference items.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A managed list of stored reference items of one type (all items; Save writes the changes).</summary>
    [Serializable]
    public abstract class StoredItemsList<T, C> : ManagedItemsListBase<T, C>
        where T : StoredItemsList<T, C>, new()
        where C : ManagedListItemBase<C>
    {
        /// <summary>All stored items of the type.</summary>
        protected List<C> Stored()
        {
            return ManagedListItemBase<C>.FetchAllFromStore();
        }

        /// <summary>The stored items, by sort order and name.</summary>
        protected static T FetchList()
        {
            T list = new T();
            List<C> items = list.Stored();
            items.Sort((a, b) => a.SortOrder != b.SortOrder ? a.SortOrder.CompareTo(b.SortOrder) : String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
            list.Load(items);
            return list;
        }

        protected override IEnumerable<C> StoredChildren(int parentID)
        {
            return Stored().FindAll(i => i.ParentID == parentID);
        }

        protected override T CreateList()
        {
            return new T();
        }
    }

    /// <summary>The occurrence types (managed list).</summary>
    [Serializable]
    public class ReportTypesList : StoredItemsList<ReportTypesList, ReportType>
    {
        public static ReportTypesList GetReportTypesList()
        {
            return FetchList();
        }

        protected override ReportType CreateItem()
        {
            return ReportType.NewReportType();
        }
    }

    /// <summary>The stage types (managed list).</summary>
    [Serializable]
    public class OccurrenceIncidentStageTypesList : StoredItemsList<OccurrenceIncidentStageTypesList, OccurrenceIncidentStageType>
    {
        public static OccurrenceIncidentStageTypesList GetOccurrenceIncidentStageTypesList()
        {
            return FetchList();
        }

        protected override OccurrenceIncidentStageType CreateItem()
        {
            return OccurrenceIncidentStageType.NewOccurrenceIncidentStageType();
        }
    }

    /// <summary>The incident priorities (managed list).</summary>
    [Serializable]
    public class OccurrenceIncidentPrioritiesList : StoredItemsList<OccurrenceIncidentPrioritiesList, OccurrenceIncidentPriority>
    {
        public static OccurrenceIncidentPrioritiesList GetOccurrenceIncidentPrioritiesList()
        {
            return FetchList();
        }

        protected override OccurrenceIncidentPriority CreateItem()
        {
            return OccurrenceIncidentPriority.NewOccurrenceIncidentPriority();
        }
    }

    /// <summary>The incident cost categories (managed list).</summary>
    [Serializable]
    public class IncidentCostCategoriesList : StoredItemsList<IncidentCostCategoriesList, IncidentCostCategory>
    {
        public static IncidentCostCategoriesList GetIncidentCostCategoriesList()
        {
            return FetchList();
        }

        protected override IncidentCostCategory CreateItem()
        {
            return IncidentCostCategory.NewIncidentCostCategory();
        }
    }

    /// <summary>The currencies (managed list).</summary>
    [Serializable]
    public class CurrenciesList : StoredItemsList<CurrenciesList, Currency>
    {
        public static CurrenciesList GetCurrenciesList()
        {
            return FetchList();
        }

        protected override Currency CreateItem()
        {
            return Currency.NewCurrency();
        }
    }

    /// <summary>The field categories (managed list).</summary>
    [Serializable]
    public class FieldCategoriesList : StoredItemsList<FieldCategoriesList, FieldCategory>
    {
        public static FieldCategoriesList GetFieldCategoriesList()
        {
            return FetchList();
        }

        protected override FieldCategory CreateItem()
        {
            return FieldCategory.NewFieldCategory();
        }
    }

    /// <summary>The locations (managed list; hierarchical).</summary>
    [Serializable]
    public class LocationsList : StoredItemsList<LocationsList, Location>
    {
        public static LocationsList GetLocationsList()
        {
            return FetchList();
        }

        protected override Location CreateItem()
        {
            return Location.NewLocation();
        }
    }
}
