/*
 * Keeps undo and redo snapshots on two last-in-first-out stacks and raises PropertyChanged when a
 * push or clear may change HasUndoSnapshot or HasRedoSnapshot. Callers push with the Take methods
 * and get snapshots back through the Last properties, which remove the snapshot they return, so
 * each read uses it up. Pushing an undo snapshot leaves the redo stack as it is; emptying it takes
 * a separate call to ClearRedo.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace OblaVo.Bacchus.Windows.Occurrences.DesignerUndo
{
    public class SnapshotManager : INotifyPropertyChanged 
    {
        #region Variables Privées

        /// <summary>
        /// The numbers 20 and 1 are only initial capacities; either stack grows as far as pushes
        /// require.
        /// </summary>
        private readonly Stack<Snapshot> mUndoStack =  new Stack<Snapshot>(20);
        private readonly Stack<Snapshot> mRedoStack =  new Stack<Snapshot>(1);

        #endregion

//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------

        #region Méthodes Publiques

        public void TakeUndoSnapshot(Snapshot snapshot)
        {
            mUndoStack.Push(snapshot);
            OnPropertyChanged("HasUndoSnapshot");
        }

        public void TakeRedoSnapshot(Snapshot snapshot)
        {
            mRedoStack.Push(snapshot);
            OnPropertyChanged("HasRedoSnapshot");
        }

//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------

        public Snapshot LastSnapshot
        {
            // Pop removes the top snapshot and throws InvalidOperationException on an empty stack,
            // so callers should check HasUndoSnapshot first.
            get { return mUndoStack.Pop(); }
        }

        public Snapshot LastRedoSnapshot
        {
            get { return mRedoStack.Pop(); }
        }

        public bool HasUndoSnapshot
        {
            get { return (mUndoStack.Count > 0); }
        }

        public bool HasRedoSnapshot
        {
            get { return (mRedoStack.Count > 0); }
        }
        #endregion

//--------------------------------------------------------------------------------
//--------------------------------------------------------------------------------

        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged(string propertyName)
        {
            // The subscriber check comes first because invoking a null event delegate would throw.
            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
        /// <summary>
        /// Both notifications are raised because both stacks become empty.
        /// </summary>
        public void ClearSnapshots()
        {
            mUndoStack.Clear();
            mRedoStack.Clear();
            OnPropertyChanged("HasUndoSnapshot");
            OnPropertyChanged("HasRedoSnapshot");

        }

        internal void ClearRedo()
        {
            mRedoStack.Clear();
            OnPropertyChanged("HasRedoSnapshot");
        }
    }

    //--------------------------------------------------------------------------------
    //--------------------------------------------------------------------------------

}
