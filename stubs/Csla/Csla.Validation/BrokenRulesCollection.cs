// Replacement of the CSLA members this module uses: BrokenRulesCollection.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Text;

namespace Csla.Validation
{
    /// <summary>The broken rules of an object (or several objects gathered together).</summary>
    [Serializable]
    public class BrokenRulesCollection : BindingList<BrokenRule>
    {
        public BrokenRulesCollection()
        {
            AllowNew = false;
        }

        /// <summary>Number of broken rules with Error severity.</summary>
        public int ErrorCount
        {
            get { return CountOf(RuleSeverity.Error); }
        }

        /// <summary>Number of broken rules with Warning severity.</summary>
        public int WarningCount
        {
            get { return CountOf(RuleSeverity.Warning); }
        }

        /// <summary>Number of broken rules with Information severity.</summary>
        public int InformationCount
        {
            get { return CountOf(RuleSeverity.Information); }
        }

        private int CountOf(RuleSeverity severity)
        {
            int count = 0;
            foreach (BrokenRule rule in this)
            {
                if (rule.Severity == severity)
                {
                    count++;
                }
            }
            return count;
        }

        /// <summary>The first broken error rule of the property, or null.</summary>
        public BrokenRule GetFirstBrokenRule(string property)
        {
            return GetFirstMessage(property, RuleSeverity.Error);
        }

        /// <summary>The first broken rule of the property whatever its severity, or null.</summary>
        public BrokenRule GetFirstMessage(string property)
        {
            foreach (BrokenRule rule in this)
            {
                if (rule.Property == property)
                {
                    return rule;
                }
            }
            return null;
        }

        /// <summary>The first broken rule of the property with the severity, or null.</summary>
        public BrokenRule GetFirstMessage(string property, RuleSeverity severity)
        {
            foreach (BrokenRule rule in this)
            {
                if (rule.Property == property && rule.Severity == severity)
                {
                    return rule;
                }
            }
            return null;
        }

        /// <summary>The broken rule with the name, or null.</summary>
        public BrokenRule GetRule(string ruleName)
        {
            foreach (BrokenRule rule in this)
            {
                if (rule.RuleName == ruleName)
                {
                    return rule;
                }
            }
            return null;
        }

        /// <summary>Removes the broken rule with the name; true if one was there.</summary>
        public bool Remove(string ruleName)
        {
            BrokenRule rule = GetRule(ruleName);
            return rule != null && Remove(rule);
        }

        /// <summary>Adds every rule of the other collection.</summary>
        public void AddRange(IEnumerable<BrokenRule> rules)
        {
            if (rules == null)
            {
                return;
            }
            foreach (BrokenRule rule in new List<BrokenRule>(rules))
            {
                Add(rule);
            }
        }

        /// <summary>The broken rules as an array.</summary>
        public BrokenRule[] ToArray()
        {
            BrokenRule[] result = new BrokenRule[Count];
            CopyTo(result, 0);
            return result;
        }

        /// <summary>The descriptions of the rules with the severity.</summary>
        public string[] ToArray(RuleSeverity severity)
        {
            List<string> result = new List<string>();
            foreach (BrokenRule rule in this)
            {
                if (rule.Severity == severity)
                {
                    result.Add(rule.Description);
                }
            }
            return result.ToArray();
        }

        /// <summary>The descriptions of all the broken rules, one a line.</summary>
        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            foreach (BrokenRule rule in this)
            {
                if (text.Length > 0)
                {
                    text.Append(Environment.NewLine);
                }
                text.Append(rule.Description);
            }
            return text.ToString();
        }
    }
}
