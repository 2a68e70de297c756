/*
 * Shows a fixed-size modal notice after an incident is created. Execute hands the record to a new
 * dialog before ShowDialog, so the Load handler can fill the label. A null record switches the
 * dialog to its failure caption and text.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.BusinessObjects.Occurrences;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public partial class IncidentCreatedConfirmationDialog : XtraForm
    {
        private OccurrenceIncident mOccurrenceIncident;

        #region Constructors

        public IncidentCreatedConfirmationDialog()
        {
            InitializeComponent();
        }

        #endregion Constructors

        public static void Execute(IWin32Window parent, OccurrenceIncident createdRecord)
        {
            // The using block disposes the form once ShowDialog returns.
            using (var form = new IncidentCreatedConfirmationDialog())
            {
                form.mOccurrenceIncident = createdRecord;
                form.ShowDialog(parent);
            }
        }

        private void IncidentCreatedConfirmationDialog_Load(object sender, System.EventArgs e)
        {
            if (mOccurrenceIncident != null)
            {
                // The format receives the incident's Number and Title, in that order.
                mRecordInfoLabel.Text = string.Format(Strings.SIncidentRecordCreatedConfirmationLabel,
                    mOccurrenceIncident.Number, mOccurrenceIncident.Title);
            }
            else
            {
                this.Text = "Record creation failed.";
                mRecordInfoLabel.Text = Strings.SIncidentCreateFailedText;
            }

        }
    }
}
