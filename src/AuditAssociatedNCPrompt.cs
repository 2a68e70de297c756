namespace OblaVo.Bacchus.Windows.Occurrences
{
    using DevExpress.XtraEditors;

    /// <summary>
    /// Prompt telling the user that records referenced as audit findings cannot be deleted.
    /// </summary>
    public partial class AuditAssociatedNcPrompt : XtraForm
    {
        /// <summary>
        /// Constructor
        /// </summary>
        public AuditAssociatedNcPrompt()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the text shown in the prompt.
        /// </summary>
        public string PromptText
        {
            set
            {
                // Replaces the designer's default message. The label has a fixed 290 by 71 size,
                // so longer text may not fit.
                mAuditLabel.Text = value;
            }
        }
    }
}
