// Stand-in for the host application's framework: the file jobs run while saving attachments (create folder, copy, move, remove).
using System;
using System.IO;

namespace OblaVo.Bacchus.Common.Windows.File_Management
{
    /// <summary>What a file job is about: a folder or an attachment item.</summary>
    public enum TransferJobType
    {
        FolderRelated = 0,
        FileRelated = 1,
    }

    /// <summary>One file-system step of a save; Rollback undoes it if a later step fails.</summary>
    public interface IFileJob
    {
        /// <summary>The ID of the attachment or attachment item the job is for.</summary>
        int ID { get; set; }

        /// <summary>The caller's marker (e.g. a TransferJobType or a list location).</summary>
        object Tag { get; set; }

        /// <summary>The path the job produced or removed.</summary>
        string TargetPath { get; }

        /// <summary>Whether Execute has run successfully.</summary>
        bool Completed { get; }

        /// <summary>What the job does, for progress and error messages.</summary>
        string Description { get; }

        void Execute();

        void Rollback();
    }

    /// <summary>Common members of the file jobs.</summary>
    public abstract class FileJobBase : IFileJob
    {
        protected string mTargetPath;

        public int ID { get; set; }

        public object Tag { get; set; }

        public string TargetPath
        {
            get { return mTargetPath; }
        }

        public bool Completed { get; protected set; }

        public abstract string Description { get; }

        public void Execute()
        {
            ExecuteCore();
            Completed = true;
        }

        public void Rollback()
        {
            if (Completed)
            {
                RollbackCore();
                Completed = false;
            }
        }

        protected abstract void ExecuteCore();

        protected abstract void RollbackCore();

        /// <summary>The target file path: the target's folder, then the attachment's folder name, then the file name.</summary>
        protected static string BuildTarget(string sourcePath, string targetPath, string folderName)
        {
            string fileName = Path.GetFileName(targetPath);
            string folder = Path.GetDirectoryName(targetPath);
            if (string.IsNullOrEmpty(fileName))
            {
                fileName = Path.GetFileName(sourcePath);
                folder = targetPath;
            }
            if (!string.IsNullOrEmpty(folderName))
            {
                folder = Path.Combine(folder ?? string.Empty, folderName);
            }
            return Path.Combine(folder ?? string.Empty, fileName);
        }
    }

    /// <summary>Creates a folder (and removes it again on rollback if it was new).</summary>
    public class CreateDirectoryJob : FileJobBase
    {
        private bool mCreated;

        public CreateDirectoryJob(string path)
        {
            mTargetPath = path;
        }

        public override string Description
        {
            get { return "Create folder " + mTargetPath; }
        }

        protected override void ExecuteCore()
        {
            mCreated = !Directory.Exists(mTargetPath);
            Directory.CreateDirectory(mTargetPath);
        }

        protected override void RollbackCore()
        {
            if (mCreated && Directory.Exists(mTargetPath) && Directory.GetFileSystemEntries(mTargetPath).Length == 0)
            {
                Directory.Delete(mTargetPath);
            }
        }
    }

    /// <summary>Copies a file into the attachment's folder under the target location.</summary>
    public class FileCopyJob : FileJobBase
    {
        protected readonly string mSourcePath;

        public FileCopyJob(int id, string sourcePath, string targetPath, string folderName)
        {
            ID = id;
            mSourcePath = sourcePath;
            mTargetPath = BuildTarget(sourcePath, targetPath, folderName);
        }

        public string SourcePath
        {
            get { return mSourcePath; }
        }

        public override string Description
        {
            get { return "Copy " + mSourcePath + " to " + mTargetPath; }
        }

        protected override void ExecuteCore()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(mTargetPath));
            File.Copy(mSourcePath, mTargetPath, true);
        }

        protected override void RollbackCore()
        {
            if (File.Exists(mTargetPath))
            {
                File.Delete(mTargetPath);
            }
        }
    }

    /// <summary>Moves a file into the attachment's folder under the target location.</summary>
    public class FileMoveJob : FileCopyJob
    {
        public FileMoveJob(int id, string sourcePath, string targetPath, string folderName)
            : base(id, sourcePath, targetPath, folderName)
        {
        }

        public override string Description
        {
            get { return "Move " + mSourcePath + " to " + mTargetPath; }
        }

        protected override void ExecuteCore()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(mTargetPath));
            if (File.Exists(mTargetPath))
            {
                File.Delete(mTargetPath);
            }
            File.Move(mSourcePath, mTargetPath);
        }

        protected override void RollbackCore()
        {
            if (File.Exists(mTargetPath) && !File.Exists(mSourcePath))
            {
                File.Move(mTargetPath, mSourcePath);
            }
        }
    }

    /// <summary>Deletes a stored file, and its folder too when asked and the folder is left empty.</summary>
    public class FileRemoveJob : FileJobBase
    {
        private readonly bool mDeleteDirectory;
        private byte[] mBackup;

        public FileRemoveJob(string path, bool deleteDirectory)
        {
            mTargetPath = path;
            mDeleteDirectory = deleteDirectory;
        }

        public override string Description
        {
            get { return "Delete " + mTargetPath; }
        }

        protected override void ExecuteCore()
        {
            if (File.Exists(mTargetPath))
            {
                mBackup = File.ReadAllBytes(mTargetPath);
                File.Delete(mTargetPath);
            }
            string folder = Directory.Exists(mTargetPath) ? mTargetPath : Path.GetDirectoryName(mTargetPath);
            if (mDeleteDirectory && !string.IsNullOrEmpty(folder) && Directory.Exists(folder) && Directory.GetFileSystemEntries(folder).Length == 0)
            {
                Directory.Delete(folder);
            }
        }

        protected override void RollbackCore()
        {
            if (mBackup != null)
            {
                Directory.CreateDirectory(Path.GetDirectoryName(mTargetPath));
                File.WriteAllBytes(mTargetPath, mBackup);
            }
        }
    }
}
