/*
 * Manages the editing of one classification list as a tree. The tree is never sorted. The
 * constructor takes the list ID from the descriptor's key, and InitializeAppControllerCore uses
 * that ID to load the list type. The list type's SortType then decides the columns, the prompt,
 * the tooltip and how quick-add text is split into fields. InitDataSource finds a loader method on
 * the descriptor's list type by reflection and calls it with the list ID. CreateNewReferenceItem
 * builds that data source on demand before adding an item to it.
 */
using System;


using OblaVo.Bacchus.Common.Windows.ManagedLists;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.CommonTypes;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList;


namespace OblaVo.Bacchus.Windows.Occurrences.ManagedLists
{
    public class ClassificationManagedListController : ManagedListController
    {
        /// <summary>
        /// Stays 0 when the descriptor has no key or its key does not start with
        /// "ClassificationItem".
        /// </summary>
        private int mClassificationListID;
        /// <summary>
        /// Null until InitializeAppControllerCore runs, so every member that reads SortType depends
        /// on that call coming first.
        /// </summary>
        private ClassificationListType mListType;
        
        #region Construction

        public ClassificationManagedListController(ManagedListDescriptor listDescriptor, IWin32Window parent)
            : base(listDescriptor, parent)
        {
            GetListIDFromDescriptor(listDescriptor);
        }

        private void GetListIDFromDescriptor(ManagedListDescriptor descriptor)
        {
            {
                // The key is split on '-': for example, "ClassificationItem-42" gives the parts
                // "ClassificationItem" and "42", so the ID is 42. Int32.Parse throws if the second
                // part is not an integer.
                String key = ListFactory.Instance.GetManagedListKeyForDescriptor(descriptor);
                if (key != null)
                {
                    String[] parts = key.Split('-');
                    if (parts[0] == "ClassificationItem")
                    {
                        mClassificationListID = Int32.Parse(parts[1]);
                    }
                }
            }
        }
        #endregion

        public override void InitializeAppControllerCore()
        {
            // The list type is resolved before the base call, so any override the base
            // initialisation reaches finds mListType already set.
            mListType = ClassificationListType.GetClassificationListType(mClassificationListID);
            base.InitializeAppControllerCore();
        }

        #region Overridden behaviour - flat or hierarchical

        protected override bool ListIsHierarchical(string typeName)
        {
            return true;
        }

        protected override bool SupportsSorting(string typeName)
        {
            return false;
        }


        public override string EnterNewManagedItemText
        {
            get
            {
                if (mListType.SortType == ClassificationListSortType.CodifiedSort)
                {
                    return "Enter a code and name and press return";
                }
                return base.EnterNewManagedItemText;
            }
        }
        #endregion

