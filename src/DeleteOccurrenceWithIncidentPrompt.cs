/*
 * Informational dialog saying that occurrences referenced by an incident can only be deleted from
 * that incident record. The constructor sets the module icon and resolves tokens in the label and
 * form texts.
 */
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.BusinessObjects.Common;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public partial class DeleteOccurrenceWithIncidentPrompt : BaseDialog
    {
        #region Constructor and Main events

        public DeleteOccurrenceWithIncidentPrompt()
        {
            InitializeComponent();

            Icon = OccurrenceModuleResources.ModuleIcon;

            // Process tokens on text in controls
            this.mTextTokenCustomiser.ProcessControls();
        }

        #endregion
    }
}
