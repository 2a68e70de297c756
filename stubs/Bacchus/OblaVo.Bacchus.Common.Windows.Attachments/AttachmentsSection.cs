// Stand-in for the host application's framework: the attachments section of the properties panel.
using System;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.PropertySections;

namespace OblaVo.Bacchus.Common.Windows.Attachments
{
    /// <summary>Says which attachment was clicked.</summary>
    public class AttachmentLinkClickEventArgs : EventArgs
    {
        public AttachmentLinkClickEventArgs(Attachment attachment)
        {
            Attachment = attachment;
        }

        public Attachment Attachment { get; private set; }
    }

    /// <summary>Handles AttachmentsSection.AttachmentLinkClick.</summary>
    public delegate void AttachmentLinkClickEventHandler(object sender, AttachmentLinkClickEventArgs e);

    /// <summary>
    /// Lists the attachments of the shown object (one row each, by name); clicking a row raises
    /// AttachmentLinkClick so the owner can open it.
    /// </summary>
    public class AttachmentsSection : PropertySectionControl
    {
        public AttachmentsSection()
        {
            Name = "AttachmentsSection";
            Cursor = Cursors.Hand;
        }

        /// <summary>Raised when an attachment row is clicked.</summary>
        public event AttachmentLinkClickEventHandler AttachmentLinkClick;

        public override string Text
        {
            get { return "Attachments"; }
            set { base.Text = value; }
        }

        public override IBacchusGenericBusinessBase DataSource
        {
            get { return mDataSource; }
            set
            {
                mDataSource = value;
                ISupportAttachment holder = value as ISupportAttachment;
                if (holder != null && !holder.AttachmentsLoaded)
                {
                    holder.LoadAttachments();
                }
                mItemList = holder != null ? holder.Attachments : null;
                UpdateHeight();
                Invalidate();
            }
        }

        protected override string GetDisplayString(int rowIndex)
        {
            Attachment attachment = GetAttachment(rowIndex);
            if (attachment == null)
            {
                return string.Empty;
            }
            return string.IsNullOrEmpty(attachment.Description) ? attachment.Name : attachment.Name + " - " + attachment.Description;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Attachment attachment = GetAttachment(HitRow(e.Y));
            AttachmentLinkClickEventHandler handler = AttachmentLinkClick;
            if (attachment != null && handler != null && e.Button == MouseButtons.Left)
            {
                handler(this, new AttachmentLinkClickEventArgs(attachment));
            }
        }

        private Attachment GetAttachment(int index)
        {
            if (mItemList == null || index < 0 || index >= mItemList.Count)
            {
                return null;
            }
            return mItemList[index] as Attachment;
        }
    }
}
