// Stand-in for the host application's framework: the controller of the managed-list editor window (add, edit, move, delete items).
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Common.Windows.Deletion;

namespace OblaVo.Bacchus.Common.Windows.ManagedLists
{
    /// <summary>
    /// Runs the managed-list window of one list: shows its items (as a tree when the list is
    /// hierarchical), adds items typed in the quick-add box, edits an item in the editor registered
    /// for its type, moves items under another parent and deletes them; every change is saved at once.
    /// </summary>
    public class ManagedListController : AppControllerBase
    {
        protected ManagedListDescriptor mListDescriptor;
        protected ManagedListForm mView;
        protected IBacchusManagedListBase mDataSource;
        protected IBusinessObjectSaveHelper mHelper;
        protected BaseManagedListItemDialog mEditDialog;
        protected IEditableReferenceItem mEditedItem;
        protected bool mDisplayRemainingRules;
        protected IWin32Window mParent;

        public ManagedListController(ManagedListDescriptor listDescriptor, IWin32Window parent)
        {
            mListDescriptor = listDescriptor;
            mParent = parent;
            mHelper = new ManagedItemSaveHelper(this);
            mView = new ManagedListForm(listDescriptor, this);
        }

        /// <summary>The list being managed.</summary>
        public ManagedListDescriptor ListDescriptor
        {
            get { return mListDescriptor; }
        }

        /// <summary>The items shown (null until loaded).</summary>
        public IBacchusManagedListBase ManagedList
        {
            get { return mDataSource; }
        }

        /// <summary>The prompt in the quick-add box.</summary>
        public virtual string EnterNewManagedItemText
        {
            get { return "Enter a name and press return"; }
        }

        /// <summary>The tooltip of the Add button.</summary>
        protected virtual string AddTooltip
        {
            get { return "Add a new item to the list"; }
        }

        /// <summary>The columns the items are shown with.</summary>
        protected virtual TreeListColumn[] DisplayColumns
        {
            get
            {
                TreeListColumn name = new TreeListColumn();
                name.Name = "mNameColumn";
                name.Caption = "Name";
                name.FieldName = "Name";
                name.VisibleIndex = 0;
                return new[] { name };
            }
        }

        public override void InitializeAppControllerCore()
        {
            base.InitializeAppControllerCore();
            mHelper.SaveFailure += mHelper_SaveFailure;
            mHelper.ConcurrencyErrorDetected += mHelper_ConcurrencyErrorDetected;
        }

        public override void ActivateCore(bool makeActive)
        {
            base.ActivateCore(makeActive);
            if (!makeActive && mView != null && !mView.Visible && mView.IsDisposed == false && mView.Modal == false)
            {
                mView.ClearData();
            }
        }

        /// <summary>Shows the managed-list window and returns when the user closes it.</summary>
        public void ManageList()
        {
            if (mView == null || mView.IsDisposed)
            {
                mView = new ManagedListForm(mListDescriptor, this);
            }
            if (!mView.Prepared)
            {
                mView.PrepareView(ListIsHierarchical(mListDescriptor.TypeName), SupportsSorting(mListDescriptor.TypeName), DisplayColumns, AddTooltip);
            }
            mView.EnterNewItemText = EnterNewManagedItemText;
            InitDataSource();
            if (mView.IsDisposed)
            {
                return;
            }
            ManagedListWrapper shown = mView.DataSource as ManagedListWrapper;
            if (shown != null)
            {
                mView.DataSource = new ManagedListWrapper(mDataSource, TakeDummyItems(shown.ExtraItems));
            }
            mView.ShowDialog(mParent);
        }

        /// <summary>Whether the items of the type can have children.</summary>
        protected virtual bool ListIsHierarchical(string typeName)
        {
            return false;
        }

        /// <summary>Whether the items of the type can be put in order by the user.</summary>
        protected virtual bool SupportsSorting(string typeName)
        {
            return mDataSource is IList && typeof(ISortableReferenceItem).IsAssignableFrom(mListDescriptor.ItemType ?? typeof(object));
        }

