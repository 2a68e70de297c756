// Stand-in for the host application's framework: the link to the MindGenius mind-mapping program.
using System;
using System.Diagnostics;
using System.IO;

namespace OblaVo.Bacchus.Common.Windows
{
    /// <summary>Finds and starts the MindGenius program (a separate product the application can open).</summary>
    public static class MindGeniusHelper
    {
        /// <summary>The program's path, from the MINDGENIUS_PATH environment variable or the usual install folder.</summary>
        public static string ProgramPath
        {
            get
            {
                string path = Environment.GetEnvironmentVariable("MINDGENIUS_PATH");
                if (!string.IsNullOrEmpty(path))
                {
                    return path;
                }
                string programFiles = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
                return Path.Combine(Path.Combine(programFiles, "MindGenius"), "MindGenius.exe");
            }
        }

        /// <summary>True when the program is installed.</summary>
        public static bool IsMindGeniusInstalled()
        {
            string path = ProgramPath;
            return !string.IsNullOrEmpty(path) && File.Exists(path);
        }

        /// <summary>Starts the program; false when it is not installed.</summary>
        public static bool LaunchMindGenius()
        {
            if (!IsMindGeniusInstalled())
            {
                return false;
            }
            Process.Start(ProgramPath);
            return true;
        }
    }
}
