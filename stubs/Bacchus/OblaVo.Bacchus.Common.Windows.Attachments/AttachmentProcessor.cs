// Stand-in for the host application's framework: works out where an attachment's files are.
using System.Collections.Generic;
using System.IO;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.Common.Windows.Attachments
{
    /// <summary>
    /// Resolves the files of an attachment: a stored item is found at its absolute path or in the
    /// attachment's folder under its target location; an item not yet stored at its source path.
    /// </summary>
    public class AttachmentProcessor
    {
        private readonly Attachment mAttachment;

        public AttachmentProcessor(Attachment attachment)
        {
            mAttachment = attachment;
        }

        public Attachment Attachment
        {
            get { return mAttachment; }
        }

        /// <summary>The folder the attachment's files are stored in, or null.</summary>
        public string FolderPath
        {
            get
            {
                if (mAttachment == null || string.IsNullOrEmpty(mAttachment.TargetLocation))
                {
                    return null;
                }
                string folder = string.IsNullOrEmpty(mAttachment.TargetFolderName) ? mAttachment.TargetLocation : Path.Combine(mAttachment.TargetLocation, mAttachment.TargetFolderName);
                return Directory.Exists(folder) ? folder : null;
            }
        }

        /// <summary>The path (or link) of each item of the attachment.</summary>
        public IList<string> GetItemPaths()
        {
            List<string> paths = new List<string>();
            if (mAttachment == null)
            {
                return paths;
            }
            foreach (AttachmentItem item in mAttachment.AttachmentItems)
            {
                string path = GetItemPath(item);
                if (!string.IsNullOrEmpty(path))
                {
                    paths.Add(path);
                }
            }
            return paths;
        }

        /// <summary>Where one item of the attachment is.</summary>
        public string GetItemPath(AttachmentItem item)
        {
            if (item.IsURL)
            {
                return string.IsNullOrEmpty(item.AbsolutePath) ? item.SourceLocation : item.AbsolutePath;
            }
            if (!string.IsNullOrEmpty(item.AbsolutePath) && File.Exists(item.AbsolutePath))
            {
                return item.AbsolutePath;
            }
            if (!string.IsNullOrEmpty(mAttachment.TargetLocation) && !string.IsNullOrEmpty(item.RelativePath))
            {
                string stored = Path.Combine(Path.Combine(mAttachment.TargetLocation, mAttachment.TargetFolderName ?? string.Empty), item.RelativePath);
                if (File.Exists(stored))
                {
                    return stored;
                }
            }
            return item.SourceLocation;
        }
    }
}
