// Replacement of the CSLA members this module uses: ReadOnlyBindingList (a BindingList that can be locked).
using System;
using System.ComponentModel;

namespace Csla.Core
{
    /// <summary>A BindingList that refuses additions, removals and replacements while IsReadOnly is true.</summary>
    [Serializable]
    public abstract class ReadOnlyBindingList<C> : BindingList<C>, IBusinessObject
    {
        private bool mIsReadOnly = true;

        protected ReadOnlyBindingList()
        {
            AllowEdit = false;
            AllowRemove = false;
            AllowNew = false;
        }

        /// <summary>True while the list refuses changes; the list's own code sets it false to fill it.</summary>
        public bool IsReadOnly
        {
            get { return mIsReadOnly; }
            protected set { mIsReadOnly = value; }
        }

        private void CheckWritable()
        {
            if (mIsReadOnly)
            {
                throw new NotSupportedException("The list is read-only.");
            }
        }

        protected override void InsertItem(int index, C item)
        {
            CheckWritable();
            base.InsertItem(index, item);
        }

        protected override void RemoveItem(int index)
        {
            CheckWritable();
            base.RemoveItem(index);
        }

        protected override void SetItem(int index, C item)
        {
            CheckWritable();
            base.SetItem(index, item);
        }

        protected override void ClearItems()
        {
            CheckWritable();
            base.ClearItems();
        }

        protected override object AddNewCore()
        {
            CheckWritable();
            return base.AddNewCore();
        }
    }
}
