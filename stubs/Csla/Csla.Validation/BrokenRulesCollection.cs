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
        internal int ErrorCount
        {
            get
            {
                int count = 0;
                foreach (BrokenRule rule in this)
                {
                    if (rule.Severity == RuleSeverity.Error)
                    {
                        count++;
                    }
                }
                return count;
            }
        }

        /// <summary>The first broken error rule of the property, or null.</summary>
        public BrokenRule GetFirstBrokenRule(string property)
        {
            foreach (BrokenRule rule in this)
            {
                if (rule.Property == property && rule.Severity == RuleSeverity.Error)
                {
                    return rule;
                }
            }
            return null;
        }

        /// <summary>Removes the broken rules with the name.</summary>
        public void Remove(string ruleName)
        {
            for (int index = Count - 1; index >= 0; index--)
            {
                if (this[index].RuleName == ruleName)
                {
                    RemoveAt(index);
                }
            }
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
