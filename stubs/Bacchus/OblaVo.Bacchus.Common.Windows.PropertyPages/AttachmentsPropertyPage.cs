// Stand-in for the host application's framework: the attachments and signatures pages of a properties dialog.
using System;
using System.Drawing;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.Attachments;
using OblaVo.Bacchus.Common.Windows.File_Management;

namespace OblaVo.Bacchus.Common.Windows.PropertyPages
{
    /// <summary>
    /// Lists the attachments of the edited object, and lets the user add, edit, open and remove
    /// them when the page is editable.
    /// </summary>
    public class AttachmentsPropertyPage : PropertyPage
    {
        private readonly bool mCanEdit;
        private readonly object mModuleKey;
        private readonly ListView mAttachmentsList;
        private readonly Button mAddButton;
        private readonly Button mEditButton;
        private readonly Button mOpenButton;
        private readonly Button mRemoveButton;

        public AttachmentsPropertyPage(IBacchusGenericBusinessBase data, bool canEdit, object moduleKey)
            : base("Attachments", "ICS_C_025_Attachments_Page", Resources.CommonResources.ResourceManager)
        {
            Name = "Attachments";
            Size = new Size(564, 316);
            mCanEdit = canEdit;
            mModuleKey = moduleKey;
            mAttachmentsList = new ListView { Name = "mAttachmentsList", View = View.Details, FullRowSelect = true, HideSelection = false, Location = new Point(8, 8), Size = new Size(460, 300), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right };
            mAttachmentsList.Columns.Add("Name", 160);
            mAttachmentsList.Columns.Add("Description", 160);
            mAttachmentsList.Columns.Add("Files", 120);
            mAddButton = NewButton("mAddButton", "&Add...", 8);
            mEditButton = NewButton("mEditButton", "&Edit...", 38);
            mOpenButton = NewButton("mOpenButton", "&Open", 68);
            mRemoveButton = NewButton("mRemoveButton", "&Remove", 98);
            Controls.Add(mAttachmentsList);
            mAddButton.Click += delegate { AddAttachment(); };
            mEditButton.Click += delegate { EditSelected(); };
            mOpenButton.Click += delegate { OpenSelected(); };
            mRemoveButton.Click += delegate { RemoveSelected(); };
            mAttachmentsList.DoubleClick += delegate { OpenSelected(); };
            mAttachmentsList.SelectedIndexChanged += delegate { UpdateButtons(); };
            Data = data;
            FormHelpTopicPath = "Help_File/General/Attachments.htm";
        }

        /// <summary>The module whose attachment settings apply.</summary>
        public object ModuleKey
        {
            get { return mModuleKey; }
        }

        private ISupportAttachment Holder
        {
            get { return Data as ISupportAttachment; }
        }

        public override void SetBindings()
        {
            if (Holder != null && !Holder.AttachmentsLoaded)
            {
                Holder.LoadAttachments();
            }
            RefreshList();
            base.SetBindings();
        }

        public override void ClearBindings()
        {
            mAttachmentsList.Items.Clear();
            base.ClearBindings();
        }

        public override void UpdateControls(bool readOnly)
        {
            UpdateButtons();
        }

        /// <summary>Adds an attachment to the object through the attachment dialog.</summary>
        public bool AddAttachment()
        {
            if (Holder == null || !mCanEdit)
            {
                return false;
            }
            bool added = EditAttachmentDialog.EditAttachment(Holder, mModuleKey, ParentForm, false);
            RefreshList();
            return added;
        }

        private void EditSelected()
        {
            Attachment attachment = SelectedAttachment;
            if (attachment != null)
            {
                EditAttachmentDialog.EditAttachment(attachment, ParentForm, !mCanEdit);
                RefreshList();
            }
        }

        private void OpenSelected()
        {
            Attachment attachment = SelectedAttachment;
            if (attachment != null)
            {
                FileManager.LaunchAttachment(new AttachmentProcessor(attachment), ParentForm);
            }
        }

        private void RemoveSelected()
        {
            Attachment attachment = SelectedAttachment;
            if (attachment == null || !mCanEdit)
            {
                return;
            }
            if (MessageBox.Show(ParentForm, "Remove the attachment '" + attachment.Name + "'?", "Remove Attachment", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
            {
                Holder.Attachments.Remove(attachment);
                RefreshList();
            }
        }

        private Attachment SelectedAttachment
        {
            get { return mAttachmentsList.SelectedItems.Count == 1 ? mAttachmentsList.SelectedItems[0].Tag as Attachment : null; }
        }

        private void RefreshList()
        {
            mAttachmentsList.Items.Clear();
            if (Holder == null || !Holder.AttachmentsLoaded)
            {
                UpdateButtons();
                return;
            }
            foreach (Attachment attachment in Holder.Attachments)
            {
                ListViewItem row = new ListViewItem(new[] { attachment.Name, attachment.Description, attachment.AttachmentItems.Count.ToString() });
                row.Tag = attachment;
                mAttachmentsList.Items.Add(row);
            }
            UpdateButtons();
        }

        private void UpdateButtons()
        {
            bool one = mAttachmentsList.SelectedItems.Count == 1;
            mAddButton.Enabled = mCanEdit && Holder != null;
            mEditButton.Enabled = one;
            mEditButton.Text = mCanEdit ? "&Edit..." : "&View...";
            mOpenButton.Enabled = one;
            mRemoveButton.Enabled = mCanEdit && one;
        }

        private Button NewButton(string name, string text, int top)
        {
            Button button = new Button { Name = name, Text = text, Location = new Point(476, top), Width = 80, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Controls.Add(button);
            return button;
        }
    }

    /// <summary>Shows who signed the edited object, when and with what meaning.</summary>
    public class SignaturesPropertyPage : PropertyPage
    {
        private readonly ListView mSignaturesList;

        public SignaturesPropertyPage(IBacchusGenericBusinessBase data)
            : base("Signatures", "Signatures", Resources.CommonResources.ResourceManager)
        {
            Name = "Signatures";
            mSignaturesList = new ListView { Name = "mSignaturesList", View = View.Details, FullRowSelect = true, Dock = DockStyle.Fill };
            mSignaturesList.Columns.Add("Signed by", 180);
            mSignaturesList.Columns.Add("Date", 140);
            mSignaturesList.Columns.Add("Meaning", 200);
            Controls.Add(mSignaturesList);
            Data = data;
        }

        public override void SetBindings()
        {
            mSignaturesList.Items.Clear();
            SignatureData signature = Data != null ? Data.SignatureData : null;
            if (signature != null && signature.SignedByPersonID > 0)
            {
                mSignaturesList.Items.Add(new ListViewItem(new[] { SeedData.FullName(signature.SignedByPersonID), signature.SignedDate.ToString("g"), signature.Meaning }));
            }
            base.SetBindings();
        }

        public override void ClearBindings()
        {
            mSignaturesList.Items.Clear();
            base.ClearBindings();
        }
    }
}
