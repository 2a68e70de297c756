// Stand-in for the host application's framework: binds bar items and buttons to commands.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.CommandsCore
{
    /// <summary>The commands of a CommandManager.</summary>
    public class CommandCollection : CollectionBase
    {
        private readonly CommandManager mOwner;

        internal CommandCollection(CommandManager owner)
        {
            mOwner = owner;
        }

        public Command this[int index]
        {
            get { return (Command)List[index]; }
        }

        public int Add(Command command)
        {
            return List.Add(command);
        }

        public void AddRange(Command[] commands)
        {
            foreach (Command command in commands)
            {
                Add(command);
            }
        }

        public bool Contains(Command command)
        {
            return List.Contains(command);
        }

        public void Remove(Command command)
        {
            List.Remove(command);
        }

        protected override void OnInsertComplete(int index, object value)
        {
            ((Command)value).Parent = mOwner;
            mOwner.Attach((Command)value);
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            mOwner.Detach((Command)value);
        }
    }

    /// <summary>
    /// Binds bar items, buttons and popup menus to commands. A click on an item raises the command's
    /// Execute (sender: the item); Update is raised for every command before a menu or popup opens,
    /// after a command ran, when the selection changes, on UpdateAllCommands and while the application is idle,
    /// and the items take the commands' Enabled/Visible/Down state.
    /// </summary>
    [ProvideProperty("Command", typeof(object))]
    public class CommandManager : Component
    {
        private const int IdleUpdateIntervalMs = 300;

        private readonly CommandCollection mCommands;
        private readonly Dictionary<object, Command> mItemCommands = new Dictionary<object, Command>();
        private BusinessObjectSelection mSelection;
        private bool mEnabled = true;
        private bool mUpdating;
        private bool mListeningToIdle;
        private DateTime mLastUpdate = DateTime.MinValue;
        private Delegate mSelectionHandler;
        private EventInfo mSelectionEvent;

        public CommandManager()
        {
            mCommands = new CommandCollection(this);
        }

        public CommandManager(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>Raised before a command's Execute; a handler may cancel it.</summary>
        public event CommandEventHandler BeforeCommandExecute;

        /// <summary>Raised after a command's Execute.</summary>
        public event CommandEventHandler AfterCommandExecute;

        /// <summary>Raised after UpdateAllCommands refreshed the commands (items not bound to a command can follow it).</summary>
        public event EventHandler CommandsUpdated;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CommandCollection Commands
        {
            get { return mCommands; }
        }

        /// <summary>The objects the commands act on; handed to controllers by the forms.</summary>
        public BusinessObjectSelection Selection
        {
            get { return mSelection; }
            set
            {
                if (ReferenceEquals(mSelection, value))
                {
                    return;
                }
                UnhookSelection();
                mSelection = value;
                HookSelection();
                UpdateAllCommands();
            }
        }

        /// <summary>False disables every bound item whatever its command's state.</summary>
        public bool Enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled != value)
                {
                    mEnabled = value;
                    ApplyAllStates();
                }
            }
        }

        /// <summary>Binds an item (bar item, button, popup menu, control) to a command; null unbinds it.</summary>
        public void SetCommand(object item, Command command)
        {
            if (item == null)
            {
                return;
            }
            Command old;
            if (mItemCommands.TryGetValue(item, out old))
            {
                mItemCommands.Remove(item);
                ItemBinder.Unbind(item, this);
            }
            if (command == null)
            {
                return;
            }
            if (!mCommands.Contains(command))
            {
                mCommands.Add(command);
            }
            mItemCommands[item] = command;
            ItemBinder.Bind(item, this);
            if (!mListeningToIdle && !IsDisposed)
            {
                // Items are on screen somewhere: refresh their state while the application is idle.
                Application.Idle += Application_Idle;
                mListeningToIdle = true;
            }
            ApplyState(item, command);
        }

        /// <summary>The command an item is bound to, or null.</summary>
        public Command GetCommand(object item)
        {
            Command command;
            return item != null && mItemCommands.TryGetValue(item, out command) ? command : null;
        }

        /// <summary>The items bound to a command.</summary>
        public IList<object> GetItems(Command command)
        {
            List<object> items = new List<object>();
            foreach (KeyValuePair<object, Command> pair in mItemCommands)
            {
                if (pair.Value == command)
                {
                    items.Add(pair.Key);
                }
            }
            return items;
        }

        /// <summary>Raises Update for every command and refreshes the bound items.</summary>
        public void UpdateAllCommands()
        {
            if (mUpdating)
            {
                return;
            }
            mUpdating = true;
            try
            {
                foreach (Command command in new ArrayList(mCommands))
                {
                    command.PerformUpdate(this);
                }
            }
            finally
            {
                mUpdating = false;
                mLastUpdate = DateTime.Now;
            }
            ApplyAllStates();
            EventHandler updated = CommandsUpdated;
            if (updated != null)
            {
                updated(this, EventArgs.Empty);
            }
        }

        /// <summary>Raises Update for one command.</summary>
        public void UpdateCommand(Command command)
        {
            command.PerformUpdate(this);
        }

        /// <summary>
        /// Runs a command as a click on item would: refreshes its state, raises BeforeCommandExecute,
        /// then Execute if the command is enabled and visible. Returns whether it ran.
        /// </summary>
        public bool ExecuteCommand(Command command, object item)
        {
            if (command == null || !mEnabled)
            {
                return false;
            }
            command.PerformUpdate(this);
            if (!command.Enabled || !command.Visible)
            {
                return false;
            }
            CommandEventArgs args = new CommandEventArgs(command);
            CommandEventHandler before = BeforeCommandExecute;
            if (before != null)
            {
                before(this, args);
                if (args.Cancel)
                {
                    return false;
                }
            }
            command.PerformExecute(item);
            CommandEventHandler after = AfterCommandExecute;
            if (after != null)
            {
                after(this, args);
            }
            if (!IsDisposed)
            {
                UpdateAllCommands();
            }
            return true;
        }

        /// <summary>Runs the command bound to item, as a click on it.</summary>
        public bool PerformClick(object item)
        {
            return ExecuteCommand(GetCommand(item), item);
        }

        internal bool IsDisposed { get; private set; }

        internal void ItemClicked(object item)
        {
            PerformClick(item);
        }

        internal void ItemShowing(object item)
        {
            UpdateAllCommands();
        }

        internal void Attach(Command command)
        {
            command.StateChanged += Command_StateChanged;
        }

        internal void Detach(Command command)
        {
            command.StateChanged -= Command_StateChanged;
        }

        private void Command_StateChanged(object sender, EventArgs e)
        {
            Command command = (Command)sender;
            foreach (object item in GetItems(command))
            {
                ApplyState(item, command);
            }
        }

        private void ApplyAllStates()
        {
            foreach (KeyValuePair<object, Command> pair in new List<KeyValuePair<object, Command>>(mItemCommands))
            {
                ApplyState(pair.Key, pair.Value);
            }
        }

        private void ApplyState(object item, Command command)
        {
            ItemBinder.ApplyState(item, mEnabled && command.Enabled, command.Visible, command.Down);
        }

        private void Application_Idle(object sender, EventArgs e)
        {
            if (mItemCommands.Count == 0 || (DateTime.Now - mLastUpdate).TotalMilliseconds < IdleUpdateIntervalMs)
            {
                return;
            }
            if (!ItemBinder.AnyItemShown(mItemCommands.Keys))
            {
                return;
            }
            try
            {
                UpdateAllCommands();
            }
            catch (Exception ex)
            {
                // A handler that cannot compute its state while idle would fail on every idle pass:
                // stop the idle refresh for this manager; explicit updates still run.
                Application.Idle -= Application_Idle;
                mListeningToIdle = false;
                System.Diagnostics.Trace.WriteLine("Command update failed: " + ex);
            }
        }

        private void HookSelection()
        {
            if (mSelection == null)
            {
                return;
            }
            foreach (string name in new[] { "SelectionChanged", "Changed", "ListChanged" })
            {
                EventInfo info = mSelection.GetType().GetEvent(name);
                if (info == null)
                {
                    continue;
                }
                MethodInfo method = typeof(CommandManager).GetMethod("Selection_Changed", BindingFlags.NonPublic | BindingFlags.Instance);
                try
                {
                    mSelectionHandler = Delegate.CreateDelegate(info.EventHandlerType, this, method);
                }
                catch (ArgumentException)
                {
                    continue;
                }
                info.AddEventHandler(mSelection, mSelectionHandler);
                mSelectionEvent = info;
                return;
            }
        }

        private void UnhookSelection()
        {
            if (mSelection != null && mSelectionEvent != null)
            {
                mSelectionEvent.RemoveEventHandler(mSelection, mSelectionHandler);
            }
            mSelectionEvent = null;
            mSelectionHandler = null;
        }

        private void Selection_Changed(object sender, EventArgs e)
        {
            UpdateAllCommands();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && !IsDisposed)
            {
                IsDisposed = true;
                if (mListeningToIdle)
                {
                    Application.Idle -= Application_Idle;
                    mListeningToIdle = false;
                }
                UnhookSelection();
                foreach (object item in new List<object>(mItemCommands.Keys))
                {
                    ItemBinder.Unbind(item, this);
                }
                mItemCommands.Clear();
            }
            base.Dispose(disposing);
        }
    }
}
