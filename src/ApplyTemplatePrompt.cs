/*
 * Shows a fixed-size confirmation dialog asking whether a template's stages, classifications and
 * risk assessments should be appended to the record.
 */
using System.Windows.Forms;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    /// <summary>
    /// ApplyTemplatePrompt.
    /// </summary>
    public partial class ApplyTemplatePrompt : OblaVo.Bacchus.Common.Windows.Core.BaseDialog
    {
        #region Constructors

        /// <summary>
        /// Default constructor.
        /// </summary>
        public ApplyTemplatePrompt()
        {
            InitializeComponent();
            // Overrides the icon with the module's shared one.
            Icon = OccurrenceModuleResources.IncidentsIcon;
        }

        #endregion
    }
}