        protected override void ChangeParentOfItem(IEditableReferenceItem item, int parentID)
        {
            ClassificationItem ci = item as ClassificationItem;
            // Only for an item whose ParentID is -1: its report types are loaded, and if it has
            // any, the move is refused with a message and the base method is not called.
            if (ci.ParentID == -1)
            {
                ci.LoadReportTypes();
                if (ci.ReportTypes.Count > 0)
                {
                    XtraMessageBox.Show(mView as IWin32Window, String.Format(Strings.SInvalidClassificationMoveText, ci.Name), Strings.SInvalidClassificationMoveCaption, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
            }
            base.ChangeParentOfItem(item, parentID);
        }

        protected override DevExpress.XtraTreeList.Columns.TreeListColumn[] DisplayColumns
        {
            get
            {
                // Five columns are built. Only FriendlyName is sorted (ascending). Code, Name and
                // SortOrder start hidden, with VisibleIndex -1.
                TreeListColumn[] columns = new TreeListColumn[5];

                columns[0] = new TreeListColumn();
                columns[0].Name = "mFriendlyNameColumn";
                columns[0].Caption = "Code/Name";
                columns[0].FieldName = "FriendlyName";
                columns[0].VisibleIndex = 0;
                columns[0].SortOrder = System.Windows.Forms.SortOrder.Ascending;

                columns[1] = new TreeListColumn();
                columns[1].Name = "mDescriptionColumn";
                columns[1].Caption = "Description";
                columns[1].FieldName = "Description";
                columns[1].VisibleIndex = 1;
                columns[1].OptionsColumn.AllowSort = false;

                columns[2] = new TreeListColumn();
                columns[2].Name = "mCodeColumn";
                columns[2].Caption = "Code";
                columns[2].FieldName = "Code";
                columns[2].VisibleIndex = -1;

                columns[3] = new TreeListColumn();
                columns[3].Name = "mNameColumn";
                columns[3].Caption = "Name";
                columns[3].FieldName = "Name";
                columns[3].VisibleIndex = -1;

                columns[4] = new TreeListColumn();
                columns[4].Name = "mSortOrderColumn";
                columns[4].Caption = "SortOrder";
                columns[4].FieldName = "SortOrder";
                columns[4].VisibleIndex = -1;

                // Codified lists hide the combined FriendlyName column and show Code, Name and
                // Description at positions 0, 1 and 2. They also draw cells through
                // TreeList_CustomDrawNodeCell.
                if (mListType.SortType == ClassificationListSortType.CodifiedSort)
                {
                    columns[0].Visible = false;

                    columns[1].Visible = true;
                    columns[1].VisibleIndex = 2;
                    columns[2].Visible = true;
                    columns[2].VisibleIndex = 0;
                    columns[3].Visible = true;
                    columns[3].VisibleIndex = 1;
                    columns[3].FieldName = "Name";
                    mView.TreeList.CustomDrawNodeCell += TreeList_CustomDrawNodeCell;
                }

                return columns;
            }
        }

        private void TreeList_CustomDrawNodeCell(object sender, CustomDrawNodeCellEventArgs e)
        {
            // In the first visible column an empty cell shows "All", while any cell whose value is
            // the text "All" is drawn blank. For example, an item with an empty code shows "All"
            // in the Code column.
            if (e.Column.VisibleIndex == 0 && e.CellText == string.Empty)
            {
                e.CellText = "All";
            }
            else if (e.CellValue != null && e.CellValue.ToString() == "All")
            {
                e.CellText = "";
            }
        }


        #region Tooltips

        protected override String AddTooltip
        {
            get
            {
                if (mListType.SortType == ClassificationListSortType.CodifiedSort)
                {
                    return Strings.SAddClassificationItemTooltip;
                }
                return base.AddTooltip;
            }
        }

        #endregion

        protected override IEditableReferenceItem CreateNewReferenceItem()
        {
            // The data source is built on demand, because the cast below needs a live
            // ClassificationItemsList. The bool passed in tells the new item whether the list is
            // codified.
            if (mDataSource == null)
                InitDataSource();
            return (mDataSource as ClassificationItemsList).AddNewClassificationItem(mClassificationListID, mListType.SortType == ClassificationListSortType.CodifiedSort);
        }

        protected override bool DoTrySetItemProperties(IEditableReferenceItem item, string text)
        {
            // we know we are dealing with classification items not reference item, so do not do the simple property get set in the base class
            
            if (mListType.SortType == ClassificationListSortType.CodifiedSort)
            {
                // Codified list requires an entry per item as code;name;[description]
                String[] parts = text.Split(';');
                // Codified input is code;name;description. For example, "A1;Widget;Round" sets
                // Code A1, Name Widget and Description Round. "A1;Widget" leaves Description "".
                // "A1" alone shows an error and returns false, so the item is not accepted.
                if (parts.Length == 1)
                {
                    XtraMessageBox.Show(mView as IWin32Window, Strings.SInvalidQuickAddClasificationItemCode,
                        Strings.SInvalidCode, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return false;
                }
                else
                {
                    ClassificationItem classificationItem = item as ClassificationItem;
                    classificationItem.Code = parts[0];
                    classificationItem.Name = parts.Length >= 2 ? parts[1] : text.Substring(parts[0].Length + 1);
                    // Only exactly three parts set a description, so "A1;W;D;X" leaves Description
                    // empty.
                    classificationItem.Description = parts.Length == 3 ? parts[2] : "";
                    return true;
                }
            }
            else
            {
                // Non codified list requires an entry per item as name;[description], so we need to split since any code will default to ''            
                String[] parts = text.Split(';');
                // Non-codified input is name;description. For example, "Widget;Round" sets Name
                // Widget and Description Round, while "Widget" sets Description to "". The code is
                // never set here.
                if (parts.Length > 0)
                {
                    ClassificationItem classificationItem = item as ClassificationItem;
                    classificationItem.Name = parts[0];
                    classificationItem.Description = parts.Length == 2 ? parts[1] : "";
                    return true;
                }
            }
            return base.DoTrySetItemProperties(item, text);
        }

        protected override void InitDataSource()
        {
            if (mDataSource == null)
            {
                // For a list type named ClassificationItemsList this looks for
                // GetClassificationItemsList taking one int. Invoke is called with a null target,
                // so only a static method works.
                String methodName = String.Format("Get{0}", mListDescriptor.ListType.Name);
                Type[] parms = { typeof(int) };
                System.Reflection.MethodInfo method = mListDescriptor.ListType.GetMethod(methodName, parms);
                // If no such method exists, mDataSource stays null and the wrapper below receives
                // null.
                if (method != null)
                {
                    Object[] args = { this.mClassificationListID };
                    mDataSource = method.Invoke(null, args) as IBacchusManagedListBase;
                }
            }
            // The view's data source is replaced on every call, even when mDataSource already
            // existed. It pairs the list with the result of GetNewListWithDummyItem.
            mView.DataSource = new ManagedListWrapper(mDataSource, GetNewListWithDummyItem(mDataSource));
        }
    }
}
