/*
 * Runs the managed-list editor for one user-defined reference list, whose items are
 * ReferenceListItem rows shown in a tree. The list ID is parsed from the key the ListFactory holds
 * for the descriptor, and ActivateCore loads the ListDefinition that drives the columns, the "All"
 * placeholder, data loading and the parsing of typed text. Data is loaded by reflection, wrapped
 * with the definition and paired with a one-item placeholder list for the view. Most paths check
 * whether another user has deleted the list, and if so unregister the descriptor's key and close
 * the view. ActivateCore must run before any member that reads mListDefinition.
 */
using System;
using System.Collections;
using System.Linq;
using System.Globalization;
using System.Reflection;
using System.Windows.Forms;
using Csla.Validation;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using OblaVo.Bacchus.BusinessObjects.Core.ReferenceLists;
using OblaVo.Bacchus.BusinessObjects.Administration;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.ManagedLists;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Filters.Conditions;


namespace OblaVo.Bacchus.Windows.Occurrences.ManagedLists
{
    /// <summary>
    /// Class UserDefinedManagedListController
    /// </summary>
    public class UserDefinedManagedListController : ManagedListController
    {
        /// <summary>
        /// Parsed from the descriptor key at construction; stays 0 when the key is null or its
        /// first part is not "ReferenceListItem".
        /// </summary>
        private int mUserDefinedListID;
        /// <summary>
        /// Set only in ActivateCore when activating with a positive ListTypeID; DisplayColumns,
        /// GetNewListWithDummyItem, DoTrySetItemProperties and InitDataSource read it without a
        /// null check.
        /// </summary>
        private ListDefinition mListDefinition;

        /// <summary>
        /// Initializes a new instance of the <see cref="UserDefinedManagedListController"/> class.
        /// </summary>
        /// <param name="listDescriptor">The list descriptor.</param>
        /// <param name="parent">A win32 parent window.</param>
        public UserDefinedManagedListController(ManagedListDescriptor listDescriptor, IWin32Window parent)
            : base(listDescriptor, parent)
        {
            // Done in the constructor so the ID is ready before InitDataSource or
            // CreateNewReferenceItem need it.
            GetListIDFromDescriptor(listDescriptor);
        }
        
        /// <summary>
        /// Gets the list key from the list descriptor.
        /// </summary>
        /// <param name="descriptor">The descriptor.</param>
        private void GetListIDFromDescriptor(ManagedListDescriptor descriptor)
        {
            // The key is expected as "ReferenceListItem-<id>", e.g. "ReferenceListItem-12" splits
            // into {"ReferenceListItem", "12"} and yields 12; int.Parse throws if the second part
            // is not an integer.
            string key = ListFactory.Instance.GetManagedListKeyForDescriptor(descriptor);
            if (key != null)
            {
                string[] keyParts = key.Split('-');
                if (keyParts[0] == "ReferenceListItem")
                {
                    mUserDefinedListID = int.Parse(keyParts[1]);
                }
            }
        }

        /// <summary>
        /// Listses the is hierarchical.
        /// </summary>
        /// <param name="typeName">Name of the type.</param>
        /// <returns>Bool.</returns>
        protected override bool ListIsHierarchical(string typeName)
        {
            // The type name is ignored, so PrepareView in ActivateCore is always told the list is
            // hierarchical.
            return true;
        }

        /// <summary>
        /// Create a new item of the type maintained in the parent window.
        /// </summary>
        /// <returns>Returns a new item of the list managed.</returns>
        protected override IEditableReferenceItem CreateNewReferenceItem()
        {
            // The data source is built lazily; InitDataSource can still leave it null when there
            // is no view, the list was deleted, or no Get method is found, which the next check
            // turns into a null item.
            if (mDataSource == null)
            {
                this.InitDataSource();
            }

            if (mDataSource == null)
            {
                return null;
            }
            try
            {
                // Both list types take the user-defined list ID, so the new item belongs to this
                // list; InitDataSource normally leaves the wrapper type in place, so the second
                // branch is the usual one.
                if (mDataSource is ReferenceListItemsList)
                {
                    return (mDataSource as ReferenceListItemsList).AddNewReferenceListItem(mUserDefinedListID);
                }
                if (mDataSource is UserDefinedManagedListWrapper)
                {
                    return (mDataSource as UserDefinedManagedListWrapper).AddNewReferenceListItem(mUserDefinedListID);
                }
                return null;
            }
            catch(ReferenceListDeletedException ex)
            {
                // The list was deleted while adding: tell the user, drop the
                // "{ListType}-{ListTypeID}" key from the factory, close the view and return no
                // item.
                XtraMessageBox.Show(ex.Message);
                OblaVo.Bacchus.CommonTypes.ListFactory.Instance.Unregister(mView.ListDescriptor, string.Format("{0}-{1}", mView.ListDescriptor.ListType, mView.ListDescriptor.ListTypeID));
                ((Form)mView).Close();
                return null;
            }
        }

