/*
 * Builds the occurrence delete confirmation dialog, shows the alert icon beside both attachment
 * warnings and makes Cancel the default button.
 */
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.Core;
using System.Drawing.Imaging;
using OblaVo.Bacchus.Common.Customisation;

namespace OblaVo.Bacchus.Windows.Occurrences
{
    public partial class ConfirmDeleteOccurrencePrompt : OblaVo.Bacchus.Common.Windows.Deletion.ConfirmDeletePrompt
    {

        public ConfirmDeleteOccurrencePrompt()
        {
            InitializeComponent();
            // The bitmap is loaded from an embedded resource scoped to this type's namespace.
            // Magenta pixels are made transparent, and one bitmap serves both pictures.
            Bitmap helpImage = new Bitmap(this.GetType(), "Resources.Alert Icon.bmp");
            this.Icon = OccurrenceModuleResources.ModuleIcon;
            helpImage.MakeTransparent(Color.Magenta);
            mNonManagedAttachmentsAlertPicture.Image = (Image)helpImage;
            mManagedAttachmentsAlertPicture.Image = (Image)helpImage;

            // Enter and Escape both map to Cancel, so confirming requires choosing OK.
            AcceptButton = mCancelButton;
            CancelButton = mCancelButton;

            // This runs after InitializeComponent so that the token formats registered there, such
            // as the {Occurrences} title, are already in place.
            mTextTokenCustomiser.ProcessControls();
        }
    }
}
