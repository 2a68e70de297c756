// Stand-in for the application's business objects: locations (a hierarchy the host keeps; new ones can be quick-added).
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Common
{
    /// <summary>A location (hierarchical) where occurrences happen.</summary>
    [Serializable]
    public class Location : ManagedListItemBase<Location>
    {
        protected override string[] LookupListNames
        {
            get { return new[] { "Location" }; }
        }

        protected Location()
        {
        }

        public static Location NewLocation()
        {
            return CreateChecked();
        }

        public override bool IsHierarchical
        {
            get { return true; }
        }

        public new int ParentID
        {
            get { return base.ParentID; }
            set { SetParentItemID(value); }
        }
    }

    /// <summary>The locations.</summary>
    [Serializable]
    public class LocationLookupList : ReferenceLookupListBase<LocationLookupList, ROReferenceItem>
    {
        private LocationLookupList()
        {
        }

        public static LocationLookupList GetLocationLookupList()
        {
            return GetLocationLookupList(null);
        }

        public static LocationLookupList GetLocationLookupList(Condition condition)
        {
            LocationLookupList list = new LocationLookupList();
            list.FillFrom(Location.FetchAllFromStore(), condition, l => new ROReferenceItem(l.ID, l.Name, l.Description, l.ParentID));
            return list;
        }

        /// <summary>The name of the stored location, or empty.</summary>
        public static string NameOf(int id)
        {
            Location location = id > 0 ? ObjectStore.Get<Location>("Location", id) : null;
            return location == null ? String.Empty : location.Name;
        }
    }
}
