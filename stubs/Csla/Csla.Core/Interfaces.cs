// Replacement of the CSLA members this module uses: the Csla.Core interfaces of business objects and collections.
using System;
using System.ComponentModel;

namespace Csla.Core
{
    /// <summary>Marks every business object and business collection.</summary>
    public interface IBusinessObject
    {
    }

    /// <summary>An object that takes part in n-level undo.</summary>
    public interface IUndoableObject : IBusinessObject
    {
        /// <summary>Number of snapshots currently held.</summary>
        int EditLevel { get; }

        /// <summary>Takes a snapshot of the state; the object reaches the given edit level.</summary>
        void CopyState(int parentEditLevel);

        /// <summary>Restores the last snapshot; the object drops to the given edit level.</summary>
        void UndoChanges(int parentEditLevel);

        /// <summary>Discards the last snapshot keeping the current values.</summary>
        void AcceptChanges(int parentEditLevel);
    }

    /// <summary>An object whose edits can be started, cancelled and applied by its user.</summary>
    public interface ISupportUndo
    {
        void BeginEdit();
        void CancelEdit();
        void ApplyEdit();
    }

    /// <summary>An object that can own child objects.</summary>
    public interface IParent
    {
        /// <summary>Removes a child from the parent (a deleted child of a collection).</summary>
        void RemoveChild(IEditableBusinessObject child);

        /// <summary>The parent's own parent, if it is a child.</summary>
        IParent Parent { get; }
    }

    /// <summary>An object that can be saved.</summary>
    public interface ISavable
    {
        /// <summary>Saves the object and returns the saved object.</summary>
        object Save();

        /// <summary>Raised after a save.</summary>
        event EventHandler<SavedEventArgs> Saved;
    }

    /// <summary>An editable business object (root or child).</summary>
    public interface IEditableBusinessObject : IUndoableObject, ISupportUndo, INotifyPropertyChanged
    {
        bool IsDirty { get; }
        bool IsValid { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        bool IsSavable { get; }
        bool IsChild { get; }

        /// <summary>The edit level at which the object was added to its collection.</summary>
        int EditLevelAdded { get; set; }

        /// <summary>Marks the object deleted as a child of a collection.</summary>
        void DeleteChild();

        /// <summary>Tells the child who its parent is.</summary>
        void SetParent(IParent parent);

        /// <summary>Marks the object for deletion.</summary>
        void Delete();
    }

    /// <summary>An editable collection of business objects.</summary>
    public interface IEditableCollection : IUndoableObject, IParent
    {
        bool IsDirty { get; }
        bool IsValid { get; }
        bool IsSavable { get; }
        bool IsChild { get; }

        /// <summary>Tells the collection who its parent is.</summary>
        void SetParent(IParent parent);
    }

    /// <summary>A read-only business object.</summary>
    public interface IReadOnlyObject : IBusinessObject
    {
        bool CanReadProperty(string propertyName);
    }

    /// <summary>A read-only collection of business objects.</summary>
    public interface IReadOnlyCollection : IBusinessObject
    {
    }

    /// <summary>An object or collection that can tell whether it holds a child.</summary>
    internal interface IChildContainer
    {
        bool ContainsChild(object child);
    }

    /// <summary>Arguments of the Saved event: the object the save returned.</summary>
    public class SavedEventArgs : EventArgs
    {
        private readonly object mNewObject;

        public SavedEventArgs(object newObject)
        {
            mNewObject = newObject;
        }

        /// <summary>The object returned by the save.</summary>
        public object NewObject
        {
            get { return mNewObject; }
        }
    }
}