        /// <summary>
        /// Handles a dialog closing event and check if the edited lookup list definer is to be saved or not.
        /// </summary>
        /// <param name="sender">The object originating the event.</param>
        /// <param name="e">>The event arguments.</param>
        protected override void DialogClosing(object sender, DialogClosingEventArgs e)
        {
            // On OK the dialog values are copied into the item and the edit is committed before
            // saving; any other result discards the edit.
            if (e.Result == DialogResult.OK)
            {
                mEditDialog.SetDisplayValues(mEditedItem);
                mEditedItem.ApplyEdit();
                mDisplayRemainingRules = true;
                // When the save fails, the item either belongs to a deleted list, in which case
                // the dialog is allowed to close, or it has broken rules, in which case the dialog
                // stays open for correction.
                if (!Save(mEditedItem))
                {
                    if (mEditedItem is ReferenceListItem)
                    {
                        // Check whether the list type still exists.
                        SimpleCondition condition = new SimpleCondition("ListRegister.ID", Operator.Is, mView.ListDescriptor.ListTypeID);
                        // Counts ListRegister rows whose ID equals this list's type ID; zero means
                        // the list definition is gone.
                        RecordsCount count = RecordsCount.GetRecordsCount(condition, "ListRegister");
                        if (count.Count == 0)
                        {
                            // Roll back and unbind first so the item is left unedited, then leave
                            // without setting e.Cancel so the dialog closes.
                            mEditedItem.CancelEdit();
                            mEditDialog.UnbindObject();
                            XtraMessageBox.Show("The list you are editing has been deleted by another user. You will be returned to Managed Lists.");
                            OblaVo.Bacchus.CommonTypes.ListFactory.Instance.Unregister(mView.ListDescriptor, string.Format(CultureInfo.InvariantCulture, "{0}-{1}", mView.ListDescriptor.ListType, mView.ListDescriptor.ListTypeID));
                            return;
                        }
                    }
                    mEditDialog.ShowBrokenRules(mEditedItem);
                    mEditDialog.UnbindObject();
                    // ApplyEdit above closed the edit level, so a new one is opened before
                    // rebinding; a later OK or Cancel can then apply or undo the corrected values.
                    mEditedItem.BeginEdit();
                    mEditDialog.BindObject(mEditedItem);
                    // Keeps the dialog open so the user can fix the broken rules shown above.
                    e.Cancel = true;
                }
                mDisplayRemainingRules = true;
            }
            else
            {
                mEditedItem.CancelEdit();
            }
        }

        /// <summary>
        /// Initialize the data souce of the view.
        /// </summary>
        protected override void InitDataSource()
        {
            // Without a view there is nothing to bind, so mDataSource stays unset.
            if (mView == null)
            {
                return;
            }

            // The list is fetched once; later calls only rebuild the view's wrapper around the
            // existing source.
            if (mDataSource == null)
            {
                // Confirms the list still exists before loading; if it does not, the view closes
                // and no source is built.
                SimpleCondition condition = new SimpleCondition("ListRegister.ID", Operator.Is, mView.ListDescriptor.ListTypeID);
                RecordsCount count = RecordsCount.GetRecordsCount(condition, "ListRegister");
                if (count.Count == 0)
                {
                    XtraMessageBox.Show("The list you are editing has been deleted by another user. You will be returned to Managed Lists.");
                    OblaVo.Bacchus.CommonTypes.ListFactory.Instance.Unregister(mView.ListDescriptor, string.Format(CultureInfo.InvariantCulture, "{0}-{1}", mView.ListDescriptor.ListType, mView.ListDescriptor.ListTypeID));
                    ((Form)mView).Close();
                    return;
                }

                // Finds a public static "Get<TypeName>(int)" on the list type, e.g. a type named
                // ReferenceListItemsList gives GetReferenceListItemsList(int); Invoke with a null
                // target calls it statically.
                string methodName = string.Format("Get{0}", mListDescriptor.ListType.Name);
                Type[] parameters = new Type[] { typeof(int), };
                MethodInfo methodInfo = mListDescriptor.ListType.GetMethod(methodName, parameters);

                if (methodInfo != null)
                {
                    object[] args = new object[] { mUserDefinedListID, };
                    mDataSource = methodInfo.Invoke(null, args) as IBacchusManagedListBase;
                    // The loaded list is cast with "as" to ReferenceListItemsList and wrapped with
                    // the list definition, so the definition must already be loaded.
                    mDataSource = new UserDefinedManagedListWrapper(mDataSource as ReferenceListItemsList, mListDefinition);
                }
            }

            // The view always gets a new ManagedListWrapper pairing the real items with the
            // one-item placeholder list.
            mView.DataSource = new ManagedListWrapper(mDataSource, GetNewListWithDummyItem(mDataSource));
        }

