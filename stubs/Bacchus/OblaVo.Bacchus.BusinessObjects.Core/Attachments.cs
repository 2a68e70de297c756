// Stand-in for the application's business objects: attachments (a named folder of files or links) of an object.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>Where an attachment's files are kept.</summary>
    public enum FileStorageType
    {
        Managed = 0,
        FileSystem = 1
    }

    /// <summary>Moves an attachment's files to their target (set by the client while saving).</summary>
    public interface IContentProvider
    {
    }

    /// <summary>One file or link of an attachment.</summary>
    [Serializable]
    public class AttachmentItem : BacchusBusinessBase<AttachmentItem>
    {
        private string mSourceLocation = String.Empty;
        private string mRelativePath = String.Empty;
        private string mAbsolutePath = String.Empty;
        private bool mIsURL;

        public AttachmentItem()
        {
            MarkAsChild();
        }

        /// <summary>A new file item copied from a local path, or a link.</summary>
        public static AttachmentItem NewAttachmentItem(string sourceLocation, bool isURL)
        {
            AttachmentItem item = new AttachmentItem();
            item.mIsURL = isURL;
            item.mSourceLocation = sourceLocation ?? String.Empty;
            item.mRelativePath = isURL ? String.Empty : Path.GetFileName(item.mSourceLocation);
            if (isURL)
            {
                item.mAbsolutePath = item.mSourceLocation;
            }
            return item;
        }

        public string SourceLocation
        {
            get { return mSourceLocation; }
            set { SetField(ref mSourceLocation, value); }
        }

        public string RelativePath
        {
            get { return mRelativePath; }
            set { SetField(ref mRelativePath, value); }
        }

        /// <summary>The path of the stored file; empty until it was transferred.</summary>
        public string AbsolutePath
        {
            get { return mAbsolutePath; }
            set { SetField(ref mAbsolutePath, value); }
        }

        public bool IsURL
        {
            get { return mIsURL; }
            set { SetField(ref mIsURL, value); }
        }

        public string Name
        {
            get { return mIsURL ? mSourceLocation : Path.GetFileName(mRelativePath.Length > 0 ? mRelativePath : mSourceLocation); }
        }

        public override string FriendlyName
        {
            get { return Name; }
        }
    }

    /// <summary>The files of an attachment.</summary>
    [Serializable]
    public class AttachmentItemsCollection : ChildListBase<AttachmentItemsCollection, AttachmentItem>
    {
        /// <summary>Delete the local source files once they were uploaded.</summary>
        public bool DeleteAfterUpload { get; set; }

        /// <summary>Adds a file or link.</summary>
        public AttachmentItem AddNewItem(string sourceLocation, bool isURL)
        {
            AttachmentItem item = AttachmentItem.NewAttachmentItem(sourceLocation, isURL);
            Add(item);
            return item;
        }

        /// <summary>Stored files of removed items (all items, and their folder, when the attachment goes).</summary>
        public ArrayList GetDeletedLinkedItemsList(bool absolute, bool includeAll)
        {
            ArrayList paths = new ArrayList();
            foreach (AttachmentItem item in includeAll ? Concat(this, DeletedList) : DeletedList)
            {
                if (item.IsURL)
                {
                    continue;
                }
                string path = absolute ? item.AbsolutePath : item.RelativePath;
                if (!String.IsNullOrEmpty(path))
                {
                    paths.Add(new PathDeleteInfo(path, includeAll));
                }
            }
            return paths;
        }

        static IEnumerable<AttachmentItem> Concat(IEnumerable<AttachmentItem> a, IEnumerable<AttachmentItem> b)
        {
            foreach (AttachmentItem item in a)
            {
                yield return item;
            }
            foreach (AttachmentItem item in b)
            {
                yield return item;
            }
        }
    }

    /// <summary>An attachment: a titled set of files or links of an object.</summary>
    [Serializable]
    public class Attachment : BacchusBusinessBase<Attachment>
    {
        private string mName = String.Empty;
        private string mDescription = String.Empty;
        private string mTargetLocation = String.Empty;
        private string mTargetFolderName = String.Empty;
        private FileStorageType mStorageType = FileStorageType.Managed;
        private bool mRemoveFiles;
        private AttachmentItemsCollection mAttachmentItems = new AttachmentItemsCollection();
        private int mCreatedByPersonID = OblaVo.Bacchus.BusinessObjects.Common.SeedData.CurrentUserID;
        private DateTime mCreatedDate = DateTime.Now;
        [NonSerialized]
        private IContentProvider mAttachmentProvider;

        public Attachment()
        {
            MarkAsChild();
            mTargetLocation = Path.Combine(Path.GetTempPath(), "OccurrenceAttachments");
            AdoptChild(mAttachmentItems);
            ValidationRules.CheckRules();
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Name", "An attachment needs a name.");
        }

        public string Name
        {
            get { return mName; }
            set { SetField(ref mName, value); }
        }

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }

        public string TargetLocation
        {
            get { return mTargetLocation; }
            set { SetField(ref mTargetLocation, value); }
        }

        public string TargetFolderName
        {
            get { return mTargetFolderName; }
            set { SetField(ref mTargetFolderName, value); }
        }

        public FileStorageType StorageType
        {
            get { return mStorageType; }
            set { SetField(ref mStorageType, value); }
        }

        /// <summary>Move (rather than copy) the source files.</summary>
        public bool RemoveFiles
        {
            get { return mRemoveFiles; }
            set { SetField(ref mRemoveFiles, value); }
        }

        public int CreatedByPersonID
        {
            get { return mCreatedByPersonID; }
        }

        public DateTime CreatedDate
        {
            get { return mCreatedDate; }
        }

        public AttachmentItemsCollection AttachmentItems
        {
            get { return mAttachmentItems; }
        }

        /// <summary>The provider that transfers the files while saving.</summary>
        public IContentProvider AttachmentProvider
        {
            get { return mAttachmentProvider; }
            set { mAttachmentProvider = value; }
        }

        public override bool IsDirty
        {
            get { return base.IsDirty || mAttachmentItems.IsDirty; }
        }

        public override string FriendlyName
        {
            get { return mName; }
        }
    }

    /// <summary>The attachments of an object.</summary>
    [Serializable]
    public class AttachmentsCollection : ChildListBase<AttachmentsCollection, Attachment>
    {
        /// <summary>Attachments removed since the last save.</summary>
        public List<Attachment> DeletedAttachmentsList
        {
            get { return new List<Attachment>(DeletedList); }
        }

        /// <summary>Adds a new attachment.</summary>
        public Attachment AddNewAttachment()
        {
            Attachment attachment = new Attachment();
            Add(attachment);
            return attachment;
        }

        protected override object AddNewCore()
        {
            return AddNewAttachment();
        }
    }

    /// <summary>A stored file to delete once the save committed.</summary>
    [Serializable]
    public class PathDeleteInfo
    {
        public PathDeleteInfo(string filePath, bool deleteDirOnCommit)
        {
            FilePath = filePath;
            DeleteDirOnCommit = deleteDirOnCommit;
        }

        public string FilePath { get; private set; }

        /// <summary>Also delete the file's folder (the whole attachment went).</summary>
        public bool DeleteDirOnCommit { get; private set; }
    }
}

