// Stand-in for the host application's framework: the older threading names, backed by Gael.Threading.
using System;

namespace Alsavia.Threading
{
    /// <summary>A finished fetch: the data it produced.</summary>
    public class WorkCompleteEventArgs : EventArgs
    {
        public WorkCompleteEventArgs(object data)
        {
            Data = data;
        }

        public object Data { get; private set; }
    }

    /// <summary>A failed fetch: the exception.</summary>
    public class WorkExceptionEventArgs : EventArgs
    {
        public WorkExceptionEventArgs(Exception exception)
        {
            Exception = exception;
        }

        public Exception Exception { get; private set; }
    }

    /// <summary>Something that can run a piece of work.</summary>
    public abstract class ProxyContextBase : Gael.Threading.ProxyContextBase
    {
    }

    /// <summary>Work given as a method of a class (see Gael.Threading.WorkMethodProxyContext).</summary>
    public class WorkMethodProxyContext : ProxyContextBase
    {
        private readonly Gael.Threading.WorkMethodProxyContext mInner;

        public WorkMethodProxyContext(string assemblyName, string className, string methodName, bool isStatic)
        {
            mInner = new Gael.Threading.WorkMethodProxyContext(assemblyName, className, methodName, isStatic);
        }

        public string AssemblyName { get { return mInner.AssemblyName; } }
        public string ClassName { get { return mInner.ClassName; } }
        public string MethodName { get { return mInner.MethodName; } }
        public bool IsStatic { get { return mInner.IsStatic; } }

        public override object Invoke(Type[] parameterTypes, object[] arguments)
        {
            return mInner.Invoke(parameterTypes, arguments);
        }
    }

    /// <summary>The work manager under its older name; shares the agents of Gael.Threading.WorkManager.</summary>
    public class WorkManager : Gael.Threading.WorkManager
    {
        private static readonly WorkManager sInstance = new WorkManager();

        private WorkManager() : base(Gael.Threading.WorkManager.Instance.MyServiceAgentRegistry)
        {
        }

        public static new WorkManager Instance
        {
            get { return sInstance; }
        }
    }
}
