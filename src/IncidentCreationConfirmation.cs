/*
 * Implements IIncidentCreationConfirmation by opening IncidentCreatedConfirmationDialog over the
 * parent window given at construction, with the created incident on success and a null record on
 * failure.
 */
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public class IncidentCreationConfirmation : IIncidentCreationConfirmation
    {
        readonly IWin32Window mParent;


        #region Constructors

        public IncidentCreationConfirmation(IWin32Window parent)
        {
            mParent = parent;
        }

        #endregion Constructors

        #region IIncidentCreationConfirmation Members

        public void ShowConfirmation(OccurrenceIncident incident)
        {
            IncidentCreatedConfirmationDialog.Execute(mParent, incident);
        }

        public void ShowFailure()
        {
            // Passing null is what makes the dialog show its failure text.
            IncidentCreatedConfirmationDialog.Execute(mParent, null);
        }

        #endregion
    }
}
