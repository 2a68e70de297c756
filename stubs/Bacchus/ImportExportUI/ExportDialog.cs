// Stand-in for the host application's framework: the export dialog (choose a file, include confidential data, export).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ImportExport;

namespace ImportExportUI
{
    /// <summary>
    /// Asks for the file to export to (and, when allowed, whether to include confidential data), then
    /// writes the objects as XML shaped by the schema. When FileName (or AutomaticFileName) is set before
    /// Execute, no question is asked.
    /// </summary>
    public class ExportDialog : Form
    {
        private readonly bool mConfidentialAllowed;
        private readonly TextBox mFileBox = new TextBox();
        private readonly CheckBox mConfidentialBox = new CheckBox();

        public ExportDialog(bool confidentialAllowed)
        {
            mConfidentialAllowed = confidentialAllowed;
            Text = "Export";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(460, 120);
            MinimizeBox = false;
            MaximizeBox = false;
            HelpButton = true;

            Label label = new Label { Text = "Export to file:", Location = new Point(12, 15), AutoSize = true };
            mFileBox.Location = new Point(110, 12);
            mFileBox.Width = 250;
            Button browse = new Button { Text = "Browse...", Location = new Point(370, 10) };
            browse.Click += (s, e) => Browse();
            mConfidentialBox.Text = "Include confidential data";
            mConfidentialBox.Location = new Point(110, 44);
            mConfidentialBox.AutoSize = true;
            mConfidentialBox.Enabled = confidentialAllowed;
            Button ok = new Button { Text = "Export", DialogResult = DialogResult.OK, Location = new Point(290, 82) };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(370, 82) };
            Controls.AddRange(new Control[] { label, mFileBox, browse, mConfidentialBox, ok, cancel });
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The file written; set it beforehand to export without asking.</summary>
        public string FileName { get; set; }

        /// <summary>True to include confidential data (only when the user may export it).</summary>
        public bool IncludeConfidential { get; set; }

        /// <summary>When set, every export writes to this file without asking (unattended runs).</summary>
        public static string AutomaticFileName { get; set; }

        /// <summary>How many objects the last Execute wrote.</summary>
        public int ExportedCount { get; private set; }

        /// <summary>Exports the objects; false when the user cancelled or the export failed (see LastError).</summary>
        public bool Execute(IWin32Window owner, string title, Stream schema, IEnumerable<object> objects,
            EventHandler<GetPropertyValueEventArgs> getPropertyValue, EventHandler<BusinessObjectExportedEventArgs> businessObjectExported)
        {
            if (title != null)
            {
                Text = title;
            }
            if (string.IsNullOrEmpty(FileName))
            {
                FileName = AutomaticFileName;
            }
            if (string.IsNullOrEmpty(FileName))
            {
                mFileBox.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Export.xml");
                if (ShowDialog(owner) != DialogResult.OK || string.IsNullOrEmpty(mFileBox.Text))
                {
                    return false;
                }
                FileName = mFileBox.Text;
                IncludeConfidential = mConfidentialBox.Checked;
            }
            ObjectExporter exporter = new ObjectExporter(schema);
            exporter.IncludeConfidential = mConfidentialAllowed && IncludeConfidential;
            if (getPropertyValue != null)
            {
                exporter.GetPropertyValue += getPropertyValue;
            }
            if (businessObjectExported != null)
            {
                exporter.BusinessObjectExported += businessObjectExported;
            }
            bool unattended = !string.IsNullOrEmpty(AutomaticFileName) && FileName == AutomaticFileName;
            try
            {
                using (StreamWriter output = new StreamWriter(FileName, false, System.Text.Encoding.UTF8))
                {
                    ExportedCount = exporter.Export(objects, output);
                }
            }
            catch (Exception ex)
            {
                // A failed export (file not writable, disk full, an object that cannot be read) is reported, not thrown.
                LastError = ex;
                if (!unattended)
                {
                    MessageBox.Show(owner, "The export failed: " + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                return false;
            }
            return true;
        }

        /// <summary>Why the last Execute failed, or null.</summary>
        public Exception LastError { get; private set; }

        private void Browse()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "XML files (*.xml)|*.xml|All files (*.*)|*.*";
                dialog.FileName = mFileBox.Text;
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    mFileBox.Text = dialog.FileName;
                }
            }
        }
    }
}
