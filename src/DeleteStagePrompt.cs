/*
 * Confirmation dialog for deleting a stage, listing what is removed with it. The constructor loads
 * the embedded alert bitmap and shows it beside the message, then sets the incidents icon.
 */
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
    public partial class DeleteStagePrompt : BaseDialog
    {
        #region Constructor and Main events

        public DeleteStagePrompt()
        {
            InitializeComponent();

            Bitmap bmp = new System.Drawing.Bitmap(this.GetType(), "Resources.Alert Icon.bmp");
            // Turns magenta pixels transparent so the icon blends with the form background.
            bmp.MakeTransparent(Color.Magenta);
            mFindingsAlert.Image = bmp;
            Icon = OccurrenceModuleResources.IncidentsIcon;
        }

        #endregion
    }
}