        /// <summary>Loads the list (by the list type's static Get{ListType}() method) and shows it.</summary>
        protected virtual void InitDataSource()
        {
            if (mView == null)
            {
                return;
            }
            if (mDataSource == null && mListDescriptor.ListType != null)
            {
                MethodInfo method = mListDescriptor.ListType.GetMethod("Get" + mListDescriptor.ListType.Name, BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
                if (method != null)
                {
                    mDataSource = method.Invoke(null, null) as IBacchusManagedListBase;
                }
            }
            mView.DataSource = new ManagedListWrapper(mDataSource, TakeDummyItems(GetNewListWithDummyItem(mDataSource)));
        }

        /// <summary>The extra root entries shown above the items (none by default; subclasses add an "All" root).</summary>
        protected virtual ArrayList GetNewListWithDummyItem(IBacchusManagedListBase list)
        {
            return new ArrayList();
        }

        /// <summary>A new, unsaved item of the list.</summary>
        protected virtual IEditableReferenceItem CreateNewReferenceItem()
        {
            if (mDataSource == null)
            {
                InitDataSource();
            }
            return mDataSource == null ? null : mDataSource.AddNewItem() as IEditableReferenceItem;
        }

        /// <summary>Fills a new item from the quick-add text; false refuses the text.</summary>
        protected virtual bool DoTrySetItemProperties(IEditableReferenceItem item, string text)
        {
            item.Name = text;
            return true;
        }

        /// <summary>Moves an item under another parent (-1 = top level) and saves it.</summary>
        protected virtual void ChangeParentOfItem(IEditableReferenceItem item, int parentID)
        {
            int old = item.ParentID;
            item.ParentID = parentID;
            if (!Save(item))
            {
                item.ParentID = old;
            }
            RefreshView();
        }

        /// <summary>Adds an item from the quick-add text under the given parent; returns the item, or null.</summary>
        public IEditableReferenceItem QuickAdd(string text, int parentID)
        {
            if (string.IsNullOrEmpty(text) || text.Trim().Length == 0)
            {
                return null;
            }
            IEditableReferenceItem item = CreateNewReferenceItem();
            if (item == null)
            {
                return null;
            }
            if (parentID > 0)
            {
                item.ParentID = parentID;
            }
            if (!DoTrySetItemProperties(item, text.Trim()) || !Save(item))
            {
                if (mDataSource != null && mDataSource.Contains(item))
                {
                    mDataSource.Remove(item);
                }
                RefreshView();
                return null;
            }
            RefreshView();
            return item;
        }

        /// <summary>Edits an item in the editor registered for its type; returns whether it was saved.</summary>
        public bool EditItem(IEditableReferenceItem item)
        {
            if (item == null || item.ID == -1)
            {
                return false;
            }
            mEditedItem = Unwrap(item);
            using (BaseManagedListItemDialog dialog = ManagedListEditorFactory.Instance.CreateEditor(mListDescriptor.TypeName))
            {
                mEditDialog = dialog;
                mEditedItem.BeginEdit();
                dialog.BindObject(mEditedItem);
                dialog.DialogClosing += DialogClosing;
                DialogResult result = dialog.ShowDialog((IWin32Window)mView ?? mParent);
                dialog.DialogClosing -= DialogClosing;
                if (result != DialogResult.OK && mEditedItem.EditLevel > 0)
                {
                    mEditedItem.CancelEdit();
                }
                dialog.UnbindObject();
                mEditDialog = null;
                RefreshView();
                return result == DialogResult.OK;
            }
        }

        /// <summary>Asks, then deletes an item and saves the list; returns whether it was deleted.</summary>
        public bool DeleteItem(IEditableReferenceItem item)
        {
            if (item == null || item.ID == -1)
            {
                return false;
            }
            using (ConfirmDeletePrompt prompt = new ConfirmDeletePrompt("Delete Item", "Delete '" + item.Name + "' from the list?"))
            {
                if (prompt.ShowDialog((IWin32Window)mView ?? mParent) != DialogResult.OK)
                {
                    return false;
                }
            }
            IEditableReferenceItem target = Unwrap(item);
            bool removed = false;
            if (mDataSource != null && mDataSource.Contains(item))
            {
                mDataSource.Remove(item);
                removed = true;
            }
            if (!removed || target != item)
            {
                target.Delete();
            }
            bool saved = Save(target);
            RefreshView();
            return saved;
        }

        /// <summary>Moves an item under the item with parentID (-1 = top level).</summary>
        public void MoveItem(IEditableReferenceItem item, int parentID)
        {
            if (item != null && item.ID != -1 && item.ID != parentID)
            {
                ChangeParentOfItem(Unwrap(item), parentID);
            }
        }

        /// <summary>The edit dialog is closing: on OK the item is saved, and kept open while it can't be.</summary>
        protected virtual void DialogClosing(object sender, DialogClosingEventArgs e)
        {
            if (e.Result == DialogResult.OK)
            {
                mEditDialog.SetDisplayValues(mEditedItem);
                mEditedItem.ApplyEdit();
                mDisplayRemainingRules = true;
                if (!Save(mEditedItem))
                {
                    mEditDialog.ShowBrokenRules(mEditedItem);
                    mEditDialog.UnbindObject();
                    mEditedItem.BeginEdit();
                    mEditDialog.BindObject(mEditedItem);
                    e.Cancel = true;
                }
                mDisplayRemainingRules = false;
            }
            else
            {
                mEditedItem.CancelEdit();
            }
        }

        /// <summary>Saves an item (with its list when it is part of one); returns whether it was saved.</summary>
        protected bool Save(IBacchusGenericBusinessBase item)
        {
            return mHelper.SaveBusinessObject(item);
        }

        /// <summary>A save failed: shows the item's broken rules (or the error).</summary>
        protected virtual void mHelper_SaveFailure(object sender, BusinessObjectSaveEventArgs e)
        {
            if (mEditDialog != null && !mDisplayRemainingRules)
            {
                return;
            }
            string text = e.Exception != null ? e.Exception.Message : DescribeRules(e.BusinessObject);
            if (!string.IsNullOrEmpty(text) && mEditDialog == null)
            {
                MessageBox.Show((IWin32Window)mView ?? mParent, text, "Save", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>Another user changed the item: the user's change is kept and saved again.</summary>
        protected virtual void mHelper_ConcurrencyErrorDetected(object sender, ConcurrencyErrorEventArgs e)
        {
            e.KeepUserChanges = MessageBox.Show((IWin32Window)mView ?? mParent, "Another user has changed this item. Keep your changes?", "Save", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>Shows the list again after a change.</summary>
        public void RefreshView()
        {
            if (mView != null && !mView.IsDisposed)
            {
                mView.DataSource = new ManagedListWrapper(mDataSource, TakeDummyItems(GetNewListWithDummyItem(mDataSource)));
            }
        }

        /// <summary>Keeps the dummy entries out of the list itself, so they are shown but never saved.</summary>
        protected ArrayList TakeDummyItems(ArrayList dummies)
        {
            if (mDataSource != null && dummies != null)
            {
                foreach (object dummy in dummies)
                {
                    if (mDataSource.Contains(dummy))
                    {
                        mDataSource.Remove(dummy);
                    }
                }
            }
            return dummies;
        }

        private static string DescribeRules(IBacchusGenericBusinessBase item)
        {
            if (item == null || item.BrokenRulesCollection == null)
            {
                return string.Empty;
            }
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            foreach (Csla.Validation.BrokenRule rule in item.BrokenRulesCollection)
            {
                text.AppendLine(rule.Description);
            }
            return text.ToString();
        }

        /// <summary>The reference item a wrapper item stands for (its Item property), or the item itself.</summary>
        private static IEditableReferenceItem Unwrap(IEditableReferenceItem item)
        {
            PropertyInfo property = item.GetType().GetProperty("Item", BindingFlags.Instance | BindingFlags.Public);
            IEditableReferenceItem inner = property != null && property.GetIndexParameters().Length == 0 ? property.GetValue(item, null) as IEditableReferenceItem : null;
            return inner ?? item;
        }

        /// <summary>Saves managed-list items: the item itself when it can be saved alone, else the list it belongs to.</summary>
        private class ManagedItemSaveHelper : IBusinessObjectSaveHelper
        {
            private readonly ManagedListController mOwner;

            public ManagedItemSaveHelper(ManagedListController owner)
            {
                mOwner = owner;
            }

            public event EventHandler<BeforeSaveEventArgs> BeforeSave;

            public event BusinessObjectEventHandler SaveSuccess;

            public event BusinessObjectEventHandler SaveFailure;

            public event ConcurrencyEventHandler ConcurrencyErrorDetected;

            public bool SaveBusinessObject(IBacchusGenericBusinessBase businessObject)
            {
                if (businessObject == null)
                {
                    return false;
                }
                BeforeSaveEventArgs before = new BeforeSaveEventArgs(businessObject);
                EventHandler<BeforeSaveEventArgs> beforeHandler = BeforeSave;
                if (beforeHandler != null)
                {
                    beforeHandler(this, before);
                }
                if (before.Cancel)
                {
                    return false;
                }
                if (!businessObject.IsDeleted)
                {
                    businessObject.CheckAllRules();
                    if (!businessObject.IsValid)
                    {
                        Raise(SaveFailure, new BusinessObjectSaveEventArgs(businessObject));
                        return false;
                    }
                }
                try
                {
                    object saved = TrySave(businessObject);
                    if (saved == null && mOwner.mDataSource != null)
                    {
                        saved = TrySave(mOwner.mDataSource);
                        IBacchusManagedListBase list = saved as IBacchusManagedListBase;
                        if (list != null)
                        {
                            mOwner.mDataSource = list;
                        }
                    }
                    if (saved == null)
                    {
                        Raise(SaveFailure, new BusinessObjectSaveEventArgs(businessObject, new InvalidOperationException("The item can't be saved.")));
                        return false;
                    }
                }
                catch (TargetInvocationException ex)
                {
                    Raise(SaveFailure, new BusinessObjectSaveEventArgs(businessObject, ex.InnerException ?? ex));
                    return false;
                }
                Raise(SaveSuccess, new BusinessObjectSaveEventArgs(businessObject));
                return true;
            }

            /// <summary>Calls the object's Save(); returns what it returned, or null when it has none or refuses a child save.</summary>
            private static object TrySave(object target)
            {
                MethodInfo save = target.GetType().GetMethod("Save", BindingFlags.Instance | BindingFlags.Public, null, Type.EmptyTypes, null);
                if (save == null)
                {
                    return null;
                }
                try
                {
                    return save.Invoke(target, null) ?? target;
                }
                catch (TargetInvocationException ex)
                {
                    if (ex.InnerException is NotSupportedException || ex.InnerException is InvalidOperationException)
                    {
                        return null;
                    }
                    throw;
                }
            }

            private void Raise(BusinessObjectEventHandler handler, BusinessObjectSaveEventArgs e)
            {
                if (handler != null)
                {
                    handler(this, e);
                }
            }
        }
    }
}
