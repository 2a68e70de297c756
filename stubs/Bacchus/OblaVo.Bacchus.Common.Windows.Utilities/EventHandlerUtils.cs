// Stand-in for the host application's framework: raising events safely.
using System;

namespace OblaVo.Bacchus.Common.Windows.Utilities
{
    /// <summary>Raises events without failing when nobody listens.</summary>
    public static class EventHandlerUtils
    {
        /// <summary>Raises the event (when it has handlers) with empty arguments.</summary>
        public static void SafeNotify(EventHandler handler, object sender)
        {
            if (handler != null)
            {
                handler(sender, EventArgs.Empty);
            }
        }

        /// <summary>Raises the event (when it has handlers).</summary>
        public static void SafeNotify<T>(EventHandler<T> handler, object sender, T args) where T : EventArgs
        {
            if (handler != null)
            {
                handler(sender, args);
            }
        }
    }
}
