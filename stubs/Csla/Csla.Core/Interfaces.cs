// Replacement of the CSLA members this module uses: the Csla.Core interfaces of business objects and collections.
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

        /// <summary>Takes snapshots until the object reaches the edit level.</summary>
        void CopyState(int parentEditLevel);

        /// <summary>Restores snapshots until the object is back at the edit level.</summary>
        void UndoChanges(int parentEditLevel);

        /// <summary>Discards snapshots, keeping the current values, until the object is back at the edit level.</summary>
        void AcceptChanges(int parentEditLevel);
    }

    /// <summary>An object that can be saved.</summary>
    public interface ISavable
    {
        /// <summary>Saves the object and returns the saved object.</summary>
        object Save();
    }

    /// <summary>An editable business object (root or child).</summary>
    public interface IEditableBusinessObject : IUndoableObject, System.ComponentModel.INotifyPropertyChanged
    {
        bool IsDirty { get; }
        bool IsValid { get; }
        bool IsNew { get; }
        bool IsDeleted { get; }
        bool IsSavable { get; }
        bool IsChild { get; }

        /// <summary>Takes a snapshot; CancelEdit goes back to it.</summary>
        void BeginEdit();

        /// <summary>Goes back to the last snapshot.</summary>
        void CancelEdit();

        /// <summary>Keeps the changes made since the last snapshot.</summary>
        void ApplyEdit();

        /// <summary>Marks the object for deletion.</summary>
        void Delete();
    }

    /// <summary>What a collection needs of its children: their parent, the edit level they were added at, deletion.</summary>
    internal interface IEditableChild
    {
        int EditLevelAdded { get; set; }

        void DeleteChild();

        void SetParent(IParent parent);
    }

    /// <summary>An object or collection that can own child objects.</summary>
    internal interface IParent
    {
        /// <summary>Removes a child (a collection keeps it in its deleted list).</summary>
        void RemoveChild(IEditableBusinessObject child);
    }

    /// <summary>An editable collection of business objects.</summary>
    internal interface IEditableCollection : IUndoableObject, IParent
    {
        bool IsDirty { get; }
        bool IsValid { get; }
        bool IsChild { get; }

        /// <summary>Tells the collection who its parent is.</summary>
        void SetParent(IParent parent);
    }

    /// <summary>An object or collection that can tell whether it holds a child.</summary>
    internal interface IChildContainer
    {
        bool ContainsChild(object child);
    }
}
