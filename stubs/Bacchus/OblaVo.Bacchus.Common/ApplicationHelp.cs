// Stand-in for the host application's framework: the help viewer (a plain stand-in that shows the asked topic).
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Common
{
    /// <summary>
    /// Opens help. Each request is recorded (LastTopic, Requests) and, unless ShowHelp is false, shown in a
    /// small help window naming the topic.
    /// </summary>
    public static class ApplicationHelp
    {
        /// <summary>The topic requested for the contents page.</summary>
        public const string ContentsTopic = "Contents";

        private static readonly List<string> sRequests = new List<string>();
        private static Form sHelpWindow;

        static ApplicationHelp()
        {
            ShowHelp = true;
        }

        /// <summary>False records requests without opening a window (tests).</summary>
        public static bool ShowHelp { get; set; }

        /// <summary>The last topic asked for, or null.</summary>
        public static string LastTopic
        {
            get
            {
                lock (sRequests)
                {
                    return sRequests.Count > 0 ? sRequests[sRequests.Count - 1] : null;
                }
            }
        }

        /// <summary>Every topic asked for so far.</summary>
        public static IList<string> Requests
        {
            get
            {
                lock (sRequests)
                {
                    return sRequests.ToArray();
                }
            }
        }

        /// <summary>Shows the help page of a topic ("Help_File/.../PAGE.htm").</summary>
        public static void DisplayHelpForKeyword(IWin32Window owner, string keyword)
        {
            Display(owner, string.IsNullOrEmpty(keyword) ? ContentsTopic : keyword);
        }

        /// <summary>Shows the help contents.</summary>
        public static void DisplayHelpContents(IWin32Window owner)
        {
            Display(owner, ContentsTopic);
        }

        private static void Display(IWin32Window owner, string topic)
        {
            lock (sRequests)
            {
                sRequests.Add(topic);
            }
            if (!ShowHelp)
            {
                return;
            }
            if (sHelpWindow == null || sHelpWindow.IsDisposed)
            {
                sHelpWindow = new Form();
                sHelpWindow.Text = "Help";
                sHelpWindow.Size = new Size(480, 200);
                sHelpWindow.StartPosition = FormStartPosition.CenterScreen;
                Label label = new Label();
                label.Dock = DockStyle.Fill;
                label.Padding = new Padding(12);
                sHelpWindow.Controls.Add(label);
            }
            string page = topic;
            int slash = page.LastIndexOf('/');
            string title = slash >= 0 ? page.Substring(slash + 1) : page;
            if (title.EndsWith(".htm", StringComparison.OrdinalIgnoreCase))
            {
                title = title.Substring(0, title.Length - 4);
            }
            sHelpWindow.Text = "Help - " + title;
            sHelpWindow.Controls[0].Text = "Help topic:\r\n" + topic;
            if (!sHelpWindow.Visible)
            {
                Control control = owner as Control;
                Form ownerForm = control != null ? (control as Form ?? control.FindForm()) : null;
                if (ownerForm != null && ownerForm != sHelpWindow && ownerForm.Visible)
                {
                    sHelpWindow.Show(ownerForm);
                }
                else
                {
                    sHelpWindow.Show();
                }
            }
            sHelpWindow.Activate();
        }
    }
}
