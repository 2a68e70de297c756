using System;
using OblaVo.Bacchus.HostStandIn;
using OblaVo.Bacchus.Windows.Occurrences;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Occurrences.Tests
{
    /// <summary>
    /// The host's part, as the example does it: one host stand-in per test run with both modules
    /// of the plug-in loaded (Initialise, then PostInitialise).
    /// </summary>
    public static class ModuleHost
    {
        private static readonly Lazy<Host> sHost = new Lazy<Host>(() =>
        {
            Host host = new Host();
            host.LoadPlugins(new OccurrencesModule(), new OccurrenceIncidentsModule());
            return host;
        });

        /// <summary>The host with the modules loaded.</summary>
        public static Host Host
        {
            get { return sHost.Value; }
        }
    }
}
