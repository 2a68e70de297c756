/*
 * Number sequence screen for occurrences, filling the base view controller's hooks with
 * occurrence-specific list and sequence types. Data arrives by paging. LoadData starts an
 * asynchronous paged fetch into an empty list, and each page is merged in by ApplyPageToData.
 * CompleteListPage ends the fetch, and the DataLoaded event, wired while the controller holds
 * data, hands the filled list to AssignData.
 */
using System;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.NumberSequences;
using OblaVo.Bacchus.BusinessObjects.Occurrences.NumberSequences;
using OblaVo.Bacchus.Common.Windows.NumberSequences;
using OblaVo.Bacchus.Core.Components;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class OccurrenceNumberSequencesViewController : NumberSequencesViewController
    {
        public OccurrenceNumberSequencesViewController()
        {
            mView = new NumberSequencesView(this) { InstructionText = OccurrenceModuleResources.OccurrenceNumberSequenceInstructionText };
        }

        /// <summary>
        /// Reloads data each time the view becomes active; deactivation does nothing here.
        /// </summary>
        public override void ActivateCore(bool makeActive)
        {
            if (makeActive)
                RefreshData();
        }

        /// <summary>
        /// Returns the empty list at once; it is filled later as the paged fetch, started with the
        /// current SearchCondition, delivers its pages.
        /// </summary>
        protected override INumberSequencesList LoadData()
        {
            mData = OccurrenceNumberSequencesList.NewOccurrenceNumberSequencesList();
            OccurrenceNumberSequencesList.BeginPageOccurrenceNumberSequencesList(SearchCondition, ListPaged, ListPageComplete, mData);
            return mData;
        }

        protected override void ApplyPageToData(INumberSequencesList page)
        {
            // Pages of any other list type are ignored, leaving mData unchanged.
            if (page is OccurrenceNumberSequencesList)
                ((OccurrenceNumberSequencesList)mData).ApplyList((OccurrenceNumberSequencesList)page);
        }

        protected override void CompleteListPage(IAsyncResult ar)
        {
            OccurrenceNumberSequencesList.EndPageOccurrenceNumberSequencesList(ar);
        }

        protected override void UnwireData()
        {
            // Removes the handler added in WireData before the base class does its own cleanup.
            if (mData as OccurrenceNumberSequencesList != null)
                ((OccurrenceNumberSequencesList)mData).DataLoaded -= DataLoaded;

            base.UnwireData();
        }

        protected override void WireData()
        {
            // The type check means DataLoaded is only wired when mData is an
            // OccurrenceNumberSequencesList.
            if (mData as OccurrenceNumberSequencesList != null)
                ((OccurrenceNumberSequencesList)mData).DataLoaded += DataLoaded;

            base.WireData();
        }

        private void DataLoaded(object sender, EventArgs e)
        {
            AssignData(mData);
        }

        protected override INumberSequence CreateNewNumberSequence()
        {
            return OccurrenceNumberSequence.NewOccurrenceNumberSequence();
        }

        /// <summary>
        /// The reference list handed to the base class is the cached ReportType lookup list.
        /// </summary>
        protected override IBacchusReadOnlyListBase GetReferenceList()
        {
            return (IBacchusReadOnlyListBase)LookupListCache.Instance.GetList("ReportType");
        }

        protected override string GetAssignmentProperty()
        {
            return "OccurrenceNumberSequenceID";
        }
    }
}
