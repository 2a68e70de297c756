// The host's part and no more: creates the host stand-in, loads the two modules of the Occurrences
// plug-in, shows the main window with their tiles and its Administration menu, and runs it.
using System;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.WindowManagement;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.HostStandIn;
using OblaVo.Bacchus.Windows.Occurrences;

namespace OccurrencesExample
{
    internal static class Program
    {
        /// <summary>Starts the host; an optional argument is a registered window key to open after start.</summary>
        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Host host = new Host();
            OccurrencesModule occurrences = new OccurrencesModule();
            OccurrenceIncidentsModule incidents = new OccurrenceIncidentsModule();
            host.LoadPlugins(occurrences, incidents);
            if (args.Length > 0)
            {
                host.MainForm.Shown += delegate
                {
                    Form window = WindowManager.Instance.GetWindow(args[0]) as Form;
                    if (window != null)
                    {
                        window.Show();
                    }
                };
            }
            Application.Run(host.MainForm);
            host.UnloadPlugins();
            ((IPlugin2)occurrences).SaveSettings();
            ((IPlugin2)incidents).SaveSettings();
            host.DisposeWindows();
        }
    }
}
