// Stand-in for the host application's framework: drives a link editor that holds an image file chosen by the user.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace OblaVo.Bacchus.Common.Windows.File_Management
{
    /// <summary>
    /// Clicking the link of an empty editor (or with Ctrl held) lets the user pick an image file;
    /// it is refused when larger than MaxImageSizeInBytes or not of RequiredImageResolution. Clicking
    /// the link of a set editor raises ShowImage with the file.
    /// </summary>
    public class ImageHyperlinkEditController
    {
        private readonly HyperLinkEdit mEdit;
        private readonly object mBusinessObject;

        public ImageHyperlinkEditController(HyperLinkEdit edit, object businessObject)
        {
            mEdit = edit;
            mBusinessObject = businessObject;
            FileTypeFilter = "All files (*.*)|*.*";
            SizeExceededMessage = "The image file is too large.";
            if (mEdit != null)
            {
                mEdit.OpenLink += EditOpenLink;
            }
        }

        /// <summary>Raised to show the image file.</summary>
        public event EventHandler<FileEventArgs> ShowImage;

        /// <summary>The file types offered (an open-file dialog filter).</summary>
        public string FileTypeFilter { get; set; }

        /// <summary>The largest file accepted (0 = any).</summary>
        public long MaxImageSizeInBytes { get; set; }

        /// <summary>The width and height an image must have (empty = any).</summary>
        public Size RequiredImageResolution { get; set; }

        /// <summary>The message shown when a file is too large.</summary>
        public string SizeExceededMessage { get; set; }

        /// <summary>The object the image belongs to.</summary>
        public object BusinessObject
        {
            get { return mBusinessObject; }
        }

        /// <summary>Checks an image file against the limits; null when accepted, else the reason.</summary>
        public string Validate(string path)
        {
            FileInfo file = new FileInfo(path);
            if (!file.Exists)
            {
                return "The file can't be found: " + path;
            }
            if (MaxImageSizeInBytes > 0 && file.Length > MaxImageSizeInBytes)
            {
                return SizeExceededMessage;
            }
            try
            {
                using (Image image = Image.FromFile(path))
                {
                    if (!RequiredImageResolution.IsEmpty && image.Size != RequiredImageResolution)
                    {
                        return string.Format("The image must be {0} x {1} pixels; this one is {2} x {3}.", RequiredImageResolution.Width, RequiredImageResolution.Height, image.Width, image.Height);
                    }
                }
            }
            catch (OutOfMemoryException)
            {
                return "The file is not an image.";
            }
            catch (ArgumentException)
            {
                return "The file is not an image.";
            }
            return null;
        }

        /// <summary>Puts an accepted image file in the editor; returns whether it was accepted.</summary>
        public bool SetImage(string path)
        {
            string problem = Validate(path);
            if (problem != null)
            {
                MessageBox.Show(mEdit != null ? mEdit.FindForm() : null, problem, "Image", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            mEdit.EditValue = path;
            foreach (Binding binding in mEdit.DataBindings)
            {
                binding.WriteValue();
            }
            return true;
        }

        private void EditOpenLink(object sender, OpenLinkEventArgs e)
        {
            e.Handled = true;
            string current = Convert.ToString(e.EditValue);
            if (string.IsNullOrEmpty(current) || (Control.ModifierKeys & Keys.Control) == Keys.Control)
            {
                if (mEdit.Properties.ReadOnly)
                {
                    return;
                }
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Filter = FileTypeFilter;
                    dialog.Title = "Choose an image";
                    if (dialog.ShowDialog(mEdit.FindForm()) == DialogResult.OK)
                    {
                        SetImage(dialog.FileName);
                    }
                }
                return;
            }
            EventHandler<FileEventArgs> handler = ShowImage;
            if (handler != null)
            {
                handler(this, new FileEventArgs(current));
            }
        }
    }
}