        /// <summary>
        /// Gets the list to use as a data source, which includes a dummy UserDefinedListItemWrapper item.
        /// </summary>
        /// <param name="list">The internal reference list item list.</param>
        /// <returns>An array list containing the wrapper item.</returns>
        protected override ArrayList GetNewListWithDummyItem(IBacchusManagedListBase list)
        {
            ArrayList dataSource = new ArrayList();
            // The item is created through the list's AddNewItem with -1 and placed only in the
            // placeholder list returned here.
            IEditableReferenceItem allMember = list.AddNewItem(-1);
            // The "All" label goes where the first tree column reads it: DisplayValue on the
            // wrapper when a non-Name key column comes first, otherwise Name.
            if (mListDefinition.DisplayColumn != "Name")
            {
                ((UserDefinedListItemWrapper)(object)allMember).DisplayValue = "All";
            }
            else
            {
                allMember.Name = "All";
            }
            dataSource.Add(allMember);
            return dataSource;
        }

        /// <summary>
        /// Handles the save failure event of the helper object.
        /// </summary>
        /// <param name="sender">The object that caused the event to be raised.</param>
        /// <param name="e">An event argument.</param>
        protected override void mHelper_SaveFailure(object sender, BusinessObjectSaveEventArgs e)
        {
            // The first broken rule on property "ListTypeDeleted" unregisters the key and closes
            // the view, and base failure handling is skipped; otherwise the base handler runs.
            foreach (BrokenRule rule in e.BusinessObject.BrokenRulesCollection)
            {
                if (rule.Property == "ListTypeDeleted")
                {
                    OblaVo.Bacchus.CommonTypes.ListFactory.Instance.Unregister(mView.ListDescriptor, string.Format(CultureInfo.InvariantCulture, "{0}-{1}", mView.ListDescriptor.ListType, mView.ListDescriptor.ListTypeID));
                    ((Form)mView).Close();
                    return;
                }
            }
            base.mHelper_SaveFailure(sender, e);
        }

        /// <summary>
        /// Handles the concurrency error  event of the helper object.
        /// </summary>
        /// <param name="sender">The object that caused the event to be raised.</param>
        /// <param name="e">An event argument.</param>
        protected override void mHelper_ConcurrencyErrorDetected(object sender, ConcurrencyErrorEventArgs e)
        {
            // A concurrency error on an item whose list was deleted closes the view instead of
            // running the base handler.
            if (e.BusinessObject is ReferenceListItem)
            {
                ReferenceListItem item = (ReferenceListItem)e.BusinessObject;
                if (item.ListDeleted)
                {
                    XtraMessageBox.Show(Strings.SListHasBeenDeleted);
                    OblaVo.Bacchus.CommonTypes.ListFactory.Instance.Unregister(mView.ListDescriptor, string.Format(CultureInfo.InvariantCulture, "{0}-{1}", mView.ListDescriptor.ListType, mView.ListDescriptor.ListTypeID));
                    ((Form)mView).Close();
                    return;
                }
            }
            base.mHelper_ConcurrencyErrorDetected(sender, e);
        }

        /// <summary>
        /// Gets the display columns.
        /// </summary>        
        protected override TreeListColumn[] DisplayColumns
        {
            get
            {
                // The array has exactly Columns.Count slots, so it is filled completely when
                // Columns includes "Name" and the display column; e.g. DisplayColumn "Code" with
                // Columns {Name, Code, Colour} gives Code(0), Name(1), Colour(2).
                TreeListColumn[] columns = new DevExpress.XtraTreeList.Columns.TreeListColumn[mListDefinition.Columns.Count];
                string keyColumn = mListDefinition.DisplayColumn;
                int i = 0;
                // A display column other than Name goes first; with DisplayColumn "Name" the Name
                // column takes index 0.
                if (keyColumn != "Name")
                {
                    columns[i] = new TreeListColumn { Name = "mKeyColumn", Caption = keyColumn, FieldName = keyColumn, VisibleIndex = i };
                    i++;
                }
                columns[i] = new TreeListColumn { Name = "mNameColumn", Caption = "Name", FieldName = "Name", VisibleIndex = i };
                i++;
                foreach (string colName in mListDefinition.Columns)
                {
                    // Name and the key column were placed above, so they are skipped here to avoid
                    // a second copy.
                    if (colName != "Name" && colName != keyColumn)
                    {
                        columns[i] = new TreeListColumn { Name = colName, Caption = colName, FieldName = colName, VisibleIndex = i };
                        i++;
                    }
                }
                return columns;
            }
        }

