// Stand-in for the host application's framework: runs "background" work (synchronously here) and hands results to service agents.
using System;
using System.Reflection;
using Gael.Threading.ServiceAgentManagement;
using OblaVo.CommonStructures;

namespace Gael.Threading
{
    /// <summary>Something that can run a piece of work.</summary>
    public abstract class ProxyContextBase
    {
        /// <summary>Runs the work with the arguments and returns its result.</summary>
        public abstract object Invoke(Type[] parameterTypes, object[] arguments);
    }

    /// <summary>
    /// Work given as a method of a class: the class is looked up by full name (in the named assembly, else
    /// in any loaded assembly), the method by name and parameter types.
    /// </summary>
    public class WorkMethodProxyContext : ProxyContextBase
    {
        public WorkMethodProxyContext(string assemblyName, string className, string methodName, bool isStatic)
        {
            AssemblyName = assemblyName;
            ClassName = className;
            MethodName = methodName;
            IsStatic = isStatic;
        }

        public string AssemblyName { get; private set; }
        public string ClassName { get; private set; }
        public string MethodName { get; private set; }
        public bool IsStatic { get; private set; }

        public override object Invoke(Type[] parameterTypes, object[] arguments)
        {
            Type type = FindType(AssemblyName, ClassName);
            object[] args = arguments ?? new object[0];
            BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | (IsStatic ? BindingFlags.Static : BindingFlags.Instance);
            MethodInfo method = null;
            if (parameterTypes != null)
            {
                method = type.GetMethod(MethodName, flags, null, parameterTypes, null);
            }
            if (method == null)
            {
                foreach (MethodInfo candidate in type.GetMethods(flags))
                {
                    if (candidate.Name == MethodName && candidate.GetParameters().Length == args.Length)
                    {
                        method = candidate;
                        break;
                    }
                }
            }
            if (method == null)
            {
                throw new MissingMethodException(ClassName, MethodName);
            }
            object target = IsStatic ? null : Activator.CreateInstance(type, true);
            return method.Invoke(target, args);
        }

        internal static Type FindType(string assemblyName, string className)
        {
            Type type = null;
            if (!string.IsNullOrEmpty(assemblyName))
            {
                try
                {
                    type = Assembly.Load(assemblyName).GetType(className);
                }
                catch (System.IO.IOException)
                {
                    type = null;
                }
            }
            if (type == null)
            {
                foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
                {
                    type = assembly.GetType(className);
                    if (type != null)
                    {
                        break;
                    }
                }
            }
            if (type == null)
            {
                throw new TypeLoadException("Class not found: " + className);
            }
            return type;
        }
    }

    /// <summary>
    /// Runs work for service agents. The work runs at once on the caller's thread; its result (or the
    /// exception it threw) goes to the agent registered under the Guid, then the agent raises WorkCompleted.
    /// </summary>
    public class WorkManager
    {
        private static readonly WorkManager sInstance = new WorkManager(new ServiceAgentRegistry());
        private readonly ServiceAgentRegistry mRegistry;

        protected WorkManager(ServiceAgentRegistry registry)
        {
            mRegistry = registry;
        }

        public static WorkManager Instance
        {
            get { return sInstance; }
        }

        /// <summary>The agents waiting for results.</summary>
        public ServiceAgentRegistry MyServiceAgentRegistry
        {
            get { return mRegistry; }
        }

        public WorkResultArgs DoBackgroundWorkQueued(RequestPriority priority, ProxyContextBase proxyContext, Guid agentGuid, ServiceAgentContext context)
        {
            return DoBackgroundWorkQueued(priority, proxyContext, agentGuid, context, null, null);
        }

        public WorkResultArgs DoBackgroundWorkQueued(RequestPriority priority, ProxyContextBase proxyContext, Guid agentGuid, ServiceAgentContext context,
            Type[] parameterTypes, object[] arguments)
        {
            return Run(proxyContext, agentGuid, context, parameterTypes, arguments);
        }

        public WorkResultArgs DoBackgroundWorkNow(string assemblyName, string className, string methodName, bool isStatic, Guid agentGuid,
            ServiceAgentContext context, Type[] parameterTypes, object[] arguments)
        {
            return Run(new WorkMethodProxyContext(assemblyName, className, methodName, isStatic), agentGuid, context, parameterTypes, arguments);
        }

        private WorkResultArgs Run(ProxyContextBase proxyContext, Guid agentGuid, ServiceAgentContext context, Type[] parameterTypes, object[] arguments)
        {
            if (proxyContext == null)
            {
                throw new ArgumentNullException("proxyContext");
            }
            object result;
            try
            {
                result = proxyContext.Invoke(parameterTypes, arguments);
            }
            catch (TargetInvocationException ex)
            {
                result = ex.InnerException ?? ex;
            }
            catch (Exception ex)
            {
                result = ex;
            }
            WorkResultArgs args = new WorkResultArgs(result, context);
            GenericWorkResponseAgent agent = mRegistry.Get(agentGuid);
            if (agent != null)
            {
                agent.WorkCompletedCallback(args);
            }
            return args;
        }
    }

    /// <summary>A finished list fetch: the data it produced.</summary>
    public class WorkCompleteEventArgs : Alsavia.Threading.WorkCompleteEventArgs
    {
        public WorkCompleteEventArgs(object data) : base(data)
        {
        }
    }

    /// <summary>A failed list fetch: the exception.</summary>
    public class WorkExceptionEventArgs : Alsavia.Threading.WorkExceptionEventArgs
    {
        public WorkExceptionEventArgs(Exception exception) : base(exception)
        {
        }
    }
}
