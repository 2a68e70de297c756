// Replacement of the CSLA members this module uses: ValidationRules (rules of an object, CheckRules, broken rules).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Csla.Validation
{
    /// <summary>The validation rules of one business object and the rules it currently breaks.</summary>
    [Serializable]
    public class ValidationRules
    {
        private object mTarget;
        private readonly List<RuleMethod> mRules = new List<RuleMethod>();
        private readonly Dictionary<string, List<string>> mDependencies = new Dictionary<string, List<string>>();
        private readonly BrokenRulesCollection mBrokenRules = new BrokenRulesCollection();

        public ValidationRules(object businessObject)
        {
            mTarget = businessObject;
        }

        /// <summary>The object whose rules these are.</summary>
        internal object Target
        {
            get { return mTarget; }
            set { mTarget = value; }
        }

        #region Adding rules

        /// <summary>Adds a rule for the property.</summary>
        public void AddRule(RuleHandler handler, string propertyName)
        {
            AddRule(handler, new RuleArgs(propertyName), 0);
        }

        /// <summary>Adds a rule for the property with a priority (lower runs first).</summary>
        public void AddRule(RuleHandler handler, string propertyName, int priority)
        {
            AddRule(handler, new RuleArgs(propertyName), priority);
        }

        /// <summary>Adds a rule with its arguments.</summary>
        public void AddRule(RuleHandler handler, RuleArgs args)
        {
            AddRule(handler, args, 0);
        }

        /// <summary>Adds a rule with its arguments and a priority (lower runs first).</summary>
        public void AddRule(RuleHandler handler, RuleArgs args, int priority)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }
            mRules.Add(new RuleMethod(handler.Method.Name, handler, args, priority, mRules.Count));
        }

        /// <summary>Checking the property also checks the dependant property (and the reverse when bidirectional).</summary>
        public void AddDependantProperty(string propertyName, string dependantPropertyName)
        {
            AddDependantProperty(propertyName, dependantPropertyName, false);
        }

        /// <summary>Checking the property also checks the dependant property (and the reverse when bidirectional).</summary>
        public void AddDependantProperty(string propertyName, string dependantPropertyName, bool isBidirectional)
        {
            AddDependency(propertyName, dependantPropertyName);
            if (isBidirectional)
            {
                AddDependency(dependantPropertyName, propertyName);
            }
        }

        private void AddDependency(string propertyName, string dependantPropertyName)
        {
            List<string> list;
            if (!mDependencies.TryGetValue(propertyName, out list))
            {
                list = new List<string>();
                mDependencies[propertyName] = list;
            }
            if (!list.Contains(dependantPropertyName))
            {
                list.Add(dependantPropertyName);
            }
        }

        /// <summary>Names of the properties that have rules.</summary>
        public string[] GetRuleDescriptions()
        {
            List<string> result = new List<string>();
            foreach (RuleMethod rule in mRules)
            {
                result.Add(rule.RuleName);
            }
            return result.ToArray();
        }

        #endregion

        #region Checking rules

        /// <summary>Checks every rule of the object.</summary>
        public void CheckRules()
        {
            List<string> properties = new List<string>();
            foreach (RuleMethod rule in mRules)
            {
                if (!properties.Contains(rule.Args.PropertyName))
                {
                    properties.Add(rule.Args.PropertyName);
                }
            }
            foreach (string property in properties)
            {
                CheckPropertyRules(property);
            }
        }

        /// <summary>Checks the rules of one property and of the properties that depend on it.</summary>
        public void CheckRules(string propertyName)
        {
            CheckPropertyRules(propertyName);
            List<string> dependants;
            if (propertyName != null && mDependencies.TryGetValue(propertyName, out dependants))
            {
                foreach (string dependant in dependants.ToArray())
                {
                    CheckPropertyRules(dependant);
                }
            }
        }

        private void CheckPropertyRules(string propertyName)
        {
            List<RuleMethod> rules = new List<RuleMethod>();
            foreach (RuleMethod rule in mRules)
            {
                if (string.Equals(rule.Args.PropertyName, propertyName, StringComparison.Ordinal))
                {
                    rules.Add(rule);
                }
            }
            rules.Sort((a, b) => a.Priority != b.Priority ? a.Priority.CompareTo(b.Priority) : a.Order.CompareTo(b.Order));
            bool stopped = false;
            foreach (RuleMethod rule in rules)
            {
                if (stopped)
                {
                    mBrokenRules.Remove(rule.RuleName);
                    continue;
                }
                rule.Args.StopProcessing = false;
                bool valid = rule.Invoke(mTarget);
                mBrokenRules.Remove(rule.RuleName);
                if (!valid)
                {
                    mBrokenRules.Add(new BrokenRule(rule.RuleName, rule.Args.Description ?? rule.RuleName, rule.Args.PropertyName, rule.Args.Severity));
                    if (rule.Args.StopProcessing)
                    {
                        stopped = true;
                    }
                }
            }
        }

        /// <summary>True when no rule with Error severity is broken.</summary>
        public bool IsValid
        {
            get { return mBrokenRules.ErrorCount == 0; }
        }

        /// <summary>The rules currently broken.</summary>
        public BrokenRulesCollection GetBrokenRules()
        {
            return mBrokenRules;
        }

        #endregion

        /// <summary>One rule: the method, its arguments and its priority.</summary>
        [Serializable]
        private sealed class RuleMethod
        {
            private readonly string mMethodName;
            [Core.KeepDelegateTargets]
            private readonly Delegate mHandler;
            private readonly RuleArgs mArgs;
            private readonly int mPriority;
            private readonly int mOrder;

            public RuleMethod(string methodName, Delegate handler, RuleArgs args, int priority, int order)
            {
                mMethodName = methodName;
                mHandler = handler;
                mArgs = args;
                mPriority = priority;
                mOrder = order;
            }

            public RuleArgs Args
            {
                get { return mArgs; }
            }

            public int Priority
            {
                get { return mPriority; }
            }

            public int Order
            {
                get { return mOrder; }
            }

            /// <summary>rule://method/property, unique per rule method and property.</summary>
            public string RuleName
            {
                get { return "rule://" + mMethodName + "/" + mArgs.PropertyName; }
            }

            public bool Invoke(object target)
            {
                RuleHandler handler = mHandler as RuleHandler;
                if (handler != null)
                {
                    return handler(target, mArgs);
                }
                try
                {
                    return (bool)mHandler.DynamicInvoke(target, mArgs);
                }
                catch (TargetInvocationException ex)
                {
                    System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture(ex.InnerException).Throw();
                    throw;
                }
            }
        }
    }
}
