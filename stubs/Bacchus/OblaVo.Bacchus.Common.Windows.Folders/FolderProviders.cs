// Stand-in for the host application's framework: folder providers (my folders and search folders of a list form).
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core.Folders;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Common.Windows.Folders
{
    /// <summary>A list form whose records can be filed in folders and searched by folder.</summary>
    public interface IFolderDataProvider
    {
        /// <summary>The condition the list is fetched with.</summary>
        Condition SearchCondition { get; set; }

        /// <summary>The records selected in the list.</summary>
        BusinessObjectSelection CurrentSelection { get; }

        /// <summary>Refetches the list with SearchCondition.</summary>
        void Search();

        /// <summary>Which register of the form is active (see FolderDataProvider.DataContext).</summary>
        int FolderContext { get; }

        /// <summary>The folder business object type for the active register.</summary>
        Type FolderObjectType { get; }

        /// <summary>The window that owns the folder dialogs.</summary>
        IWin32Window ParentWindow { get; }
    }

    /// <summary>Names the registers of a list form that files records in folders.</summary>
    public static class FolderDataProvider
    {
        /// <summary>The register a folder holds records of.</summary>
        public enum DataContext
        {
            Incident = 1,
            Stage = 2,
            Action = 3,
        }
    }

    /// <summary>Something that shows a list of folders.</summary>
    public interface IFoldersView
    {
        /// <summary>The folders shown.</summary>
        object DataSource { get; set; }
    }

    /// <summary>Opens and manages the saved search folders of a list form.</summary>
    public interface ISearchFolderProvider
    {
        IFolderDataProvider FolderDataProvider { get; }

        /// <summary>Applies the folder's saved search to the list.</summary>
        void OpenFolder(IFolder folder);

        /// <summary>The search condition a folder saves.</summary>
        Condition GetFolderCondition(IFolder folder);
    }

    /// <summary>Opens and manages the user's own ("my") folders of a list form.</summary>
    public interface IVirtualFolderProvider
    {
        IFolderDataProvider FolderDataProvider { get; }

        /// <summary>The field path a record's folder IDs are found at.</summary>
        string GetVirtualFolderIDPath(IFolder folder);

        /// <summary>The folder business object type for the active register.</summary>
        Type FolderObjectType { get; }

        /// <summary>Shows the folder's records in the list.</summary>
        void OpenFolder(IFolder folder);

        /// <summary>The condition that selects the folder's records.</summary>
        Condition GetFolderCondition(IFolder folder);
    }

    /// <summary>Reads the common folder properties of a folder business object.</summary>
    public static class FolderReader
    {
        /// <summary>The folder's ID, or -1.</summary>
        public static int GetID(object folder)
        {
            object value = Read(folder, "ID");
            return value == null ? -1 : Convert.ToInt32(value);
        }

        /// <summary>The folder's name.</summary>
        public static string GetName(object folder)
        {
            object value = Read(folder, "Name") ?? Read(folder, "FolderName");
            return value == null ? Convert.ToString(folder) : value.ToString();
        }

        /// <summary>The search condition a search folder saved, or null.</summary>
        public static Condition GetCondition(object folder)
        {
            IFolder typed = folder as IFolder;
            return typed != null ? typed.SearchCondition : (Read(folder, "SearchCondition") ?? Read(folder, "Condition")) as Condition;
        }

        private static object Read(object target, string name)
        {
            if (target == null)
            {
                return null;
            }
            PropertyInfo property = target.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public);
            return property != null && property.GetIndexParameters().Length == 0 ? property.GetValue(target, null) : null;
        }
    }

    /// <summary>Applies saved search folders to a list form.</summary>
    public class SearchFolderProvider : ISearchFolderProvider
    {
        protected IFolderDataProvider mFolderDataProvider;

        public SearchFolderProvider(IFolderDataProvider folderDataProvider)
        {
            mFolderDataProvider = folderDataProvider;
        }

        public IFolderDataProvider FolderDataProvider
        {
            get { return mFolderDataProvider; }
        }

        public virtual Condition GetFolderCondition(IFolder folder)
        {
            return FolderReader.GetCondition(folder);
        }

        public virtual void OpenFolder(IFolder folder)
        {
            Condition condition = GetFolderCondition(folder);
            if (condition == null || mFolderDataProvider == null)
            {
                return;
            }
            mFolderDataProvider.SearchCondition = condition;
            mFolderDataProvider.Search();
        }
    }

    /// <summary>
    /// Shows the records filed in a user's folder: the list is searched for records whose folder ID
    /// (at GetVirtualFolderIDPath) is the folder's ID.
    /// </summary>
    public class VirtualFolderProvider : IVirtualFolderProvider
    {
        protected IFolderDataProvider mFolderDataProvider;

        public VirtualFolderProvider(IFolderDataProvider folderDataProvider)
        {
            mFolderDataProvider = folderDataProvider;
        }

        IFolderDataProvider IVirtualFolderProvider.FolderDataProvider
        {
            get { return mFolderDataProvider; }
        }

        public virtual string GetVirtualFolderIDPath(IFolder folder)
        {
            return string.Empty;
        }

        public virtual Type FolderObjectType
        {
            get { return mFolderDataProvider != null ? mFolderDataProvider.FolderObjectType : null; }
        }

        public virtual Condition GetFolderCondition(IFolder folder)
        {
            string path = GetVirtualFolderIDPath(folder);
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }
            return new SimpleCondition(path, Operator.Is, folder.ID) { Description = folder.Name };
        }

        public virtual void OpenFolder(IFolder folder)
        {
            Condition condition = GetFolderCondition(folder);
            if (condition == null || mFolderDataProvider == null)
            {
                return;
            }
            mFolderDataProvider.SearchCondition = condition;
            mFolderDataProvider.Search();
        }
    }
}
