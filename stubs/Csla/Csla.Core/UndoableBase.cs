// Replacement of the CSLA members this module uses: n-level undo of an object's fields (UndoableBase).
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Csla.Core
{
    /// <summary>
    /// Keeps a stack of snapshots of the object's fields. Child objects (IUndoableObject fields) take
    /// their own snapshots at the same time and are restored with the object.
    /// </summary>
    [Serializable]
    public abstract class UndoableBase : IUndoableObject
    {
        private static readonly Dictionary<Type, FieldInfo[]> mUndoFields = new Dictionary<Type, FieldInfo[]>();

        [NotUndoable]
        private List<Dictionary<string, object>> mStateStack = new List<Dictionary<string, object>>();

        protected UndoableBase()
        {
        }

        /// <summary>Number of snapshots currently held.</summary>
        public int EditLevel
        {
            get { return mStateStack.Count; }
        }

        int IUndoableObject.EditLevel
        {
            get { return EditLevel; }
        }

        void IUndoableObject.CopyState(int parentEditLevel)
        {
            CopyState(parentEditLevel);
        }

        void IUndoableObject.UndoChanges(int parentEditLevel)
        {
            UndoChanges(parentEditLevel);
        }

        void IUndoableObject.AcceptChanges(int parentEditLevel)
        {
            AcceptChanges(parentEditLevel);
        }

        /// <summary>Whether an undoable object held in a field follows this object's edits (false for a reference back to a parent).</summary>
        private protected virtual bool IsUndoChild(IUndoableObject value)
        {
            return true;
        }

        /// <summary>Called after snapshots are restored.</summary>
        private protected virtual void UndoChangesComplete()
        {
        }

        /// <summary>Called after snapshots are discarded.</summary>
        private protected virtual void AcceptChangesComplete()
        {
        }

        /// <summary>Takes snapshots until the object reaches the edit level.</summary>
        internal void CopyState(int parentEditLevel)
        {
            if (EditLevel >= parentEditLevel)
            {
                return;
            }
            while (EditLevel < parentEditLevel)
            {
                Dictionary<string, object> state = new Dictionary<string, object>();
                mStateStack.Add(state);
                int level = EditLevel;
                foreach (FieldInfo field in GetUndoFields(GetType()))
                {
                    object value = field.GetValue(this);
                    state[FieldKey(field)] = value;
                    IUndoableObject child = value as IUndoableObject;
                    if (child != null && IsUndoChild(child))
                    {
                        child.CopyState(level);
                    }
                }
            }
        }

        /// <summary>Restores snapshots until the object is back at the edit level.</summary>
        internal void UndoChanges(int parentEditLevel)
        {
            if (EditLevel <= parentEditLevel)
            {
                return;
            }
            while (EditLevel > parentEditLevel && EditLevel > 0)
            {
                Dictionary<string, object> state = mStateStack[mStateStack.Count - 1];
                mStateStack.RemoveAt(mStateStack.Count - 1);
                int level = EditLevel;
                foreach (FieldInfo field in GetUndoFields(GetType()))
                {
                    object value;
                    if (!state.TryGetValue(FieldKey(field), out value))
                    {
                        continue;
                    }
                    field.SetValue(this, value);
                    IUndoableObject child = value as IUndoableObject;
                    if (child != null && IsUndoChild(child))
                    {
                        child.UndoChanges(level);
                    }
                }
            }
            UndoChangesComplete();
        }

        /// <summary>Discards snapshots, keeping the current values, until the object is back at the edit level.</summary>
        internal void AcceptChanges(int parentEditLevel)
        {
            if (EditLevel <= parentEditLevel)
            {
                return;
            }
            while (EditLevel > parentEditLevel && EditLevel > 0)
            {
                mStateStack.RemoveAt(mStateStack.Count - 1);
                int level = EditLevel;
                foreach (FieldInfo field in GetUndoFields(GetType()))
                {
                    IUndoableObject child = field.GetValue(this) as IUndoableObject;
                    if (child != null && IsUndoChild(child))
                    {
                        child.AcceptChanges(level);
                    }
                }
            }
            AcceptChangesComplete();
        }

        private static string FieldKey(FieldInfo field)
        {
            return field.DeclaringType.FullName + "!" + field.Name;
        }

        /// <summary>The fields that take part in undo: every instance field below UndoableBase that is not NotUndoable, NonSerialized or a delegate.</summary>
        internal static FieldInfo[] GetUndoFields(Type type)
        {
            lock (mUndoFields)
            {
                FieldInfo[] fields;
                if (!mUndoFields.TryGetValue(type, out fields))
                {
                    List<FieldInfo> list = new List<FieldInfo>();
                    for (Type current = type; current != null && current != typeof(UndoableBase); current = current.BaseType)
                    {
                        foreach (FieldInfo field in current.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        {
                            if (field.IsNotSerialized || field.IsDefined(typeof(NotUndoableAttribute), false) ||
                                typeof(Delegate).IsAssignableFrom(field.FieldType) || field.IsInitOnly && field.FieldType.IsValueType)
                            {
                                continue;
                            }
                            list.Add(field);
                        }
                    }
                    fields = list.ToArray();
                    mUndoFields[type] = fields;
                }
                return fields;
            }
        }
    }
}
