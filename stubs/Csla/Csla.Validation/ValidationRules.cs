// Replacement of the CSLA members this module uses: ValidationRules (rules of an object, CheckRules, broken rules).
using System;
using System.Collections.Generic;

namespace Csla.Validation
{
    /// <summary>The validation rules of one business object and the rules it currently breaks.</summary>
    [Serializable]
    public class ValidationRules
    {
        private readonly object mTarget;
        private readonly List<RuleMethod> mRules = new List<RuleMethod>();
        private readonly BrokenRulesCollection mBrokenRules = new BrokenRulesCollection();

        public ValidationRules(object businessObject)
        {
            mTarget = businessObject;
        }

        /// <summary>Adds a rule for the property; rules run in the order added.</summary>
        public void AddRule(RuleHandler handler, string propertyName)
        {
            if (handler == null)
            {
                throw new ArgumentNullException("handler");
            }
            mRules.Add(new RuleMethod(handler, propertyName));
        }

        /// <summary>Checks every rule of the object.</summary>
        public void CheckRules()
        {
            foreach (RuleMethod rule in mRules.ToArray())
            {
                Check(rule);
            }
        }

        /// <summary>Checks the rules of one property.</summary>
        public void CheckRules(string propertyName)
        {
            foreach (RuleMethod rule in mRules.ToArray())
            {
                if (string.Equals(rule.PropertyName, propertyName, StringComparison.Ordinal))
                {
                    Check(rule);
                }
            }
        }

        /// <summary>Runs the rule: its broken rule is removed, and added again (with the rule's text) when it fails.</summary>
        private void Check(RuleMethod rule)
        {
            RuleArgs args = new RuleArgs(rule.PropertyName);
            bool valid = rule.Handler(mTarget, args);
            mBrokenRules.Remove(rule.RuleName);
            if (!valid)
            {
                mBrokenRules.Add(new BrokenRule(rule.RuleName, args.Description ?? rule.RuleName, rule.PropertyName, args.Severity));
            }
        }

        /// <summary>True when no broken rule has Error severity.</summary>
        public bool IsValid
        {
            get { return mBrokenRules.ErrorCount == 0; }
        }

        /// <summary>The rules currently broken (rules added to it by the object itself included).</summary>
        public BrokenRulesCollection GetBrokenRules()
        {
            return mBrokenRules;
        }

        /// <summary>One rule: the method and the property it checks.</summary>
        [Serializable]
        private sealed class RuleMethod
        {
            [Core.KeepDelegateTargets]
            private readonly RuleHandler mHandler;
            private readonly string mPropertyName;

            public RuleMethod(RuleHandler handler, string propertyName)
            {
                mHandler = handler;
                mPropertyName = propertyName;
            }

            public RuleHandler Handler
            {
                get { return mHandler; }
            }

            public string PropertyName
            {
                get { return mPropertyName; }
            }

            /// <summary>rule://method/property, unique per rule method and property.</summary>
            public string RuleName
            {
                get { return "rule://" + mHandler.Method.Name + "/" + mPropertyName; }
            }
        }
    }
}
