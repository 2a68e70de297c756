// Stand-in for the host application's framework: the older service-agent names, backed by Gael.Threading.ServiceAgentManagement.
namespace Alsavia.Threading.ServiceAgentManagement
{
    /// <summary>Names the agent method that receives a result.</summary>
    public class ServiceAgentContext : Gael.Threading.ServiceAgentManagement.ServiceAgentContext
    {
        public ServiceAgentContext(string callbackName) : base(callbackName)
        {
        }
    }

    /// <summary>The result of a piece of work: the returned value, or the exception it threw.</summary>
    public class WorkResultArgs : Gael.Threading.ServiceAgentManagement.WorkResultArgs
    {
        public WorkResultArgs(object result, Gael.Threading.ServiceAgentManagement.ServiceAgentContext context) : base(result, context)
        {
        }
    }

    /// <summary>Receives a work result.</summary>
    public delegate void WorkCompletedHandler(object sender, WorkResultArgs args);

    /// <summary>An agent (older name) that raises its own WorkCompleted with these result arguments.</summary>
    public class GenericUIWorkResponseAgent : Gael.Threading.ServiceAgentManagement.GenericUIWorkResponseAgent
    {
        public GenericUIWorkResponseAgent(Gael.Threading.ServiceAgentManagement.ServiceAgentRegistry registry) : base(registry)
        {
        }

        public new event WorkCompletedHandler WorkCompleted;

        protected override void OnWorkCompleted(Gael.Threading.ServiceAgentManagement.WorkResultArgs args)
        {
            base.OnWorkCompleted(args);
            WorkCompletedHandler handler = WorkCompleted;
            if (handler != null)
            {
                handler(this, args as WorkResultArgs ?? new WorkResultArgs(args.Result, args.Context));
            }
        }
    }
}
