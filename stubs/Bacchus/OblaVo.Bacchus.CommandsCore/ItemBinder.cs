// Stand-in for the host application's framework: connects any bar item, button or popup menu to a CommandManager.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

namespace OblaVo.Bacchus.CommandsCore
{
    /// <summary>
    /// Hooks the click event (ItemClick or Click; for edit items EditValueChanged, a value chosen) and
    /// the opening event (BeforePopup, Popup, Opening)
    /// of an item, and copies a command's state onto it (Enabled, Visible or Visibility, Down or Checked).
    /// Works by member name so any bar item, control or menu type can be bound.
    /// </summary>
    internal static class ItemBinder
    {
        private static readonly string[] sClickEvents = { "ItemClick", "Click" };
        private static readonly string[] sValueEvents = { "EditValueChanged" };
        private static readonly string[] sShowEvents = { "BeforePopup", "Popup", "Opening", "DropDownOpening" };
        private static readonly Dictionary<object, List<Binding>> sBindings = new Dictionary<object, List<Binding>>();

        private sealed class Binding
        {
            public object Item;
            public CommandManager Manager;
            public List<KeyValuePair<EventInfo, Delegate>> Handlers = new List<KeyValuePair<EventInfo, Delegate>>();

            public void OnClick(object sender, EventArgs e)
            {
                Manager.ItemClicked(Item);
            }

            public void OnShow(object sender, EventArgs e)
            {
                Manager.ItemShowing(Item);
            }
        }

        public static void Bind(object item, CommandManager manager)
        {
            Binding binding = new Binding { Item = item, Manager = manager };
            bool isPopup = item.GetType().Name.IndexOf("Popup", StringComparison.Ordinal) >= 0
                || item is ContextMenuStrip;
            bool isEditItem = !(item is Control) && item.GetType().GetEvent(sValueEvents[0]) != null;
            if (isEditItem)
            {
                Hook(binding, sValueEvents, "OnClick");
            }
            else if (!isPopup)
            {
                Hook(binding, sClickEvents, "OnClick");
            }
            Hook(binding, sShowEvents, "OnShow");
            List<Binding> list;
            if (!sBindings.TryGetValue(item, out list))
            {
                list = new List<Binding>();
                sBindings[item] = list;
            }
            list.Add(binding);
        }

        public static void Unbind(object item, CommandManager manager)
        {
            List<Binding> list;
            if (!sBindings.TryGetValue(item, out list))
            {
                return;
            }
            foreach (Binding binding in list.ToArray())
            {
                if (binding.Manager != manager)
                {
                    continue;
                }
                foreach (KeyValuePair<EventInfo, Delegate> pair in binding.Handlers)
                {
                    pair.Key.RemoveEventHandler(item, pair.Value);
                }
                list.Remove(binding);
            }
            if (list.Count == 0)
            {
                sBindings.Remove(item);
            }
        }

        private static void Hook(Binding binding, string[] eventNames, string methodName)
        {
            MethodInfo method = typeof(Binding).GetMethod(methodName);
            foreach (string name in eventNames)
            {
                EventInfo info = binding.Item.GetType().GetEvent(name);
                if (info == null)
                {
                    continue;
                }
                Delegate handler;
                try
                {
                    handler = Delegate.CreateDelegate(info.EventHandlerType, binding, method);
                }
                catch (ArgumentException)
                {
                    continue;
                }
                info.AddEventHandler(binding.Item, handler);
                binding.Handlers.Add(new KeyValuePair<EventInfo, Delegate>(info, handler));
                return;
            }
        }

        public static void ApplyState(object item, bool enabled, bool visible, bool down)
        {
            Control control = item as Control;
            if (control != null)
            {
                control.Enabled = enabled;
                control.Visible = visible;
                return;
            }
            ToolStripItem stripItem = item as ToolStripItem;
            if (stripItem != null)
            {
                stripItem.Enabled = enabled;
                stripItem.Visible = visible;
                return;
            }
            Type type = item.GetType();
            SetProperty(item, type.GetProperty("Enabled"), enabled);
            PropertyInfo visibility = type.GetProperty("Visibility");
            if (visibility != null && visibility.PropertyType.IsEnum && visibility.CanWrite)
            {
                string name = visible ? "Always" : "Never";
                if (Enum.IsDefined(visibility.PropertyType, name))
                {
                    object value = Enum.Parse(visibility.PropertyType, name);
                    if (!Equals(visibility.GetValue(item, null), value))
                    {
                        visibility.SetValue(item, value, null);
                    }
                }
            }
            else
            {
                SetProperty(item, type.GetProperty("Visible"), visible);
            }
            PropertyInfo downProperty = type.GetProperty("Down") ?? type.GetProperty("Checked");
            SetProperty(item, downProperty, down);
        }

        private static void SetProperty(object item, PropertyInfo property, bool value)
        {
            if (property == null || property.PropertyType != typeof(bool) || !property.CanWrite)
            {
                return;
            }
            if ((bool)property.GetValue(item, null) != value)
            {
                property.SetValue(item, value, null);
            }
        }

        /// <summary>True when one of the items sits on a form that is on screen.</summary>
        public static bool AnyItemShown(IEnumerable<object> items)
        {
            foreach (object item in items)
            {
                Control control = item as Control ?? HostControl(item);
                if (control == null || control.IsDisposed)
                {
                    continue;
                }
                Form form = control as Form ?? control.FindForm();
                if (control.Visible && form != null && form.Visible)
                {
                    return true;
                }
            }
            return false;
        }

        private static Control HostControl(object item)
        {
            object current = item;
            foreach (string name in new[] { "Manager", "Form" })
            {
                if (current == null)
                {
                    return null;
                }
                if (current is Control)
                {
                    return (Control)current;
                }
                PropertyInfo property = current.GetType().GetProperty(name);
                current = property != null ? property.GetValue(current, null) : null;
            }
            return current as Control;
        }
    }
}
