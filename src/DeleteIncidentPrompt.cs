/*
 * Confirmation dialog for deleting an incident, which also asks what should happen to the
 * occurrences linked to it. The constructor builds the controls, then shows one magenta-keyed
 * alert bitmap in two picture boxes. It then resolves tokens in the control texts and in the radio
 * item descriptions. DeleteOccurrences reports the user's choice as a bool.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.EditControllers;
using OblaVo.Bacchus.Common.Windows.Utilities;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public partial class DeleteIncidentPrompt : BaseDialog
    {
        #region Constructor and Main events

        public DeleteIncidentPrompt()
        {
            InitializeComponent();
            
            // The resource name is resolved against this type's namespace in its own assembly.
            Bitmap bmp = new System.Drawing.Bitmap(this.GetType(), "Resources.Alert Icon.bmp");
            bmp.MakeTransparent(Color.Magenta);
            // Both picture boxes show the same Bitmap instance.
            mAlertImage2.Image = mAlertImage.Image = bmp;
            Icon = OccurrenceModuleResources.ModuleIcon;

            // Process tokens on text in controls
            this.mTextTokenCustomiser.ProcessControls();

            // Process tokens on text in radio group items
            TokenCustomiser.ResolveTokens(this.mDeleteOccurrenceRadioGroup.Properties.Items, "Description");
        }

        public bool DeleteOccurrences
        {
            // The radio items carry the values true ("Delete Them") and false (disassociate), and
            // the designer selects true by default.
            get { return (bool)this.mDeleteOccurrenceRadioGroup.EditValue; }
        }
        
        #endregion
    }
}
