// Stand-in for the application's business objects: marks a class as depending on an event channel's objects.
using System;

namespace OblaVo.ActiveObjects
{
    /// <summary>The class's data follows the objects published on the named channel (for example "UIElement").</summary>
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public sealed class SubscribeAttribute : Attribute
    {
        public SubscribeAttribute(string channelName)
        {
            ChannelName = channelName;
        }

        public string ChannelName { get; private set; }
    }
}
