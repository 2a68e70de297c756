// Stand-in for the host application's framework: a command (ID, state, Execute and Update events).
using System;
using System.ComponentModel;

namespace OblaVo.Bacchus.CommandsCore
{
    /// <summary>Handles a command's Execute or Update event; sender is the clicked item (Execute) or the manager (Update).</summary>
    public delegate void CommandEventHandler(object sender, CommandEventArgs e);

    /// <summary>Arguments of a command event.</summary>
    public class CommandEventArgs : EventArgs
    {
        private readonly Command mCommand;

        public CommandEventArgs(Command command)
        {
            mCommand = command;
        }

        /// <summary>The command the event is about.</summary>
        public Command Command
        {
            get { return mCommand; }
        }

        /// <summary>Set by a BeforeCommandExecute handler to stop the command.</summary>
        public bool Cancel { get; set; }
    }

    /// <summary>
    /// A user command. A CommandManager binds it to bar items and buttons: the items take the command's
    /// Enabled/Visible/Down state, and a click raises Execute.
    /// </summary>
    [ToolboxItem(false)]
    public class Command : Component
    {
        private CommandLogicID mID;
        private bool mEnabled = true;
        private bool mVisible = true;
        private bool mDown;
        private object mTag;
        private CommandManager mParent;

        public Command()
        {
        }

        public Command(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>Raised when one of the command's items is clicked.</summary>
        public event CommandEventHandler Execute;

        /// <summary>Raised before the command's items are shown, so handlers can set Enabled/Visible/Down.</summary>
        public event CommandEventHandler Update;

        /// <summary>Raised when Enabled, Visible or Down changes.</summary>
        public event EventHandler StateChanged;

        /// <summary>Identifies the command to controllers and command logics.</summary>
        public CommandLogicID ID
        {
            get { return mID; }
            set { mID = value; }
        }

        public bool Enabled
        {
            get { return mEnabled; }
            set
            {
                if (mEnabled != value)
                {
                    mEnabled = value;
                    OnStateChanged();
                }
            }
        }

        public bool Visible
        {
            get { return mVisible; }
            set
            {
                if (mVisible != value)
                {
                    mVisible = value;
                    OnStateChanged();
                }
            }
        }

        /// <summary>Checked state of a toggle command.</summary>
        public bool Down
        {
            get { return mDown; }
            set
            {
                if (mDown != value)
                {
                    mDown = value;
                    OnStateChanged();
                }
            }
        }

        /// <summary>Free data; forms put the clicked item here.</summary>
        public object Tag
        {
            get { return mTag; }
            set { mTag = value; }
        }

        /// <summary>The manager the command belongs to.</summary>
        public CommandManager Parent
        {
            get { return mParent; }
            internal set { mParent = value; }
        }

        /// <summary>True when something handles Execute.</summary>
        public bool HasExecuteHandler
        {
            get { return Execute != null; }
        }

        /// <summary>Raises Update so the handlers refresh the command's state.</summary>
        public void PerformUpdate(object sender)
        {
            CommandEventHandler handler = Update;
            if (handler != null)
            {
                handler(sender ?? this, new CommandEventArgs(this));
            }
        }

        /// <summary>Raises Update (sender: the manager) and refreshes the bound items.</summary>
        public void UpdateCommand()
        {
            PerformUpdate(mParent);
        }

        /// <summary>
        /// Runs the command from code (a double-click, for example): through its manager when it has one,
        /// so the state is refreshed and a disabled command does not run. Returns whether it ran.
        /// </summary>
        public bool ExecuteCommand()
        {
            if (mParent != null)
            {
                return mParent.ExecuteCommand(this, this);
            }
            PerformUpdate(this);
            if (!mEnabled || !mVisible)
            {
                return false;
            }
            PerformExecute(this);
            return true;
        }

        /// <summary>Raises Execute; sender is the item that was clicked.</summary>
        public void PerformExecute(object sender)
        {
            CommandEventHandler handler = Execute;
            if (handler != null)
            {
                handler(sender ?? this, new CommandEventArgs(this));
            }
        }

        private void OnStateChanged()
        {
            EventHandler handler = StateChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public override string ToString()
        {
            return "Command " + mID;
        }
    }
}
