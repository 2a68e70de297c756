// Stand-in for the host application's framework: command logics (which objects a command may act on) and their store.
using System;
using System.Collections.Generic;

namespace OblaVo.Bacchus.CommandsCore
{
    /// <summary>Decides whether a command may act on an object.</summary>
    public interface ICommandLogic
    {
        /// <summary>The command the logic belongs to.</summary>
        CommandLogicID CommandLogicID { get; }

        /// <summary>True when the command may act on obj.</summary>
        bool CanExecuteCommand(object obj);
    }

    /// <summary>Base of the module's command logics.</summary>
    public abstract class CommandLogicBase : ICommandLogic
    {
        private CommandLogicID mCommandLogicID;

        public CommandLogicID CommandLogicID
        {
            get { return mCommandLogicID; }
            protected set { mCommandLogicID = value; }
        }

        public abstract bool CanExecuteCommand(object obj);
    }

    /// <summary>
    /// The logics of one command ID when several logic classes name the same command: an object is
    /// valid when one of them accepts it.
    /// </summary>
    internal sealed class CombinedCommandLogic : ICommandLogic
    {
        private readonly List<ICommandLogic> mLogics;

        public CombinedCommandLogic(List<ICommandLogic> logics)
        {
            mLogics = logics;
        }

        public CommandLogicID CommandLogicID
        {
            get { return mLogics[0].CommandLogicID; }
        }

        public bool CanExecuteCommand(object obj)
        {
            foreach (ICommandLogic logic in mLogics)
            {
                if (logic.CanExecuteCommand(obj))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>All command logics of the application, by command ID.</summary>
    public class CommandLogicStore
    {
        private static readonly CommandLogicStore sInstance = new CommandLogicStore();
        private readonly Dictionary<CommandLogicID, List<ICommandLogic>> mLogics = new Dictionary<CommandLogicID, List<ICommandLogic>>();

        public static CommandLogicStore Instance
        {
            get { return sInstance; }
        }

        /// <summary>
        /// Adds a logic for its command ID. A second instance of the same logic class replaces the first;
        /// another class for the same ID is kept beside it.
        /// </summary>
        public void Add(ICommandLogic logic)
        {
            if (logic == null)
            {
                throw new ArgumentNullException("logic");
            }
            lock (mLogics)
            {
                List<ICommandLogic> list;
                if (!mLogics.TryGetValue(logic.CommandLogicID, out list))
                {
                    list = new List<ICommandLogic>();
                    mLogics[logic.CommandLogicID] = list;
                }
                list.RemoveAll(l => l.GetType() == logic.GetType());
                list.Add(logic);
            }
        }

        public void AddRange(IEnumerable<ICommandLogic> logics)
        {
            foreach (ICommandLogic logic in logics)
            {
                Add(logic);
            }
        }

        public void AddRange(CommandLogicBase[] logics)
        {
            AddRange((IEnumerable<ICommandLogic>)logics);
        }

        public void Remove(CommandLogicID id)
        {
            lock (mLogics)
            {
                mLogics.Remove(id);
            }
        }

        /// <summary>The logic registered for the command, or null when the command has none.</summary>
        public ICommandLogic GetCommandLogic(CommandLogicID id)
        {
            lock (mLogics)
            {
                List<ICommandLogic> list;
                if (!mLogics.TryGetValue(id, out list) || list.Count == 0)
                {
                    return null;
                }
                return list.Count == 1 ? list[0] : new CombinedCommandLogic(new List<ICommandLogic>(list));
            }
        }

        public bool Contains(CommandLogicID id)
        {
            return GetCommandLogic(id) != null;
        }
    }
}
