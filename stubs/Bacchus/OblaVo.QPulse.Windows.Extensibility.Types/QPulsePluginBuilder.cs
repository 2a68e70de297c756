// Stand-in for the host application's framework: builds the plug-ins of a window.
using System.Collections.Generic;
using OblaVo.QPulse.Windows.Extensibility.Interfaces;

namespace OblaVo.QPulse.Windows.Extensibility.Types
{
    /// <summary>
    /// For each plug-in the finder gives: creates its controller, hands the controller to the plug-in and
    /// adds the plug-in's view to the container.
    /// </summary>
    public abstract class QPulsePluginBuilder
    {
        private readonly IQPulsePluginFinder mFinder;
        private readonly IQPulsePluginViewContainer mContainer;

        protected QPulsePluginBuilder(IQPulsePluginFinder pluginFinder, IQPulsePluginViewContainer pluginViewContainer)
        {
            mFinder = pluginFinder;
            mContainer = pluginViewContainer;
        }

        /// <summary>The controller through which the plug-in reaches the host.</summary>
        public abstract IQPulsePluginController CreatePluginController(IQPulsePlugin plugin);

        /// <summary>Builds every plug-in; returns their controllers.</summary>
        public List<IQPulsePluginController> BuildPlugins()
        {
            List<IQPulsePluginController> controllers = new List<IQPulsePluginController>();
            foreach (IQPulsePlugin plugin in mFinder.FindPlugins())
            {
                IQPulsePluginController controller = CreatePluginController(plugin);
                plugin.Initialise(controller);
                if (mContainer != null)
                {
                    mContainer.AddPluginView(plugin, controller);
                }
                controllers.Add(controller);
            }
            return controllers;
        }
    }
}
