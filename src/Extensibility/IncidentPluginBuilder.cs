/*
 * Makes every plugin this builder produces get an IncidentPluginController, while the base builder
 * keeps the plugin finder and view container.
 */
using OblaVo.QPulse.Windows.Extensibility;
using OblaVo.QPulse.Windows.Extensibility.Interfaces;
using OblaVo.QPulse.Windows.Extensibility.Types;

namespace OblaVo.Bacchus.Windows.Occurrences.Extensibility
{
    public class IncidentPluginBuilder : QPulsePluginBuilder
    {
        public IncidentPluginBuilder(IQPulsePluginFinder pluginFinder, IQPulsePluginViewContainer pluginViewContainer)
            : base(pluginFinder, pluginViewContainer)
        {
        }

        /// <summary>
        /// Each call builds a new controller, so passing the same plugin twice gives two separate
        /// controllers.
        /// </summary>
        public override IQPulsePluginController CreatePluginController(IQPulsePlugin plugin)
        {
            return new IncidentPluginController(plugin);
        }
    }
}
