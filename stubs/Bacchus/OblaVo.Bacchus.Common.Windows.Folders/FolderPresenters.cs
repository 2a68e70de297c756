// Stand-in for the host application's framework: the folder list of the task pane and the folder menu commands of a list form.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraBars;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Core.Folders;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.Windows.Deletion;

namespace OblaVo.Bacchus.Common.Windows.Folders
{
    /// <summary>Says which folder.</summary>
    public class FolderEventArgs : EventArgs
    {
        public FolderEventArgs(IFolder folder)
        {
            Folder = folder;
        }

        public IFolder Folder { get; private set; }
    }

    /// <summary>Where a folder menu was asked for.</summary>
    public class ContextMenuRequestedEventArgs : EventArgs
    {
        public ContextMenuRequestedEventArgs(Point screenPoint)
        {
            ScreenPoint = screenPoint;
        }

        public Point ScreenPoint { get; private set; }
    }

    /// <summary>The menu items that file the selected records of one register in a folder or take them out.</summary>
    public class VirtualFolderAddRemoveCommandsSetupData
    {
        public VirtualFolderAddRemoveCommandsSetupData(BarItem addItem, BarItem removeItem, CommandManager commandManager)
        {
            AddItem = addItem;
            RemoveItem = removeItem;
            CommandManager = commandManager;
        }

        /// <summary>"Add records to folder".</summary>
        public BarItem AddItem { get; private set; }

        /// <summary>"Remove records from folder".</summary>
        public BarItem RemoveItem { get; private set; }

        /// <summary>The command manager whose selection holds the records.</summary>
        public CommandManager CommandManager { get; private set; }
    }

    /// <summary>
    /// The list of folders in a task pane group: double-clicking (or Enter on) a folder opens it;
    /// the selected folder is what the folder menu commands act on.
    /// </summary>
    public class FoldersView : UserControl, IFoldersView
    {
        private readonly ListBox mFoldersListBox;
        private object mDataSource;

