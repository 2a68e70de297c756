// Stand-in for the host application's framework: the set of business objects selected in a view.
using System;
using System.Collections;
using System.Collections.Generic;
using OblaVo.Bacchus.CommandsCore;

namespace OblaVo.Bacchus.Common.UI
{
    /// <summary>
    /// The objects selected in a grid or view. Raises SelectionChanged when it changes (once per
    /// BeginUpdate/EndUpdate block) and refreshes the commands of the registered command managers.
    /// </summary>
    public class BusinessObjectSelection : IList, IList<object>
    {
        private readonly List<object> mItems = new List<object>();
        private readonly List<CommandManager> mManagers = new List<CommandManager>();
        private int mUpdateLevel;
        private bool mChangedDuringUpdate;

        public BusinessObjectSelection()
        {
        }

        public BusinessObjectSelection(IEnumerable items)
        {
            if (items != null)
            {
                foreach (object item in items)
                {
                    mItems.Add(item);
                }
            }
        }

        /// <summary>Raised after the selection changed.</summary>
        public event EventHandler SelectionChanged;

        /// <summary>
        /// The objects of the selection that the command logic accepts. A null logic accepts all.
        /// </summary>
        public static BusinessObjectSelection CollectValidSelection(BusinessObjectSelection selection, ICommandLogic logic)
        {
            return CollectValidSelection(selection, logic, false);
        }

        /// <summary>
        /// The objects of the selection that the command logic accepts. With allMustBeValid the result
        /// is empty unless every selected object is accepted (used to enable a command only when it can
        /// act on the whole selection).
        /// </summary>
        public static BusinessObjectSelection CollectValidSelection(BusinessObjectSelection selection, ICommandLogic logic, bool allMustBeValid)
        {
            BusinessObjectSelection result = new BusinessObjectSelection();
            if (selection == null)
            {
                return result;
            }
            foreach (object item in selection)
            {
                if (logic == null || logic.CanExecuteCommand(item))
                {
                    result.mItems.Add(item);
                }
                else if (allMustBeValid)
                {
                    result.mItems.Clear();
                    return result;
                }
            }
            return result;
        }

        /// <summary>Starts a batch of changes; SelectionChanged is raised once at EndUpdate.</summary>
        public void BeginUpdate()
        {
            mUpdateLevel++;
        }

        /// <summary>Ends a batch of changes.</summary>
        public void EndUpdate()
        {
            if (mUpdateLevel > 0)
            {
                mUpdateLevel--;
            }
            if (mUpdateLevel == 0 && mChangedDuringUpdate)
            {
                mChangedDuringUpdate = false;
                OnSelectionChanged();
            }
        }

        /// <summary>Replaces the content with the given objects.</summary>
        public void UpdateSelection(IEnumerable items)
        {
            BeginUpdate();
            try
            {
                Clear();
                if (items != null)
                {
                    foreach (object item in items)
                    {
                        Add(item);
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>Makes the manager's commands follow this selection.</summary>
        public void Register(CommandManager manager)
        {
            if (manager != null && !mManagers.Contains(manager))
            {
                mManagers.Add(manager);
                manager.UpdateAllCommands();
            }
        }

        /// <summary>Stops updating the manager's commands.</summary>
        public void Unregister(CommandManager manager)
        {
            mManagers.Remove(manager);
        }

        /// <summary>The selected objects of type T.</summary>
        public List<T> GetItems<T>()
        {
            List<T> result = new List<T>();
            foreach (object item in mItems)
            {
                if (item is T)
                {
                    result.Add((T)item);
                }
            }
            return result;
        }

        protected virtual void OnSelectionChanged()
        {
            if (mUpdateLevel > 0)
            {
                mChangedDuringUpdate = true;
                return;
            }
            EventHandler handler = SelectionChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            foreach (CommandManager manager in mManagers.ToArray())
            {
                manager.UpdateAllCommands();
            }
        }

        #region IList

        public int Count
        {
            get { return mItems.Count; }
        }

        public object this[int index]
        {
            get { return mItems[index]; }
            set
            {
                mItems[index] = value;
                OnSelectionChanged();
            }
        }

        public int Add(object value)
        {
            mItems.Add(value);
            OnSelectionChanged();
            return mItems.Count - 1;
        }

        public void Clear()
        {
            if (mItems.Count > 0)
            {
                mItems.Clear();
                OnSelectionChanged();
            }
        }

        public bool Contains(object value)
        {
            return mItems.Contains(value);
        }

        public int IndexOf(object value)
        {
            return mItems.IndexOf(value);
        }

        public void Insert(int index, object value)
        {
            mItems.Insert(index, value);
            OnSelectionChanged();
        }

        public void Remove(object value)
        {
            if (mItems.Remove(value))
            {
                OnSelectionChanged();
            }
        }

        public void RemoveAt(int index)
        {
            mItems.RemoveAt(index);
            OnSelectionChanged();
        }

        public bool IsFixedSize
        {
            get { return false; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool IsSynchronized
        {
            get { return false; }
        }

        public object SyncRoot
        {
            get { return mItems; }
        }

        public void CopyTo(Array array, int index)
        {
            ((ICollection)mItems).CopyTo(array, index);
        }

        public IEnumerator GetEnumerator()
        {
            return mItems.ToArray().GetEnumerator();
        }

        IEnumerator<object> IEnumerable<object>.GetEnumerator()
        {
            return ((IEnumerable<object>)mItems.ToArray()).GetEnumerator();
        }

        void ICollection<object>.Add(object item)
        {
            Add(item);
        }

        void ICollection<object>.CopyTo(object[] array, int arrayIndex)
        {
            mItems.CopyTo(array, arrayIndex);
        }

        bool ICollection<object>.Remove(object item)
        {
            int count = mItems.Count;
            Remove(item);
            return mItems.Count < count;
        }

        #endregion
    }
}
