using System.Windows.Forms;
using OblaVo.Bacchus.Common;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	/// <summary>
	/// Asks for confirmation before forms are archived.
	/// </summary>
	public partial class ArchiveFormPrompt : BaseDialog
	{

		#region Constructors

        /// <summary>
		/// Default constructor.
		/// </summary>
		public ArchiveFormPrompt()
		{
			InitializeComponent();

            // Runs after InitializeComponent so it replaces the designer's resource icon.
            IconUtils.LoadIcon(this);

			// Replaces the designer's fixed label text with the text from Strings.
			mOccurrencesLabel.Text = Strings.SArchiveFormPromptText;
		}

		#endregion
    }
}
