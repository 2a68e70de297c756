/*
 * Confirmation dialog listing what deleting non-conformances removes; the constructor loads one
 * alert bitmap and shares it across three warning image boxes.
 */
using System.Windows.Forms;

using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.Common.Windows.Core;
using System.Drawing;

namespace OblaVo.Bacchus.Windows.Occurrences
{
	public partial class DeleteNCFindingPrompt : BaseDialog
	{
		public DeleteNCFindingPrompt()
		{
			InitializeComponent();
			Icon = OccurrenceModuleResources.IncidentsIcon;

			Bitmap image = new Bitmap(GetType(), "Resources.Alert Icon.bmp");
			// Magenta pixels become transparent before the bitmap is shared.
			image.MakeTransparent(Color.Magenta);

			mManagedImageBox.Image = image;
			mNonManagedImageBox.Image = image;
			mAssociatedImageBox.Image = image;
		}
	}
}
