// Stand-in for the host application's framework: the link field that refers a record to a controlled document.
using System;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using OblaVo.Bacchus.Common.Security;
using OblaVo.Bacchus.Security.Common;

namespace OblaVo.Bacchus.Common.Windows.DocumentReference
{
    /// <summary>
    /// Drives a hyperlink editor that shows the document a record refers to: clicking the link opens
    /// the document; when the field is empty (or Ctrl is held) and the user may link documents, the
    /// user picks a document file and the record's document property is set to it.
    /// </summary>
    public class DocumentRevisionFieldPresenter
    {
        private readonly HyperLinkEdit mEdit;
        private readonly object mBusinessObject;
        private readonly SecurableCommandID mLinkCommand;
        private readonly bool mReadOnly;

        public DocumentRevisionFieldPresenter(HyperLinkEdit edit, object businessObject, SecurableCommandID linkCommand, bool readOnly)
        {
            mEdit = edit;
            mBusinessObject = businessObject;
            mLinkCommand = linkCommand;
            mReadOnly = readOnly;
            if (mEdit != null)
            {
                mEdit.OpenLink += EditOpenLink;
            }
        }

        /// <summary>The name of the record property that holds the document reference.</summary>
        public string DocumentPropertyName
        {
            get { return "RevisionDescription"; }
        }

        /// <summary>Whether the user may change the linked document.</summary>
        public bool CanLink
        {
            get { return !mReadOnly && AuthorisationManager.Instance.IsAllowed(mLinkCommand, mBusinessObject); }
        }

        /// <summary>Links the record to a document (path or address); returns whether it was set.</summary>
        public bool LinkDocument(string location)
        {
            if (!CanLink || mBusinessObject == null)
            {
                return false;
            }
            PropertyInfo property = mBusinessObject.GetType().GetProperty(DocumentPropertyName);
            if (property == null || !property.CanWrite)
            {
                return false;
            }
            property.SetValue(mBusinessObject, location ?? string.Empty, null);
            if (mEdit != null)
            {
                mEdit.EditValue = location;
            }
            return true;
        }

        /// <summary>Stops driving the editor.</summary>
        public void Cleanup()
        {
            if (mEdit != null)
            {
                mEdit.OpenLink -= EditOpenLink;
            }
        }

        private void EditOpenLink(object sender, OpenLinkEventArgs e)
        {
            string current = Convert.ToString(e.EditValue);
            bool choose = string.IsNullOrEmpty(current) || (Control.ModifierKeys & Keys.Control) == Keys.Control;
            if (choose && CanLink)
            {
                using (OpenFileDialog dialog = new OpenFileDialog())
                {
                    dialog.Title = "Link a document";
                    if (!string.IsNullOrEmpty(current) && File.Exists(current))
                    {
                        dialog.FileName = current;
                    }
                    if (dialog.ShowDialog(mEdit != null ? mEdit.FindForm() : null) == DialogResult.OK)
                    {
                        LinkDocument(dialog.FileName);
                    }
                }
                e.Handled = true;
                return;
            }
            if (string.IsNullOrEmpty(current))
            {
                e.Handled = true;
                return;
            }
            e.Handled = File_Management.FileManager.LaunchFile(mEdit != null ? mEdit.FindForm() : null, current);
        }
    }
}
