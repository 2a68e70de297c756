// Stand-in for the host application's framework: the images of the mind-mapping launcher (blank placeholders).
using System.Drawing;

namespace OblaVo.Bacchus.NewCommon
{
    /// <summary>Images for the mind-mapping command.</summary>
    public static class MindGeniusImages
    {
        private static Bitmap sIcon;

        /// <summary>The command's icon (a blank 32x32 placeholder).</summary>
        public static Bitmap MindGeniusIcon
        {
            get { return sIcon ?? (sIcon = new Bitmap(32, 32)); }
        }
    }
}
