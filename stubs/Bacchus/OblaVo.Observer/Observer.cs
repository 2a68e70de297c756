// Stand-in for the host application's framework: observer and publish/subscribe interfaces.
using System;

namespace OblaVo.Observer
{
    /// <summary>Describes a change: its name and the new value.</summary>
    public class ObserverEventArgs : EventArgs
    {
        public ObserverEventArgs(string name) : this(name, null)
        {
        }

        public ObserverEventArgs(string name, object value)
        {
            Name = name;
            Value = value;
        }

        /// <summary>What changed (a property or event name).</summary>
        public string Name { get; private set; }

        /// <summary>The value that goes with the change, if any.</summary>
        public object Value { get; private set; }
    }

    /// <summary>Is told about the changes of the objects it registered with.</summary>
    public interface IObserver
    {
        void Notification(IObservable sender, ObserverEventArgs e);
    }

    /// <summary>Tells its registered observers about its changes.</summary>
    public interface IObservable
    {
        void Register(IObserver observer);
        void Unregister(IObserver observer);
    }

    /// <summary>Something that publishes on event channels.</summary>
    public interface IPublisher
    {
    }

    /// <summary>Receives what is published on the channels it subscribed to.</summary>
    public interface ISubscriber
    {
        void ChannelNotification(IPublisher sender, string channelName, ObserverEventArgs e);
    }
}
