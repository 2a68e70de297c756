// Stand-in for the application's business objects: the base of the lists of folders of one kind.
using System;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.CoreCommon;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences.Folders
{
    /// <summary>The folders of one kind (C) and type the signed-in user sees.</summary>
    [Serializable]
    public abstract class FoldersListBase<T, C> : BacchusBusinessListBase<T, C>, IBacchusRootListBase
        where T : FoldersListBase<T, C>
        where C : FolderBase<C>
    {
        private FolderType mType;

        public FolderType Type
        {
            get { return mType; }
        }

        /// <summary>Sets the folder type; with fetch, loads the stored folders of the type the user sees.</summary>
        protected T Init(FolderType type, bool fetch)
        {
            mType = type;
            if (fetch)
            {
                Load(FolderBase<C>.FetchAllFromStore().FindAll(f => f.Type == type && f.Visible));
            }
            return (T)this;
        }

        /// <summary>Replaces the content with the folders of a fetched list.</summary>
        public void ApplyList(T fetched)
        {
            bool raise = RaiseListChangedEvents;
            RaiseListChangedEvents = false;
            Items.Clear();
            RaiseListChangedEvents = raise;
            Load(new List<C>(fetched));
        }

        public C ItemByID(int id)
        {
            return FindByID(id);
        }

        /// <summary>A new folder of the list's type.</summary>
        protected override object AddNewCore()
        {
            C folder = FolderBase<C>.CreateFolder(mType);
            Add(folder);
            return folder;
        }
    }
}
