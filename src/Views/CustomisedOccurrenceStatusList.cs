/*
 * Builds a fixed lookup list of occurrence statuses for searching. It holds an Any entry with
 * value -1, then Rejected, Accepted and New. The factory fills the list once and then makes it
 * read-only. The ISearchableLookupList members direct a binding to display Key and use Value.
 */
using System.Timers;
using Csla;
using Alsavia.Threading;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.CommonInterfaces;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class CustomisedOccurrenceStatusList : Csla.NameValueListBase<string, int>, ISearchableLookupList
    {
        public static CustomisedOccurrenceStatusList GetOccurrenceStatusList()
        {
            CustomisedOccurrenceStatusList lookupList = new CustomisedOccurrenceStatusList();
            lookupList.Fetch();
            return lookupList;
        }

        private void Fetch()
        {
            // List change events are off, and the list is writable, only while it is being filled;
            // both settings are restored afterwards, leaving the list read-only.
            this.RaiseListChangedEvents = false;
            this.IsReadOnly = false;

            // Any and New keep fixed text, while only Rejected and Accepted go through the
            // customised label cache.
            this.Add(new NameValuePair("Any", -1));
            this.Add(new NameValuePair(ClientCustomisationCache.Instance.GetLabel("Rejected"), (int)OccurrenceStatus.Rejected));
            this.Add(new NameValuePair(ClientCustomisationCache.Instance.GetLabel("Accepted"), (int)OccurrenceStatus.Accepted));
            this.Add(new NameValuePair("New", (int)OccurrenceStatus.New));

            this.IsReadOnly = true;
            this.RaiseListChangedEvents = true;
        }

        #region ISearchableLookupList Members

        /// <summary>
        /// Key holds the display text and Value the status number, matching the NameValuePair order
        /// used in Fetch.
        /// </summary>
        public string DisplayMember
        {
            get { return "Key"; }
        }

        public bool IsHierarchical
        {
            get { return false; }
        }

        public string ParentMember
        {
            get { return string.Empty; }
        }

        public string SearchDisplayMember
        {
            get { return string.Empty; }
        }

        public string ValueMember
        {
            get { return "Value"; }
        }

        #endregion
    }
}
