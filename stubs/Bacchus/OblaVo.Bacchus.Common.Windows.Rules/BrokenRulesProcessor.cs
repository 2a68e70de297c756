// Stand-in for the host application's framework: shows a business object's broken rules to the user.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Common.Windows.Rules
{
    /// <summary>
    /// Shows broken rules: beside the editors bound to the broken properties (ProcessBrokenRules), or
    /// all together in a message (DisplayRemainingBrokenRules).
    /// </summary>
    public static class BrokenRulesProcessor
    {
        /// <summary>
        /// Marks each editor inside container that is bound to a broken property with the rule's text;
        /// rules with no editor are put on the container. Returns the number of broken rules.
        /// </summary>
        public static int ProcessBrokenRules(Control container, ErrorProvider errorProvider, object businessObject)
        {
            if (errorProvider == null || container == null)
            {
                return 0;
            }
            ClearErrors(container, errorProvider);
            List<KeyValuePair<string, string>> rules = GetBrokenRules(businessObject);
            StringBuilder unplaced = new StringBuilder();
            foreach (KeyValuePair<string, string> rule in rules)
            {
                List<Control> editors = new List<Control>();
                FindBound(container, rule.Key, editors);
                if (editors.Count == 0)
                {
                    if (unplaced.Length > 0)
                    {
                        unplaced.AppendLine();
                    }
                    unplaced.Append(rule.Value);
                    continue;
                }
                foreach (Control editor in editors)
                {
                    string current = errorProvider.GetError(editor);
                    errorProvider.SetError(editor, string.IsNullOrEmpty(current) ? rule.Value : current + Environment.NewLine + rule.Value);
                }
            }
            errorProvider.SetError(container, unplaced.ToString());
            return rules.Count;
        }

        /// <summary>Shows all the object's broken rules in a message; returns whether there were any.</summary>
        public static bool DisplayRemainingBrokenRules(object businessObject, IWin32Window owner)
        {
            List<KeyValuePair<string, string>> rules = GetBrokenRules(businessObject);
            if (rules.Count == 0)
            {
                return false;
            }
            StringBuilder text = new StringBuilder("The changes can't be saved:");
            foreach (KeyValuePair<string, string> rule in rules)
            {
                text.AppendLine();
                text.Append("- ").Append(rule.Value);
            }
            MessageBox.Show(owner, text.ToString(), "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            return true;
        }

        /// <summary>The (property, description) pairs of the object's broken rules.</summary>
        public static List<KeyValuePair<string, string>> GetBrokenRules(object businessObject)
        {
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();
            if (businessObject == null)
            {
                return result;
            }
            IEnumerable rules = null;
            MethodInfo all = businessObject.GetType().GetMethod("GetAllBrokenRules", Type.EmptyTypes);
            if (all != null)
            {
                rules = all.Invoke(businessObject, null) as IEnumerable;
            }
            if (rules == null)
            {
                PropertyInfo property = businessObject.GetType().GetProperty("BrokenRulesCollection") ?? businessObject.GetType().GetProperty("BrokenRules");
                rules = property != null ? property.GetValue(businessObject, null) as IEnumerable : null;
            }
            if (rules == null)
            {
                return result;
            }
            foreach (object rule in rules)
            {
                if (rule == null)
                {
                    continue;
                }
                PropertyInfo name = rule.GetType().GetProperty("Property");
                PropertyInfo description = rule.GetType().GetProperty("Description");
                result.Add(new KeyValuePair<string, string>(
                    name != null ? Convert.ToString(name.GetValue(rule, null)) : string.Empty,
                    description != null ? Convert.ToString(description.GetValue(rule, null)) : rule.ToString()));
            }
            return result;
        }

        /// <summary>Clears the marks the provider holds (setting an empty error on every control would create one per control).</summary>
        private static void ClearErrors(Control parent, ErrorProvider errorProvider)
        {
            errorProvider.Clear();
        }

        private static void FindBound(Control parent, string propertyName, List<Control> found)
        {
            if (string.IsNullOrEmpty(propertyName))
            {
                return;
            }
            foreach (Control child in parent.Controls)
            {
                foreach (Binding binding in child.DataBindings)
                {
                    if (string.Equals(binding.BindingMemberInfo.BindingField, propertyName, StringComparison.Ordinal))
                    {
                        found.Add(child);
                        break;
                    }
                }
                FindBound(child, propertyName, found);
            }
        }
    }
}
