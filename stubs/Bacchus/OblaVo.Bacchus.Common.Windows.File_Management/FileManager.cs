// Stand-in for the host application's framework: runs a save's file jobs and opens attachment files.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.Attachments;

namespace OblaVo.Bacchus.Common.Windows.File_Management
{
    /// <summary>Says which file job finished.</summary>
    public class FileJobEventArgs : EventArgs
    {
        public FileJobEventArgs(IFileJob job)
        {
            Job = job;
        }

        public IFileJob Job { get; private set; }
    }

    /// <summary>Gives the path of a file to show.</summary>
    public class FileEventArgs : EventArgs
    {
        public FileEventArgs(string pathToFile)
        {
            PathToFile = pathToFile;
        }

        /// <summary>The file's full path.</summary>
        public string PathToFile { get; private set; }
    }

    /// <summary>
    /// Runs file jobs in the order added. If one fails, the ones already done are rolled back in
    /// reverse order. Also opens attachment files with the program registered for them.
    /// </summary>
    public class FileManager
    {
        private readonly List<IFileJob> mJobs = new List<IFileJob>();

        /// <summary>Raised after each job completes.</summary>
        public event EventHandler<FileJobEventArgs> JobCompleted;

        /// <summary>The jobs waiting to run.</summary>
        public IList<IFileJob> Jobs
        {
            get { return mJobs.AsReadOnly(); }
        }

        /// <summary>The failure of the last Run, or null.</summary>
        public Exception LastError { get; private set; }

        public void AddJob(IFileJob job)
        {
            if (job != null)
            {
                mJobs.Add(job);
            }
        }

        public void ClearJobs()
        {
            mJobs.Clear();
        }

        /// <summary>Runs the jobs; on a failure undoes the completed ones and returns false.</summary>
        public bool Run()
        {
            LastError = null;
            List<IFileJob> done = new List<IFileJob>();
            try
            {
                foreach (IFileJob job in mJobs)
                {
                    job.Execute();
                    done.Add(job);
                    EventHandler<FileJobEventArgs> handler = JobCompleted;
                    if (handler != null)
                    {
                        handler(this, new FileJobEventArgs(job));
                    }
                }
            }
            catch (Exception ex)
            {
                LastError = ex;
                for (int i = done.Count - 1; i >= 0; i--)
                {
                    try
                    {
                        done[i].Rollback();
                    }
                    catch (IOException)
                    {
                    }
                    catch (UnauthorizedAccessException)
                    {
                    }
                }
                return false;
            }
            mJobs.Clear();
            return true;
        }

        /// <summary>Opens the attachment's first file (or link), or its folder when it has several files.</summary>
        public static bool LaunchAttachment(AttachmentProcessor processor, IWin32Window parent)
        {
            if (processor == null)
            {
                return false;
            }
            IList<string> paths = processor.GetItemPaths();
            if (paths.Count == 0)
            {
                MessageBox.Show(parent, "The attachment has no files.", "Attachment", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            string target = paths.Count == 1 ? paths[0] : (processor.FolderPath ?? paths[0]);
            return LaunchFile(parent, target);
        }

        /// <summary>Opens a file, folder or link with the program registered for it.</summary>
        public static bool LaunchFile(IWin32Window parent, string pathToFile)
        {
            if (string.IsNullOrEmpty(pathToFile))
            {
                return false;
            }
            bool isLink = pathToFile.Contains("://");
            if (!isLink && !File.Exists(pathToFile) && !Directory.Exists(pathToFile))
            {
                MessageBox.Show(parent, "The file can't be found: " + pathToFile, "Open file", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
            try
            {
                Process.Start(new ProcessStartInfo(pathToFile) { UseShellExecute = true });
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(parent, "The file can't be opened: " + ex.Message, "Open file", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }
    }
}
