// Stand-in for the host application's framework: the link to MindGenius, an outside mind-mapping program. A plain
// stand-in: it reports the program present and, asked to start it, records the request and shows that it was asked.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Common.Windows
{
    /// <summary>Finds and starts the MindGenius program (a separate product the application can open).</summary>
    public static class MindGeniusHelper
    {
        private static Form sStartWindow;

        static MindGeniusHelper()
        {
            ShowStartWindow = true;
        }

        /// <summary>How many times the program was asked to start.</summary>
        public static int StartRequests { get; private set; }

        /// <summary>When it was last asked to start, or null.</summary>
        public static DateTime? LastStartRequest { get; private set; }

        /// <summary>False records the requests without showing a window (tests).</summary>
        public static bool ShowStartWindow { get; set; }

        /// <summary>True: the stand-in stands for an installed program.</summary>
        public static bool IsMindGeniusInstalled()
        {
            return true;
        }

        /// <summary>"Starts" the program: records the request and shows that it was made; true when it was asked.</summary>
        public static bool LaunchMindGenius()
        {
            if (!IsMindGeniusInstalled())
            {
                return false;
            }
            StartRequests++;
            LastStartRequest = DateTime.Now;
            if (ShowStartWindow)
            {
                if (sStartWindow == null || sStartWindow.IsDisposed)
                {
                    sStartWindow = new Form { Text = "MindGenius", Size = new Size(360, 140), StartPosition = FormStartPosition.CenterScreen };
                    sStartWindow.Controls.Add(new Label { Dock = DockStyle.Fill, Padding = new Padding(12) });
                }
                sStartWindow.Controls[0].Text = string.Format("MindGenius was asked to start ({0} time(s), last at {1:T}).", StartRequests, LastStartRequest.Value);
                sStartWindow.Show();
                sStartWindow.Activate();
            }
            return true;
        }
    }
}
