// Stand-in for the host application's framework: service agents that receive the results of background work.
using System;
using System.Collections.Generic;

namespace Gael.Threading.ServiceAgentManagement
{
    /// <summary>Names the agent method that receives a result.</summary>
    public class ServiceAgentContext
    {
        public ServiceAgentContext(string callbackName)
        {
            CallbackName = callbackName;
        }

        public string CallbackName { get; private set; }
    }

    /// <summary>The result of a piece of work: the returned value, or the exception it threw.</summary>
    public class WorkResultArgs : EventArgs
    {
        public WorkResultArgs(object result, ServiceAgentContext context)
        {
            Result = result;
            Context = context;
        }

        /// <summary>The value the work returned, or the Exception it failed with.</summary>
        public object Result { get; private set; }

        public ServiceAgentContext Context { get; private set; }

        /// <summary>True when the work failed.</summary>
        public bool Failed
        {
            get { return Result is Exception; }
        }
    }

    /// <summary>Receives a work result.</summary>
    public delegate void WorkCompletedHandler(object sender, WorkResultArgs args);

    /// <summary>The agents waiting for work results, by Guid.</summary>
    public class ServiceAgentRegistry
    {
        private readonly Dictionary<Guid, GenericWorkResponseAgent> mAgents = new Dictionary<Guid, GenericWorkResponseAgent>();

        public void Add(GenericWorkResponseAgent agent)
        {
            lock (mAgents)
            {
                mAgents[agent.Guid] = agent;
            }
        }

        /// <summary>Removes an agent; later results for it are dropped.</summary>
        public bool Remove(Guid guid)
        {
            lock (mAgents)
            {
                return mAgents.Remove(guid);
            }
        }

        public GenericWorkResponseAgent Get(Guid guid)
        {
            lock (mAgents)
            {
                GenericWorkResponseAgent agent;
                return mAgents.TryGetValue(guid, out agent) ? agent : null;
            }
        }

        public bool Contains(Guid guid)
        {
            return Get(guid) != null;
        }

        public int Count
        {
            get
            {
                lock (mAgents)
                {
                    return mAgents.Count;
                }
            }
        }
    }

    /// <summary>Receives the results of the work queued for its Guid and raises WorkCompleted.</summary>
    public class GenericWorkResponseAgent
    {
        private readonly Guid mGuid = Guid.NewGuid();

        /// <summary>Creates the agent and registers it.</summary>
        public GenericWorkResponseAgent(ServiceAgentRegistry registry)
        {
            if (registry != null)
            {
                registry.Add(this);
            }
        }

        public event WorkCompletedHandler WorkCompleted;

        public Guid Guid
        {
            get { return mGuid; }
        }

        /// <summary>Delivers a result (called by the work manager).</summary>
        public void WorkCompletedCallback(WorkResultArgs args)
        {
            OnWorkCompleted(args);
        }

        protected virtual void OnWorkCompleted(WorkResultArgs args)
        {
            WorkCompletedHandler handler = WorkCompleted;
            if (handler != null)
            {
                handler(this, args);
            }
        }
    }

    /// <summary>An agent whose results are delivered on the UI thread (work here runs on the caller's thread).</summary>
    public class GenericUIWorkResponseAgent : GenericWorkResponseAgent
    {
        public GenericUIWorkResponseAgent(ServiceAgentRegistry registry) : base(registry)
        {
        }
    }
}
