/*
 * Filter controller for occurrence number sequences that sets the base filter view to the
 * "OccurrenceNumberSequence" type string once the base constructor has run.
 */
using OblaVo.Bacchus.Common.Windows.NumberSequences;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class OccurrenceNumberSequenceFilterController : NumberSequenceFilterViewController
    {
        public OccurrenceNumberSequenceFilterController(NumberSequencesViewController viewController) : base(viewController)
        {
            mSequencesFilterView.NumberSequenceType = "OccurrenceNumberSequence";
        }
    }
}
