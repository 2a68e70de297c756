// Stand-in for the host application's framework: the dialog that adds an attachment (files or a link) to a record.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.Attachments
{
    /// <summary>
    /// Edits one attachment: its name, description and its files or links. The chosen files are
    /// copied under the attachment's folder of the target location when the record is saved.
    /// </summary>
    public class EditAttachmentDialog : BaseDialog
    {
        private readonly Attachment mAttachment;
        private readonly TextBox mNameTextBox;
        private readonly TextBox mDescriptionTextBox;
        private readonly ListBox mItemsListBox;
        private readonly Button mAddFileButton;
        private readonly Button mAddLinkButton;
        private readonly Button mRemoveButton;
        private readonly CheckBox mMoveFilesCheckBox;

        public EditAttachmentDialog(Attachment attachment, bool readOnly)
        {
            mAttachment = attachment;
            Text = "Attachment";
            ClientSize = new Size(440, 330);
            MinimumSize = new Size(400, 300);

            Label nameLabel = new Label { Text = "&Name:", Location = new Point(12, 14), AutoSize = true };
            mNameTextBox = new TextBox { Name = "mNameTextBox", Location = new Point(100, 10), Width = 328, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            Label descriptionLabel = new Label { Text = "&Description:", Location = new Point(12, 42), AutoSize = true };
            mDescriptionTextBox = new TextBox { Name = "mDescriptionTextBox", Location = new Point(100, 38), Width = 328, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            Label itemsLabel = new Label { Text = "Files and links:", Location = new Point(12, 70), AutoSize = true };
            mItemsListBox = new ListBox { Name = "mItemsListBox", Location = new Point(12, 88), Size = new Size(320, 150), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            mAddFileButton = new Button { Name = "mAddFileButton", Text = "Add &File...", Location = new Point(340, 88), Width = 88, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            mAddLinkButton = new Button { Name = "mAddLinkButton", Text = "Add &Link...", Location = new Point(340, 118), Width = 88, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            mRemoveButton = new Button { Name = "mRemoveButton", Text = "&Remove", Location = new Point(340, 148), Width = 88, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            mMoveFilesCheckBox = new CheckBox { Name = "mMoveFilesCheckBox", Text = "&Move the files instead of copying them", Location = new Point(12, 244), AutoSize = true, Anchor = AnchorStyles.Bottom | AnchorStyles.Left };
            Controls.AddRange(new Control[] { nameLabel, mNameTextBox, descriptionLabel, mDescriptionTextBox, itemsLabel, mItemsListBox, mAddFileButton, mAddLinkButton, mRemoveButton, mMoveFilesCheckBox });

            mNameTextBox.Text = attachment.Name;
            mDescriptionTextBox.Text = attachment.Description;
            mMoveFilesCheckBox.Checked = attachment.RemoveFiles;
            RefreshItems();

            mAddFileButton.Click += AddFileClick;
            mAddLinkButton.Click += AddLinkClick;
            mRemoveButton.Click += RemoveClick;
            foreach (Control control in new Control[] { mNameTextBox, mDescriptionTextBox, mAddFileButton, mAddLinkButton, mRemoveButton, mMoveFilesCheckBox })
            {
                control.Enabled = !readOnly;
            }
        }

        /// <summary>The attachment edited.</summary>
        public Attachment Attachment
        {
            get { return mAttachment; }
        }

        /// <summary>
        /// Adds a new attachment to the record and lets the user fill it in. Returns true when the
        /// user confirmed it; the new attachment is removed again on Cancel.
        /// </summary>
        public static bool EditAttachment(ISupportAttachment target, object attachmentOption, IWin32Window parent, bool readOnly)
        {
            if (target == null)
            {
                return false;
            }
            if (!target.AttachmentsLoaded)
            {
                target.LoadAttachments();
            }
            Attachment attachment = target.Attachments.AddNewAttachment();
            attachment.StorageType = FileStorageType.FileSystem;
            attachment.TargetFolderName = Guid.NewGuid().ToString("N");
            using (EditAttachmentDialog dialog = new EditAttachmentDialog(attachment, readOnly))
            {
                if (dialog.ShowDialog(parent) == DialogResult.OK)
                {
                    return true;
                }
            }
            target.Attachments.Remove(attachment);
            return false;
        }

        /// <summary>Edits an existing attachment; returns true when confirmed.</summary>
        public static bool EditAttachment(Attachment attachment, IWin32Window parent, bool readOnly)
        {
            attachment.BeginEdit();
            using (EditAttachmentDialog dialog = new EditAttachmentDialog(attachment, readOnly))
            {
                if (dialog.ShowDialog(parent) == DialogResult.OK && !readOnly)
                {
                    attachment.ApplyEdit();
                    return true;
                }
            }
            attachment.CancelEdit();
            return false;
        }

        protected override void OnDialogClosing(DialogClosingEventArgs e)
        {
            if (e.Result == DialogResult.OK && mNameTextBox.Enabled)
            {
                if (mNameTextBox.Text.Trim().Length == 0 && mAttachment.AttachmentItems.Count > 0)
                {
                    mNameTextBox.Text = Path.GetFileName(mAttachment.AttachmentItems[0].SourceLocation);
                }
                mAttachment.Name = mNameTextBox.Text.Trim();
                mAttachment.Description = mDescriptionTextBox.Text;
                mAttachment.RemoveFiles = mMoveFilesCheckBox.Checked;
                string problem = null;
                if (mAttachment.AttachmentItems.Count == 0)
                {
                    problem = "Add at least one file or link.";
                }
                else if (mAttachment.Name.Length == 0)
                {
                    problem = "An attachment needs a name.";
                }
                if (problem != null)
                {
                    MessageBox.Show(this, problem, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
            }
            base.OnDialogClosing(e);
        }

        private void AddFileClick(object sender, EventArgs e)
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.Multiselect = true;
                dialog.Title = "Attach files";
                if (dialog.ShowDialog(this) != DialogResult.OK)
                {
                    return;
                }
                foreach (string file in dialog.FileNames)
                {
                    AddItem(file, false);
                }
            }
        }

        private void AddLinkClick(object sender, EventArgs e)
        {
            using (Form prompt = new Form())
            {
                prompt.Text = "Add Link";
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.StartPosition = FormStartPosition.CenterParent;
                prompt.ClientSize = new Size(360, 80);
                TextBox address = new TextBox { Location = new Point(12, 12), Width = 336, Text = "http://" };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(192, 44) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(273, 44) };
                prompt.Controls.AddRange(new Control[] { address, ok, cancel });
                prompt.AcceptButton = ok;
                prompt.CancelButton = cancel;
                if (prompt.ShowDialog(this) == DialogResult.OK && address.Text.Trim().Length > 0)
                {
                    AddItem(address.Text.Trim(), true);
                }
            }
        }

        /// <summary>Adds a file (by path) or a link to the attachment.</summary>
        public void AddItem(string location, bool isURL)
        {
            mAttachment.AttachmentItems.AddNewItem(location, isURL);
            if (mNameTextBox.Text.Trim().Length == 0)
            {
                mNameTextBox.Text = isURL ? location : Path.GetFileName(location);
            }
            RefreshItems();
        }

        private void RemoveClick(object sender, EventArgs e)
        {
            int index = mItemsListBox.SelectedIndex;
            if (index >= 0 && index < mAttachment.AttachmentItems.Count)
            {
                mAttachment.AttachmentItems.RemoveAt(index);
                RefreshItems();
            }
        }

        private void RefreshItems()
        {
            mItemsListBox.Items.Clear();
            foreach (AttachmentItem item in mAttachment.AttachmentItems)
            {
                mItemsListBox.Items.Add(item.IsURL ? item.SourceLocation : item.SourceLocation.Length > 0 ? item.SourceLocation : item.RelativePath);
            }
        }
    }
}
