// Stand-in for the host application's framework: named event channels (publish/subscribe).
using System;
using System.Collections.Generic;

namespace OblaVo.Observer
{
    /// <summary>
    /// Channels by name. Publish delivers the event to every subscriber of the channel, on the
    /// caller's thread, in subscription order.
    /// </summary>
    public static class EventChannels
    {
        private static readonly Dictionary<string, List<ISubscriber>> sChannels =
            new Dictionary<string, List<ISubscriber>>(StringComparer.OrdinalIgnoreCase);

        public static void Subscribe(string channelName, ISubscriber subscriber)
        {
            if (channelName == null || subscriber == null)
            {
                throw new ArgumentNullException(channelName == null ? "channelName" : "subscriber");
            }
            lock (sChannels)
            {
                List<ISubscriber> list;
                if (!sChannels.TryGetValue(channelName, out list))
                {
                    list = new List<ISubscriber>();
                    sChannels[channelName] = list;
                }
                if (!list.Contains(subscriber))
                {
                    list.Add(subscriber);
                }
            }
        }

        public static void Unsubscribe(string channelName, ISubscriber subscriber)
        {
            lock (sChannels)
            {
                List<ISubscriber> list;
                if (channelName != null && sChannels.TryGetValue(channelName, out list))
                {
                    list.Remove(subscriber);
                }
            }
        }

        /// <summary>True when the subscriber listens on the channel.</summary>
        public static bool IsSubscribed(string channelName, ISubscriber subscriber)
        {
            lock (sChannels)
            {
                List<ISubscriber> list;
                return channelName != null && sChannels.TryGetValue(channelName, out list) && list.Contains(subscriber);
            }
        }

        /// <summary>Delivers an event to the channel's subscribers; returns how many got it.</summary>
        public static int Publish(IPublisher sender, string channelName, ObserverEventArgs e)
        {
            ISubscriber[] subscribers;
            lock (sChannels)
            {
                List<ISubscriber> list;
                if (channelName == null || !sChannels.TryGetValue(channelName, out list))
                {
                    return 0;
                }
                subscribers = list.ToArray();
            }
            foreach (ISubscriber subscriber in subscribers)
            {
                subscriber.ChannelNotification(sender, channelName, e);
            }
            return subscribers.Length;
        }
    }
}
