// Stand-in for the host application's framework: a module's cache of settings, folders, user views and "my actions" metrics.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;
using Alsavia.Threading.ServiceAgentManagement;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.CoreCommon;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.My_Actions;
using OblaVo.Bacchus.NewCommonInterfaces;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Common.Windows.Core
{
    /// <summary>
    /// Base of the module caches: the module's settings (GetModuleSettings), its search and "my"
    /// folders (fetched by the static method GetFoldersParams names, synchronously), the user views
    /// of its list windows and the "my actions" metrics (counts of the records each registered
    /// metric's condition selects).
    /// </summary>
    [Serializable]
    public abstract class BaseModuleCache : IModuleListCache, IViewsListCache
    {
        protected ModuleKey mModuleKey;
        protected IBacchusRootListBase mSearchFoldersList;
        protected IBacchusRootListBase mVirtualFoldersList;
        protected bool mSearchFoldersLoaded;
        protected bool mVirtualFoldersLoaded;
        [NonSerialized]
        protected ISharedDataListCache mSharedDataCache;
        [NonSerialized]
        private Control mSyncControl;
        private readonly TransformedNodeList mActionsList = new TransformedNodeList();
        private readonly List<MetricDefinition> mMetrics = new List<MetricDefinition>();
        private bool mInitialised;

        protected BaseModuleCache()
        {
        }

        protected BaseModuleCache(Control syncControl, ISharedDataListCache sharedDataCache)
        {
            mSyncControl = syncControl;
            mSharedDataCache = sharedDataCache;
        }

        /// <summary>Raised after the metrics were counted again.</summary>
        public event EventHandler MetricsRefreshed;

        /// <summary>The module the cache belongs to.</summary>
        public ModuleKey ModuleKey
        {
            get { return mModuleKey; }
        }

        /// <summary>The "my actions" metrics with their counts.</summary>
        public TransformedNodeList ActionsList
        {
            get { return mActionsList; }
        }

        /// <summary>True after Initialise.</summary>
        public bool IsInitialised
        {
            get { return mInitialised; }
        }

        /// <summary>The module's settings of the signed-in user.</summary>
        protected abstract ISettingsBase GetModuleSettings();

        /// <summary>Names the static method that fetches the folders of a type and gives the list to fill.</summary>
        protected virtual void GetFoldersParams(out string assemblyName, out string className, out string methodName, FolderType folderType, ref IBacchusRootListBase list)
        {
            assemblyName = null;
            className = null;
            methodName = null;
        }

        /// <summary>Loads the search folders when they are not loaded.</summary>
        protected virtual void LoadSearchFoldersList()
        {
            if (mSearchFoldersList == null || !mSearchFoldersLoaded)
            {
                BeginGetFoldersList(FolderType.Search, ref mSearchFoldersList);
            }
        }

        /// <summary>Loads the "my" folders when they are not loaded.</summary>
        protected virtual void LoadVirtualFoldersList()
        {
            if (mVirtualFoldersList == null || !mVirtualFoldersLoaded)
            {
                BeginGetFoldersList(FolderType.Virtual, ref mVirtualFoldersList);
            }
        }

        /// <summary>Fetches the folders of a type and hands the result to mFoldersFetchAgent_WorkCompleted.</summary>
        protected virtual void BeginGetFoldersList(FolderType folderType, ref IBacchusRootListBase list)
        {
            string assemblyName;
            string className;
            string methodName;
            GetFoldersParams(out assemblyName, out className, out methodName, folderType, ref list);
            if (string.IsNullOrEmpty(className) || string.IsNullOrEmpty(methodName))
            {
                return;
            }
            object result;
            try
            {
                result = InvokeStatic(assemblyName, className, methodName, folderType);
            }
            catch (Exception ex)
            {
                result = ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex;
            }
            mFoldersFetchAgent_WorkCompleted(this, new WorkResultArgs(result, new ServiceAgentContext("WorkCompletedCallback")));
        }

        /// <summary>Receives fetched folders (the base marks the list of the result's type loaded).</summary>
        protected virtual void mFoldersFetchAgent_WorkCompleted(object sender, WorkResultArgs args)
        {
        }

        /// <summary>Fetches both folder lists again.</summary>
        public void RefreshFolders()
        {
            mSearchFoldersLoaded = false;
            mVirtualFoldersLoaded = false;
            LoadSearchFoldersList();
            LoadVirtualFoldersList();
        }

        /// <summary>Prepares the cache (folders and metrics).</summary>
        public virtual void Initialise()
        {
            mInitialised = true;
            RefreshMetrics();
        }

        /// <summary>Releases the cache's links to the host.</summary>
        public virtual void Disconnect()
        {
            mInitialised = false;
            mSyncControl = null;
        }

        /// <summary>A managed list changed: metrics are counted again.</summary>
        public virtual void UpdateList(string listName)
        {
            RefreshMetrics();
        }

        #region Metrics

        /// <summary>Adds a "my actions" metric: the records of the source the condition selects, shown in the register.</summary>
        public void AddMetric(int id, string name, int register, Condition condition, Func<IList> source)
        {
            mMetrics.RemoveAll(m => m.Metric.ID == id);
            WorkloadMetric metric = new WorkloadMetric { ID = id, Name = name, Register = register, Condition = condition };
            mMetrics.Add(new MetricDefinition(metric, source));
            RefreshMetrics();
        }

        /// <summary>Counts the metrics again (records due within the look-ahead of the settings).</summary>
        public void RefreshMetrics()
        {
            mActionsList.Clear();
            mActionsList.MetricClickThruList.Clear();
            ISettingsBase settings = SafeSettings();
            Condition lookahead = settings != null ? GetMetricLookaheadCondition(settings) : null;
            foreach (MetricDefinition definition in mMetrics)
            {
                int count = 0;
                IList records = definition.Source != null ? definition.Source() : null;
                if (records != null)
                {
                    foreach (object record in records)
                    {
                        if ((definition.Metric.Condition == null || definition.Metric.Condition.Evaluate(record))
                            && (lookahead == null || !HasField(record, LookaheadField) || lookahead.Evaluate(record)))
                        {
                            count++;
                        }
                    }
                }
                definition.Metric.Count = count;
                mActionsList.MetricClickThruList.Add(new MetricClickThru(definition.Metric.ID, definition.Metric.Name, -1, -1));
                mActionsList.Add(new TransformedNode(definition.Metric.ID, definition.Metric.Name, count));
            }
            EventHandler handler = MetricsRefreshed;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>The condition and register of a metric (by its click-through ID).</summary>
        public Condition GetMetricCondition(int clickThruID, out int metricRegister, out WorkloadMetric metric)
        {
            foreach (MetricDefinition definition in mMetrics)
            {
                if (definition.Metric.ID == clickThruID)
                {
                    metric = definition.Metric;
                    metricRegister = metric.Register;
                    Conjunction condition = new Conjunction();
                    if (metric.Condition != null)
                    {
                        condition.Add(metric.Condition);
                    }
                    ISettingsBase settings = SafeSettings();
                    if (settings != null)
                    {
                        condition.Add(GetMetricLookaheadCondition(settings));
                    }
                    condition.Description = metric.Name;
                    return condition;
                }
            }
            metric = null;
            metricRegister = -1;
            return null;
        }

        /// <summary>The field the look-ahead applies to.</summary>
        protected virtual string LookaheadField
        {
            get { return "TargetDate"; }
        }

        /// <summary>Records due within the settings' look-ahead (days from today).</summary>
        protected virtual Condition GetMetricLookaheadCondition(ISettingsBase moduleSettings)
        {
            int days = moduleSettings != null && moduleSettings.MetricLookAhead > 0 ? moduleSettings.MetricLookAhead : 7;
            SimpleCondition condition = new SimpleCondition(LookaheadField, Operator.LessThan, DateTime.Today.AddDays(days + 1));
            condition.Description = "Due within " + days + " days";
            return condition;
        }

        #endregion

        /// <summary>The user views of a list window context.</summary>
        public IList GetUserViews(string context)
        {
            return UserViewInfo.GetUserViews(context);
        }

        private ISettingsBase SafeSettings()
        {
            try
            {
                return GetModuleSettings();
            }
            catch (InvalidOperationException)
            {
                return null;
            }
        }

        private static bool HasField(object record, string field)
        {
            return record != null && record.GetType().GetProperty(field) != null;
        }

        private static object InvokeStatic(string assemblyName, string className, string methodName, FolderType folderType)
        {
            Type type = null;
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                type = assembly.GetType(className, false);
                if (type != null)
                {
                    break;
                }
            }
            if (type == null)
            {
                throw new TypeLoadException("The list class " + className + " is not loaded.");
            }
            foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static))
            {
                if (method.Name != methodName)
                {
                    continue;
                }
                ParameterInfo[] parameters = method.GetParameters();
                object[] args = new object[parameters.Length];
                for (int i = 0; i < parameters.Length; i++)
                {
                    Type p = parameters[i].ParameterType;
                    if (p == typeof(FolderType))
                    {
                        args[i] = folderType;
                    }
                    else if (p == typeof(int))
                    {
                        args[i] = (int)folderType;
                    }
                    else
                    {
                        args[i] = p.IsValueType ? Activator.CreateInstance(p) : null;
                    }
                }
                return method.Invoke(null, args);
            }
            throw new MissingMethodException(className, methodName);
        }

        private sealed class MetricDefinition
        {
            public MetricDefinition(WorkloadMetric metric, Func<IList> source)
            {
                Metric = metric;
                Source = source;
            }

            public WorkloadMetric Metric { get; private set; }

            public Func<IList> Source { get; private set; }
        }
    }
}
