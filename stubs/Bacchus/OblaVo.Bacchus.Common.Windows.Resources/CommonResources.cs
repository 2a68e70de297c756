// Stand-in for the host application's framework: the shared images and strings of the common windows.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Resources;

namespace OblaVo.Bacchus.Common.Windows.Resources
{
    /// <summary>The resources shared by the common windows (page and command images).</summary>
    public static class CommonResources
    {
        private static readonly GeneratedResourceManager sManager = new GeneratedResourceManager();

        /// <summary>Looks up the shared resources by name.</summary>
        public static ResourceManager ResourceManager
        {
            get { return sManager; }
        }
    }

    /// <summary>
    /// Resources drawn on request: an image is a 16x16 glyph with the initials of its name (cached),
    /// a string is the name itself made readable.
    /// </summary>
    public class GeneratedResourceManager : ResourceManager
    {
        private readonly Dictionary<string, Image> mImages = new Dictionary<string, Image>(StringComparer.OrdinalIgnoreCase);

        public override object GetObject(string name)
        {
            return GetObject(name, CultureInfo.CurrentUICulture);
        }

        public override object GetObject(string name, CultureInfo culture)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }
            Image image;
            if (!mImages.TryGetValue(name, out image))
            {
                image = Draw(name);
                mImages[name] = image;
            }
            return image;
        }

        public override string GetString(string name)
        {
            return GetString(name, CultureInfo.CurrentUICulture);
        }

        public override string GetString(string name, CultureInfo culture)
        {
            return name == null ? null : name.Replace('_', ' ');
        }

        private static Image Draw(string name)
        {
            string initials = string.Empty;
            foreach (string part in name.Split(new[] { '_', ' ', '-', '.' }, StringSplitOptions.RemoveEmptyEntries))
            {
                if (char.IsLetter(part[0]) && initials.Length < 2 && part.Length > 2)
                {
                    initials += char.ToUpperInvariant(part[0]);
                }
            }
            Bitmap bitmap = new Bitmap(16, 16);
            using (Graphics graphics = Graphics.FromImage(bitmap))
            using (Font font = new Font(FontFamily.GenericSansSerif, 6f))
            {
                int hue = Math.Abs(name.GetHashCode()) % 200;
                graphics.Clear(Color.Transparent);
                graphics.FillRectangle(new SolidBrush(Color.FromArgb(40 + hue / 2, 90 + hue / 4, 160)), 1, 1, 14, 14);
                graphics.DrawString(initials, font, Brushes.White, 1, 3);
            }
            return bitmap;
        }
    }
}