        public FoldersView()
        {
            mFoldersListBox = new ListBox { Name = "mFoldersListBox", Dock = DockStyle.Fill, IntegralHeight = false, BorderStyle = BorderStyle.None, FormattingEnabled = true };
            mFoldersListBox.Format += delegate(object sender, ListControlConvertEventArgs e)
            {
                IFolder folder = e.ListItem as IFolder;
                if (folder != null)
                {
                    e.Value = folder.Published ? folder.Name + " (published)" : folder.Name;
                }
            };
            mFoldersListBox.DoubleClick += delegate { OpenSelected(); };
            mFoldersListBox.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    OpenSelected();
                }
            };
            mFoldersListBox.SelectedIndexChanged += delegate { OnSelectedFolderChanged(); };
            mFoldersListBox.MouseUp += delegate(object sender, MouseEventArgs e)
            {
                if (e.Button == MouseButtons.Right)
                {
                    int index = mFoldersListBox.IndexFromPoint(e.Location);
                    mFoldersListBox.SelectedIndex = index;
                    OnContextMenuRequested(mFoldersListBox.PointToScreen(e.Location));
                }
            };
            Controls.Add(mFoldersListBox);
            Size = new Size(200, 150);
        }

        /// <summary>Raised when the user opens a folder.</summary>
        public event EventHandler<FolderEventArgs> FolderOpened;

        /// <summary>Raised when another folder is selected.</summary>
        public event EventHandler SelectedFolderChanged;

        /// <summary>Raised on a right click (the folder under the mouse is selected first); the point is on the screen.</summary>
        public event EventHandler<ContextMenuRequestedEventArgs> ContextMenuRequested;

        /// <summary>Which folders of the data source are shown (null: all).</summary>
        public Predicate<object> Filter { get; set; }

        /// <summary>Asks for the folder menu at a point of the screen.</summary>
        public void OnContextMenuRequested(Point screenPoint)
        {
            EventHandler<ContextMenuRequestedEventArgs> handler = ContextMenuRequested;
            if (handler != null)
            {
                handler(this, new ContextMenuRequestedEventArgs(screenPoint));
            }
        }

        /// <summary>The folders shown (a list of IFolder).</summary>
        public object DataSource
        {
            get { return mDataSource; }
            set
            {
                IBindingList old = mDataSource as IBindingList;
                if (old != null)
                {
                    old.ListChanged -= DataSourceListChanged;
                }
                mDataSource = value;
                IBindingList list = value as IBindingList;
                if (list != null)
                {
                    list.ListChanged += DataSourceListChanged;
                }
                Reload();
            }
        }

        /// <summary>The selected folder, or null.</summary>
        public IFolder SelectedFolder
        {
            get { return mFoldersListBox.SelectedItem as IFolder; }
            set { mFoldersListBox.SelectedItem = value; }
        }

        /// <summary>The folders shown.</summary>
        public IList Folders
        {
            get
            {
                IList all = mDataSource as IList;
                if (all == null || Filter == null)
                {
                    return all;
                }
                ArrayList shown = new ArrayList();
                foreach (object folder in all)
                {
                    if (Filter(folder))
                    {
                        shown.Add(folder);
                    }
                }
                return shown;
            }
        }

        /// <summary>Opens the selected folder.</summary>
        public void OpenSelected()
        {
            IFolder folder = SelectedFolder;
            EventHandler<FolderEventArgs> handler = FolderOpened;
            if (folder != null && handler != null)
            {
                handler(this, new FolderEventArgs(folder));
            }
        }

        /// <summary>Shows the data source's folders again.</summary>
        public void Reload()
        {
            if (InvokeRequired)
            {
                BeginInvoke(new MethodInvoker(Reload));
                return;
            }
            object selected = mFoldersListBox.SelectedItem;
            mFoldersListBox.BeginUpdate();
            mFoldersListBox.Items.Clear();
            IEnumerable folders = mDataSource as IEnumerable;
            if (folders != null)
            {
                foreach (object folder in folders)
                {
                    if (Filter == null || Filter(folder))
                    {
                        mFoldersListBox.Items.Add(folder);
                    }
                }
            }
            mFoldersListBox.EndUpdate();
            if (selected != null && mFoldersListBox.Items.Contains(selected))
            {
                mFoldersListBox.SelectedItem = selected;
            }
            OnSelectedFolderChanged();
        }

        private void DataSourceListChanged(object sender, ListChangedEventArgs e)
        {
            Reload();
        }

        private void OnSelectedFolderChanged()
        {
            EventHandler handler = SelectedFolderChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>What both folder presenters share: the form's menu items and folder views, found by name.</summary>
    public abstract class FolderPresenterBase
    {
        protected readonly IFolderDataProvider mFolderDataProvider;
        private readonly List<KeyValuePair<BarItem, ItemClickEventHandler>> mHooks = new List<KeyValuePair<BarItem, ItemClickEventHandler>>();

        private static readonly System.Runtime.CompilerServices.ConditionalWeakTable<object, Dictionary<Type, FolderPresenterBase>> sActive = new System.Runtime.CompilerServices.ConditionalWeakTable<object, Dictionary<Type, FolderPresenterBase>>();

        protected FolderPresenterBase(IFolderDataProvider folderDataProvider)
        {
            mFolderDataProvider = folderDataProvider;
            if (folderDataProvider != null)
            {
                // A form makes a new presenter each time it is activated: the previous one of the
                // same kind stops handling the form's menu items and views.
                Dictionary<Type, FolderPresenterBase> active = sActive.GetOrCreateValue(folderDataProvider);
                FolderPresenterBase previous;
                if (active.TryGetValue(GetType(), out previous))
                {
                    previous.Detach();
                }
                active[GetType()] = this;
            }
        }

        private readonly List<Action> mUnhooks = new List<Action>();

        /// <summary>Remembers how to undo a subscription made by the presenter.</summary>
        protected void OnDetach(Action unhook)
        {
            mUnhooks.Add(unhook);
        }

        /// <summary>The folder view of the form with this property name, or null.</summary>
        protected FoldersView GetView(string propertyName)
        {
            return Read(propertyName) as FoldersView;
        }

        /// <summary>A member of the list form (a menu item, a view...), or null.</summary>
        protected object Read(string propertyName)
        {
            if (mFolderDataProvider == null)
            {
                return null;
            }
            PropertyInfo property = mFolderDataProvider.GetType().GetProperty(propertyName, BindingFlags.Instance | BindingFlags.Public);
            return property != null && property.GetIndexParameters().Length == 0 ? property.GetValue(mFolderDataProvider, null) : null;
        }

        /// <summary>Runs an action when the form's menu item with this property name is clicked.</summary>
        protected void Hook(string propertyName, Action action)
        {
            Hook(Read(propertyName) as BarItem, action);
        }

        protected void Hook(BarItem item, Action action)
        {
            if (item == null)
            {
                return;
            }
            ItemClickEventHandler handler = delegate { action(); };
            item.ItemClick += handler;
            mHooks.Add(new KeyValuePair<BarItem, ItemClickEventHandler>(item, handler));
        }

        /// <summary>Stops listening to the form's menu items.</summary>
        public void Detach()
        {
            foreach (KeyValuePair<BarItem, ItemClickEventHandler> hook in mHooks)
            {
                hook.Key.ItemClick -= hook.Value;
            }
            mHooks.Clear();
            foreach (Action unhook in mUnhooks)
            {
                unhook();
            }
            mUnhooks.Clear();
        }

        protected void Enable(string propertyName, bool enabled)
        {
            BarItem item = Read(propertyName) as BarItem;
            if (item != null)
            {
                item.Enabled = enabled;
            }
        }

        protected IWin32Window Owner
        {
            get { return mFolderDataProvider != null ? mFolderDataProvider.ParentWindow : null; }
        }

        /// <summary>Shows the form's folder menu (the form property named) when the view asks for it, after update ran.</summary>
        protected void ShowMenuOnRightClick(FoldersView view, string popupMenuPropertyName, Action update)
        {
            PopupMenu menu = Read(popupMenuPropertyName) as PopupMenu;
            if (view == null || menu == null)
            {
                return;
            }
            EventHandler<ContextMenuRequestedEventArgs> handler = delegate(object sender, ContextMenuRequestedEventArgs e)
            {
                update();
                menu.ShowPopup(e.ScreenPoint);
            };
            view.ContextMenuRequested += handler;
            OnDetach(delegate { view.ContextMenuRequested -= handler; });
        }

        /// <summary>A new folder for a list that can't make one itself (null: none).</summary>
        protected virtual IFolder CreateFolder()
        {
            return null;
        }

        /// <summary>Adds a new folder to the list of the view (the caller saves it); returns the folder, or null.</summary>
        protected IFolder NewFolder(FoldersView view, string name)
        {
            IBindingList list = view != null ? view.DataSource as IBindingList : null;
            IFolder folder = list == null ? null : list.AllowNew ? list.AddNew() as IFolder : CreateFolder();
            if (folder == null)
            {
                MessageBox.Show(Owner, "Folders can't be added here.", "New Folder", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return null;
            }
            if (!list.Contains(folder))
            {
                list.Add(folder);
            }
            folder.Name = name;
            return folder;
        }

        /// <summary>Saves a folder just added to the view's list; takes it out again when it can't be saved.</summary>
        protected IFolder SaveNew(FoldersView view, IFolder folder)
        {
            if (SaveFolders(view))
            {
                return folder;
            }
            ((IList)view.DataSource).Remove(folder);
            view.Reload();
            return null;
        }

        /// <summary>Saves the changed folders of the view's list; shows the error and returns false when one can't be saved.</summary>
        protected bool SaveFolders(FoldersView view)
        {
            IList list = view != null ? view.DataSource as IList : null;
            if (list == null)
            {
                return false;
            }
            try
            {
                foreach (object item in new ArrayList(list))
                {
                    Csla.Core.IEditableBusinessObject folder = item as Csla.Core.IEditableBusinessObject;
                    Csla.Core.ISavable savable = item as Csla.Core.ISavable;
                    if (folder != null && savable != null && folder.IsDirty)
                    {
                        object saved = savable.Save();
                        if (saved != null && !ReferenceEquals(saved, item))
                        {
                            list[list.IndexOf(item)] = saved;
                        }
                    }
                }
                view.Reload();
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(Owner, "The folder can't be saved: " + (ex is TargetInvocationException && ex.InnerException != null ? ex.InnerException : ex).Message, "Folders", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }
        }

        /// <summary>Asks for a folder name.</summary>
        protected string AskName(string title, string current)
        {
            using (Form prompt = new Form())
            {
                prompt.Text = title;
                prompt.FormBorderStyle = FormBorderStyle.FixedDialog;
                prompt.StartPosition = FormStartPosition.CenterParent;
                prompt.MinimizeBox = false;
                prompt.MaximizeBox = false;
                prompt.ClientSize = new Size(320, 84);
                Label label = new Label { Text = "Folder name:", Location = new Point(10, 12), AutoSize = true };
                TextBox name = new TextBox { Location = new Point(90, 9), Width = 220, Text = current ?? string.Empty };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(154, 48) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(235, 48) };
                prompt.Controls.AddRange(new Control[] { label, name, ok, cancel });
                prompt.AcceptButton = ok;
                prompt.CancelButton = cancel;
                return prompt.ShowDialog(Owner) == DialogResult.OK && name.Text.Trim().Length > 0 ? name.Text.Trim() : null;
            }
        }

        /// <summary>Asks, then deletes the folder and saves the list.</summary>
        protected void DeleteFolder(FoldersView view)
        {
            IFolder folder = view != null ? view.SelectedFolder : null;
            IBacchusGenericBusinessBase bo = folder as IBacchusGenericBusinessBase;
            if (folder == null)
            {
                return;
            }
            using (ConfirmDeletePrompt prompt = new ConfirmDeletePrompt("Delete Folder", "Delete the folder '" + folder.Name + "'?"))
            {
                if (prompt.ShowDialog(Owner) != DialogResult.OK)
                {
                    return;
                }
            }
            IList list = view.DataSource as IList;
            if (list != null && list.Contains(folder))
            {
                list.Remove(folder);
            }
            Csla.Core.IEditableBusinessObject editable = folder as Csla.Core.IEditableBusinessObject;
            if (bo != null && editable != null && !editable.IsDeleted)
            {
                bo.Delete();
            }
            Csla.Core.ISavable savable = folder as Csla.Core.ISavable;
            if (savable != null && editable != null && !editable.IsNew)
            {
                savable.Save();
            }
            view.Reload();
        }
    }

    /// <summary>
    /// Runs the saved-search commands of a list form (new, rename, publish, delete, edit criteria)
    /// and opens a saved search from the task pane.
    /// </summary>
    public class SearchFolderPresenter : FolderPresenterBase
    {
        private readonly ISearchFolderProvider mProvider;
        private readonly FoldersView mView;

        public SearchFolderPresenter(ISearchFolderProvider provider)
            : base(provider != null ? provider.FolderDataProvider : null)
        {
            mProvider = provider;
            mView = GetView("SearchFoldersView");
            if (mView != null)
            {
                EventHandler selectionChanged = delegate { UpdateCommands(); };
                mView.FolderOpened += ViewFolderOpened;
                mView.SelectedFolderChanged += selectionChanged;
                OnDetach(delegate
                {
                    mView.FolderOpened -= ViewFolderOpened;
                    mView.SelectedFolderChanged -= selectionChanged;
                });
            }
            Hook("AddSearchFolderItem", NewSearchFolder);
            Hook("EditSearchFolderItem", RenameSearchFolder);
            Hook("DeleteSearchFolderItem", delegate { DeleteFolder(mView); });
            Hook("PublishSearchFolderItem", PublishSearchFolder);
            Hook("EditSearchCriteriaItem", EditCriteria);
            ShowMenuOnRightClick(mView, "SearchFolderPopupMenu", UpdateCommands);
            UpdateCommands();
        }

        /// <summary>Raised when the user asks to edit the saved search's criteria (the owner opens its filter builder).</summary>
        public event EventHandler EditCriteriaExecute;

        /// <summary>The saved search selected in the task pane.</summary>
        public IFolder SelectedFolder
        {
            get { return mView != null ? mView.SelectedFolder : null; }
        }

        /// <summary>Saves the list's current search as a new saved search.</summary>
        public IFolder NewSearchFolder(string name)
        {
            if (mFolderDataProvider == null || mFolderDataProvider.SearchCondition == null)
            {
                return null;
            }
            IFolder folder = NewFolder(mView, name);
            if (folder == null)
            {
                return null;
            }
            folder.SearchCondition = mFolderDataProvider.SearchCondition;
            return SaveNew(mView, folder);
        }

        /// <summary>Enables the commands that need a selected saved search.</summary>
        public void UpdateCommands()
        {
            bool selected = SelectedFolder != null;
            Enable("AddSearchFolderItem", mFolderDataProvider != null && mFolderDataProvider.SearchCondition != null);
            Enable("EditSearchFolderItem", selected);
            Enable("DeleteSearchFolderItem", selected);
            Enable("PublishSearchFolderItem", selected);
            Enable("EditSearchCriteriaItem", selected);
        }

        private void ViewFolderOpened(object sender, FolderEventArgs e)
        {
            mProvider.OpenFolder(e.Folder);
        }

        private void NewSearchFolder()
        {
            string name = AskName("New Search Folder", string.Empty);
            if (name != null)
            {
                NewSearchFolder(name);
            }
        }

        private void RenameSearchFolder()
        {
            IFolder folder = SelectedFolder;
            string name = folder != null ? AskName("Rename Search Folder", folder.Name) : null;
            if (name != null)
            {
                folder.Name = name;
                SaveFolders(mView);
            }
        }

        private void PublishSearchFolder()
        {
            IFolder folder = SelectedFolder;
            if (folder != null)
            {
                folder.Published = !folder.Published;
                SaveFolders(mView);
            }
        }

        private void EditCriteria()
        {
            IFolder folder = SelectedFolder;
            if (folder == null)
            {
                return;
            }
            mProvider.OpenFolder(folder);
            EventHandler handler = EditCriteriaExecute;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            if (mFolderDataProvider.SearchCondition != null && !ReferenceEquals(mFolderDataProvider.SearchCondition, folder.SearchCondition))
            {
                folder.SearchCondition = mFolderDataProvider.SearchCondition;
                SaveFolders(mView);
            }
        }
    }

    /// <summary>
    /// Runs the user's-folder commands of a list form (new, rename, publish, delete, add and remove
    /// the selected records) and opens a folder from the task pane.
    /// </summary>
    public class VirtualFolderPresenter : FolderPresenterBase
    {
        private readonly IVirtualFolderProvider mProvider;
        private readonly FoldersView mView;
        private Type mShownType;

        public VirtualFolderPresenter(IVirtualFolderProvider provider)
            : base(provider != null ? provider.FolderDataProvider : null)
        {
            mProvider = provider;
            mView = GetView("VirtualFoldersView");
            if (mView != null)
            {
                EventHandler<FolderEventArgs> opened = delegate(object sender, FolderEventArgs e) { mProvider.OpenFolder(e.Folder); };
                EventHandler selectionChanged = delegate { UpdateCommands(); };
                mView.FolderOpened += opened;
                mView.SelectedFolderChanged += selectionChanged;
                OnDetach(delegate
                {
                    mView.FolderOpened -= opened;
                    mView.SelectedFolderChanged -= selectionChanged;
                });
            }
            Hook("AddVirtualFolderItem", NewVirtualFolder);
            Hook("EditVirtualFolderItem", RenameVirtualFolder);
            Hook("DeleteVirtualFolderItem", delegate { DeleteFolder(mView); });
            Hook("PublishVirtualFolderItem", PublishVirtualFolder);
            IDictionary setups = Read("AddRemoveFolderCommandsDict") as IDictionary;
            if (setups != null)
            {
                foreach (DictionaryEntry entry in setups)
                {
                    VirtualFolderAddRemoveCommandsSetupData setup = entry.Value as VirtualFolderAddRemoveCommandsSetupData;
                    if (setup != null)
                    {
                        VirtualFolderAddRemoveCommandsSetupData current = setup;
                        Hook(setup.AddItem, delegate { AddRecords(current, ChooseFolder("Add to Folder")); });
                        Hook(setup.RemoveItem, delegate { RemoveRecords(current, SelectedFolder ?? ChooseFolder("Remove from Folder")); });
                        if (setup.CommandManager != null)
                        {
                            // The record commands follow the selection: they are refreshed with the form's commands.
                            EventHandler updated = delegate { UpdateCommands(); };
                            setup.CommandManager.CommandsUpdated += updated;
                            OnDetach(delegate { current.CommandManager.CommandsUpdated -= updated; });
                        }
                    }
                }
            }
            if (mView != null)
            {
                // A list of several kinds of folders shows those of the active register's kind.
                mView.Filter = delegate(object folder)
                {
                    Type type = mProvider.FolderObjectType;
                    return type == null || type.IsInstanceOfType(folder);
                };
                mView.Reload();
            }
            ShowMenuOnRightClick(mView, "VirtualFolderPopupMenu", UpdateCommands);
            UpdateCommands();
        }

        /// <summary>The folder selected in the task pane.</summary>
        public IFolder SelectedFolder
        {
            get { return mView != null ? mView.SelectedFolder : null; }
        }

        /// <summary>Creates and saves a new folder.</summary>
        public IFolder NewVirtualFolder(string name)
        {
            IFolder folder = NewFolder(mView, name);
            return folder != null ? SaveNew(mView, folder) : null;
        }

        /// <summary>Files the records selected in the setup's register in the folder.</summary>
        public bool AddRecords(VirtualFolderAddRemoveCommandsSetupData setup, IFolder folder)
        {
            List<int> ids = SelectedIDs(setup);
            if (folder == null || ids.Count == 0)
            {
                return false;
            }
            folder.AddRecords(ids);
            return SaveFolders(mView);
        }

        /// <summary>Takes the records selected in the setup's register out of the folder, and shows the folder again.</summary>
        public bool RemoveRecords(VirtualFolderAddRemoveCommandsSetupData setup, IFolder folder)
        {
            List<int> ids = SelectedIDs(setup);
            if (folder == null || ids.Count == 0)
            {
                return false;
            }
            folder.RemoveRecords(ids);
            bool saved = SaveFolders(mView);
            if (saved)
            {
                mProvider.OpenFolder(folder);
            }
            return saved;
        }

        /// <summary>A folder of the active register's kind, for a list of several kinds.</summary>
        protected override IFolder CreateFolder()
        {
            Type type = mProvider.FolderObjectType;
            return type != null && typeof(IFolder).IsAssignableFrom(type) && !type.IsAbstract ? Activator.CreateInstance(type, true) as IFolder : null;
        }

        /// <summary>Enables the commands by the selected folder and records; shows the folders of the active register.</summary>
        public void UpdateCommands()
        {
            Type type = mProvider.FolderObjectType;
            if (mView != null && type != mShownType)
            {
                mShownType = type;
                mView.Reload();
            }
            bool selected = SelectedFolder != null;
            Enable("EditVirtualFolderItem", selected);
            Enable("DeleteVirtualFolderItem", selected);
            Enable("PublishVirtualFolderItem", selected);
            IDictionary setups = Read("AddRemoveFolderCommandsDict") as IDictionary;
            if (setups == null || mFolderDataProvider == null)
            {
                return;
            }
            foreach (DictionaryEntry entry in setups)
            {
                VirtualFolderAddRemoveCommandsSetupData setup = entry.Value as VirtualFolderAddRemoveCommandsSetupData;
                if (setup == null)
                {
                    continue;
                }
                bool active = (int)entry.Key == mFolderDataProvider.FolderContext;
                bool hasRecords = SelectedIDs(setup).Count > 0;
                bool hasFolders = mView != null && mView.Folders != null && mView.Folders.Count > 0;
                if (setup.AddItem != null)
                {
                    setup.AddItem.Enabled = active && hasRecords && hasFolders;
                }
                if (setup.RemoveItem != null)
                {
                    setup.RemoveItem.Enabled = active && hasRecords && selected;
                }
            }
        }

        /// <summary>The IDs of the records selected in the setup's register (the form's current selection for the active one).</summary>
        private List<int> SelectedIDs(VirtualFolderAddRemoveCommandsSetupData setup)
        {
            List<int> ids = new List<int>();
            IEnumerable selection = setup == null ? null : setup.CommandManager != null ? setup.CommandManager.Selection : null;
            IDictionary setups = Read("AddRemoveFolderCommandsDict") as IDictionary;
            if (setup != null && mFolderDataProvider != null && setups != null && setups.Contains(mFolderDataProvider.FolderContext)
                && ReferenceEquals(setups[mFolderDataProvider.FolderContext], setup) && mFolderDataProvider.CurrentSelection != null)
            {
                selection = mFolderDataProvider.CurrentSelection;
            }
            if (selection == null)
            {
                return ids;
            }
            foreach (object item in selection)
            {
                // A register row is a business object or a read-only row of one (with its ID).
                IBacchusGenericBusinessBase bo = item as IBacchusGenericBusinessBase;
                int id = bo != null ? bo.ID : FolderReader.GetID(item);
                if (id > 0 && !ids.Contains(id))
                {
                    ids.Add(id);
                }
            }
            return ids;
        }

        private IFolder ChooseFolder(string title)
        {
            IList folders = mView != null ? mView.Folders : null;
            if (folders == null || folders.Count == 0)
            {
                return null;
            }
            using (Form chooser = new Form())
            {
                chooser.Text = title;
                chooser.StartPosition = FormStartPosition.CenterParent;
                chooser.ClientSize = new Size(280, 240);
                ListBox list = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name" };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                foreach (object folder in folders)
                {
                    list.Items.Add(folder);
                }
                list.SelectedItem = SelectedFolder;
                if (list.SelectedIndex < 0)
                {
                    list.SelectedIndex = 0;
                }
                chooser.Controls.Add(list);
                chooser.Controls.Add(ok);
                chooser.AcceptButton = ok;
                return chooser.ShowDialog(Owner) == DialogResult.OK ? list.SelectedItem as IFolder : null;
            }
        }

        private void NewVirtualFolder()
        {
            string name = AskName("New Folder", string.Empty);
            if (name != null)
            {
                NewVirtualFolder(name);
            }
        }

        private void RenameVirtualFolder()
        {
            IFolder folder = SelectedFolder;
            string name = folder != null ? AskName("Rename Folder", folder.Name) : null;
            if (name != null)
            {
                folder.Name = name;
                SaveFolders(mView);
            }
        }

        private void PublishVirtualFolder()
        {
            IFolder folder = SelectedFolder;
            if (folder != null)
            {
                folder.Published = !folder.Published;
                SaveFolders(mView);
            }
        }
    }
}