namespace OblaVo.Bacchus.BusinessObjects.Core
{
    /// <summary>How much file work saving attachments needs.</summary>
    public static class AttachmentStatusCheck
    {
        /// <summary>New files of the attachment still to be stored.</summary>
        public static int FileUploadsRequired(Attachment attachment)
        {
            int count = 0;
            if (attachment == null || attachment.IsDeleted)
            {
                return 0;
            }
            foreach (AttachmentItem item in attachment.AttachmentItems)
            {
                if (!item.IsURL && item.SourceLocation.Length > 0 && item.AbsolutePath.Length == 0)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>Files to copy or move into the attachment's folder.</summary>
        public static int FileTransfersRequired(Attachment attachment)
        {
            return FileUploadsRequired(attachment);
        }

        /// <summary>Stored files to remove (removed items, or all when the attachment goes).</summary>
        public static int FileDeletesRequired(Attachment attachment)
        {
            return attachment == null ? 0 : attachment.AttachmentItems.GetDeletedLinkedItemsList(true, attachment.IsDeleted).Count;
        }

        /// <summary>True when any attachment needs files stored or removed.</summary>
        public static bool IsBackgroundSaveRequired(object[] attachments)
        {
            foreach (Attachment attachment in attachments ?? new object[0])
            {
                if (FileTransfersRequired(attachment) > 0 || FileDeletesRequired(attachment) > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
