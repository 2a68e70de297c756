// Stand-in for the application's business objects: makes fresh (uncached) lookup lists by name.
namespace OblaVo.CommonStructures
{
    /// <summary>Makes a new copy of a lookup list by name ("Person", "ReferenceListItem-3", ...).</summary>
    public class ReferenceListFactory
    {
        private static readonly ReferenceListFactory mInstance = new ReferenceListFactory();

        public static ReferenceListFactory Instance
        {
            get { return mInstance; }
        }

        /// <summary>A newly fetched list of the name, or null when no list has it.</summary>
        public object NewLookupList(string listName)
        {
            const string referencePrefix = "ReferenceListItem-";
            int listID;
            if (listName != null && listName.StartsWith(referencePrefix) && int.TryParse(listName.Substring(referencePrefix.Length), out listID))
            {
                return OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists.ReferenceListItemLookupList.GetReferenceListItemLookupList(listID);
            }
            return OblaVo.Bacchus.CommonTypes.LookupListFactory.Instance.GetLookupList(listName);
        }
    }
}