        /// <summary>
        /// Performs actions necessary for user activation of a form.
        /// </summary>
        /// <param name="makeActive">If set to <c>true</c> [make active].</param>
        public override void ActivateCore(bool makeActive)
        {
            // Base activation runs first; the definition is reloaded only when activating a list
            // with a positive type ID.
            base.ActivateCore(makeActive);
            if (makeActive && mListDescriptor.ListTypeID > 0)
            {
                // Must come before PrepareView, because DisplayColumns reads the definition just
                // loaded.
                mListDefinition = ListDefinition.GetTableDefinition(mListDescriptor.ListTypeID);
                mView.PrepareView(this.ListIsHierarchical(mListDescriptor.TypeName), this.SupportsSorting(mListDescriptor.TypeName), this.DisplayColumns, AddTooltip);
            }
        }

        /// <summary>
        /// Performs extra actions after application controller has been initialized.
        /// </summary>
        public override void InitializeAppControllerCore()
        {
            // Each call adds another subscription, so the handlers run once for every call made.
            mHelper.SaveFailure += new OblaVo.Bacchus.BusinessObjects.Core.BusinessObjectEventHandler(mHelper_SaveFailure);
            mHelper.ConcurrencyErrorDetected += new OblaVo.Bacchus.BusinessObjects.Core.ConcurrencyEventHandler(mHelper_ConcurrencyErrorDetected);
        }

        /// <summary>
        /// Does try set item properties.
        /// </summary>
        /// <param name="item">The item.</param>
        /// <param name="text">The text.</param>
        /// <returns>Bool.</returns>
        protected override bool DoTrySetItemProperties(IEditableReferenceItem item, string text)
        {
            ReferenceListItem refItem = (ReferenceListItem)(object)item;
            // Items with no additional columns take the whole text as Name, semicolons included.
            if (refItem.AdditionalData.Count == 0)
            {
                ((ManagedListItemBase<ReferenceListItem>)refItem).Name = text;
                return true;
            }
            // Text is split on ';' into positional values whose meaning depends on the display
            // column.
            string[] values = text.Split(';');
            // With Name as display column, values[0] is Name and the rest fill additional rows in
            // order; e.g. "Red;R;1" with two rows sets Name Red, row 0 R, row 1 1. Missing values
            // leave rows unchanged and extra values are ignored.
            if (mListDefinition.DisplayColumn == "Name")
            {
                ((ManagedListItemBase<ReferenceListItem>)refItem).Name = values[0];
                if (values.Length > 1)
                {
                    for (int i = 1; i < refItem.AdditionalData.Count + 1; i++)
                    {
                        if (i < values.Length)
                        {
                            refItem.AdditionalData[i - 1].ColumnValue = values[i];
                        }
                    }
                }
                return true;
            }
            // Otherwise the first value is the display column and the second is Name, so fewer
            // than two values are rejected with an error and false.
            if (values.Length < 2)
            {
                XtraMessageBox.Show((IWin32Window)mView, string.Format(OblaVo.Bacchus.BusinessObjects.Occurrences.Strings.SDynamicAndNameMandatory, mListDefinition.DisplayColumn), "Invalid input", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            // Name is set only when a row matches the display column.
            foreach (AdditionalColumnRow row in refItem.AdditionalData)
            {
                if (row.ColumnName == mListDefinition.DisplayColumn)
                {
                    row.ColumnValue = values[0];
                    ((ManagedListItemBase<ReferenceListItem>)refItem).Name = values[1];
                    break;
                }
            }
            // Values from index 2 onward fill the non-display rows in order; e.g. DisplayColumn
            // "Code", text "C1;Red;Warm", rows [Code, Tone] gives Code C1, Name Red, Tone Warm.
            string[] additionalValues = new string[values.Length - 2];
            for (int i = 2; i < values.Length; i++)
            {
                additionalValues[i - 2] = values[i];
            }
            int j = 0;
            foreach (AdditionalColumnRow row in refItem.AdditionalData)
            {
                if (row.ColumnName != mListDefinition.DisplayColumn && additionalValues.Length > j)
                {
                    row.ColumnValue = additionalValues[j];
                    j++;
                }
            }
            return true;
        }
    }
}
