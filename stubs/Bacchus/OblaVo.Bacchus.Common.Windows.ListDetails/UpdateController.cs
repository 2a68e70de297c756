// Stand-in for the host application's framework: saves a business object together with its attachment files.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Csla.Core;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.ClientFileProviders;
using OblaVo.Bacchus.Common.Windows.File_Management;

namespace OblaVo.Bacchus.Common.Windows.ListDetails
{
    /// <summary>
    /// Saves a business object: gives its attachments a file provider, saves the object
    /// (SaveBusinessObject), then runs the file jobs the module adds (folders, copies, moves,
    /// removals), records the stored paths on the attachment items, and removes uploaded source
    /// files marked for deletion.
    /// </summary>
    public class UpdateController
    {
        protected IBacchusGenericBusinessBase mBusinessObject;
        protected FileManager mFileManager = new FileManager();
        protected ClientFileProvider mClientFileProvider;
        protected object mProgress;
        private readonly IWin32Window mParentWindow;

        public UpdateController(IWin32Window parentWindow)
        {
            mParentWindow = parentWindow;
            mFileManager.JobCompleted += FileManager_JobCompleted;
        }

        /// <summary>The window the save runs for.</summary>
        public IWin32Window ParentWindow
        {
            get { return mParentWindow; }
        }

        /// <summary>The error of the file jobs of the last save, if any.</summary>
        public Exception FileError { get; private set; }

        /// <summary>Saves the object and its files; returns the saved object.</summary>
        public IBacchusGenericBusinessBase Save(IBacchusGenericBusinessBase businessObject)
        {
            if (businessObject == null)
            {
                throw new ArgumentNullException("businessObject");
            }
            mBusinessObject = businessObject;
            FileError = null;
            List<string> deletePaths = AddAttachmentDeletePaths(businessObject) ?? new List<string>();
            AddFileProviders();
            IBacchusGenericBusinessBase saved;
            try
            {
                saved = SaveBusinessObject() ?? businessObject;
            }
            finally
            {
                DetachFileProviders(businessObject);
            }
            mBusinessObject = saved;

            mFileManager.ClearJobs();
            AddFileTransferJobs();
            AddFileDeleteJobs();
            if (mFileManager.Jobs.Count > 0)
            {
                mPathsRecorded = false;
                if (!mFileManager.Run())
                {
                    FileError = mFileManager.LastError;
                }
                if (mPathsRecorded && saved.IsDirty)
                {
                    saved = SaveBusinessObject() ?? saved;
                    mBusinessObject = saved;
                }
            }
            foreach (string path in deletePaths)
            {
                if (!string.IsNullOrEmpty(path) && File.Exists(path))
                {
                    File.Delete(path);
                }
            }
            return saved;
        }

        private bool mPathsRecorded;

        /// <summary>Saves mBusinessObject (the base saves it through CSLA) and returns the saved object.</summary>
        protected virtual IBacchusGenericBusinessBase SaveBusinessObject()
        {
            ISavable savable = mBusinessObject as ISavable;
            if (savable == null)
            {
                throw new InvalidOperationException(mBusinessObject.GetType().Name + " can not be saved on its own.");
            }
            return savable.Save() as IBacchusGenericBusinessBase;
        }

        /// <summary>True when the save has file work to do (the object has managed files to delete).</summary>
        public virtual bool IsBackgroundSaveRequired(IBacchusGenericBusinessBase busObj)
        {
            return busObj != null && busObj.ManagedDeletePaths != null && busObj.ManagedDeletePaths.Count > 0;
        }

        /// <summary>The uploaded source files to remove after the save (none by default).</summary>
        protected virtual List<string> AddAttachmentDeletePaths(IBacchusGenericBusinessBase busObj)
        {
            return new List<string>();
        }

        /// <summary>Adds the copy and move jobs of the attachments (none by default).</summary>
        protected virtual void AddFileTransferJobs()
        {
        }

        /// <summary>Adds the remove jobs: the object's managed files marked for deletion.</summary>
        protected virtual void AddFileDeleteJobs()
        {
            if (mBusinessObject == null || mBusinessObject.ManagedDeletePaths == null)
            {
                return;
            }
            foreach (object path in mBusinessObject.ManagedDeletePaths)
            {
                string file = path as string;
                if (!string.IsNullOrEmpty(file))
                {
                    FileRemoveJob job = new FileRemoveJob(file, false);
                    job.Tag = TransferJobType.FolderRelated;
                    mFileManager.AddJob(job);
                }
            }
        }

        /// <summary>Gives the attachments the provider of their file contents (a client file provider by default).</summary>
        protected virtual void AddFileProviders()
        {
            mClientFileProvider = new ClientFileProvider();
            mClientFileProvider.Progress = mProgress;
        }

        /// <summary>Takes the file providers off the attachments again.</summary>
        protected virtual void DetachFileProviders(IBacchusGenericBusinessBase busObj)
        {
            mClientFileProvider = null;
        }

        /// <summary>The attachment item a file job was for (none by default).</summary>
        protected virtual AttachmentItem GetAttachmentItem(int ID, int type)
        {
            return null;
        }

        /// <summary>The attachment a folder job was for (none by default).</summary>
        protected virtual Attachment GetAttachment(int ID, int type)
        {
            return null;
        }

        private void FileManager_JobCompleted(object sender, FileJobEventArgs e)
        {
            IFileJob job = e.Job;
            int type = job.Tag is int ? (int)job.Tag : (job.Tag is TransferJobType ? (int)(TransferJobType)job.Tag : 0);
            if (job is FileCopyJob)
            {
                AttachmentItem item = GetAttachmentItem(job.ID, type);
                if (item != null && !string.IsNullOrEmpty(job.TargetPath) && item.AbsolutePath != job.TargetPath)
                {
                    item.AbsolutePath = job.TargetPath;
                    mPathsRecorded = true;
                }
            }
            else if (job is CreateDirectoryJob)
            {
                Attachment attachment = GetAttachment(job.ID, type);
                if (attachment != null && !string.IsNullOrEmpty(job.TargetPath) && string.IsNullOrEmpty(attachment.TargetLocation))
                {
                    attachment.TargetLocation = Path.GetDirectoryName(job.TargetPath);
                    mPathsRecorded = true;
                }
            }
        }
    }
}
