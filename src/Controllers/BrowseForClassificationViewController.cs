/*
 * Drives the browse tab: a tree of classification lists whose child items are fetched on demand,
 * filtered by a list type and an occurrence type. The owning dialog pushes list types and
 * occurrence types in through write-only properties. Setting list types binds the list-type picker
 * and rebuilds the root nodes; setting occurrence types builds a context menu on the view's label.
 * Menu clicks and ListTypeChanged store the new ID and rebuild the tree only when the ID actually
 * changes. DoGetItems fills a node's children, and double-clicks on the view are re-raised as this
 * controller's TreeListDoubleClicked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Nodes;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Bacchus.Core.Components;
using OblaVo.Filters.Conditions;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.Windows.Occurrences.Views;

namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    public class BrowseForClassificationViewController : AppControllerBase
    {
        #region Member Variables
        private BrowseForClassificationView mView;
        private ClassificationListTypeLookupList mListTypes;
        private IList mOccurrenceTypes;

        private int mOccurrenceTypeID = -1;
        private int mListTypeID = -1;
        #endregion

        public BrowseForClassificationViewController(int occurrenceTypeID, int listTypeID)
        {
            mView = new BrowseForClassificationView();
            // Gives the view a back reference to this controller.
            mView.Controller = this;
            mOccurrenceTypeID = occurrenceTypeID;
            mListTypeID       = listTypeID;
        }

        public override void InitializeAppControllerCore()
        {
            mView.OccurrenceTypeLabel.SetFormatString(Strings.SBrowseForClassificationLabel);
            base.InitializeAppControllerCore();
        }

        public override void ActivateCore(bool makeActive)
        {
            // Subscription follows activation, so double-clicks are forwarded only while this
            // controller is active.
            if (makeActive)
                mView.TreeListDoubleClicked += new EventHandler(mView_TreeListDoubleClicked);
            else
                mView.TreeListDoubleClicked -= new EventHandler(mView_TreeListDoubleClicked);
        }

        #region Event Handling

        public event EventHandler TreeListDoubleClicked;

        private void mView_TreeListDoubleClicked(object sender, EventArgs e)
        {
            OnTreeListDoubleClicked();
        }

        private void OnTreeListDoubleClicked()
        {
            // Copying the delegate to a local keeps a handler removed between the null check and
            // the call from causing a NullReferenceException.
            EventHandler eh = TreeListDoubleClicked;
            if (eh != null)
                eh(this, EventArgs.Empty);
        }        
        #endregion

        #region AppControllerBase Members

        public override AppViewBase View
        {
            get { return mView; }
        }

        #endregion

        #region API

        internal ClassificationListTypeLookupList ListTypes
        {
            set
            {
                mListTypes = value;
                // The current mListTypeID is passed as the picker's initial choice. The tree is
                // then rebuilt unconditionally, even if the list type is unchanged.
                mView.BindListTypes(new LookupItemList(mListTypes, Strings.SAllListsLabel), mListTypeID);
                ReloadBrowseTree();
            }
        }

        internal IList OccurrenceTypes
        {
            set
            {
                mOccurrenceTypes = value;
                SetupOccurrenceTypeClickableRegion();
            }
        }

        private void SetupOccurrenceTypeClickableRegion()
        {
            // Stays empty when no item's ID matches mOccurrenceTypeID, so the label shows no
            // selected text.
            string selectedItemText = string.Empty;

            ContextMenuStrip menuStrip = new ContextMenuStrip();
            foreach (object item in mOccurrenceTypes)
            {
                // Name and ID are read by reflection, so any item type with those properties
                // works. A missing property throws NullReferenceException, and an ID that is not
                // an int throws InvalidCastException.
                ToolStripMenuItem toolStripItem = new ToolStripMenuItem(item.GetType().GetProperty("Name").GetValue(item, null).ToString());
                int occurrenceTypeID = (int)item.GetType().GetProperty("ID").GetValue(item, null);
                // The ID goes into Tag so menuStrip_ItemClicked can recover it.
                toolStripItem.Tag = occurrenceTypeID;
                if (occurrenceTypeID == mOccurrenceTypeID)
                    selectedItemText = toolStripItem.Text;
                menuStrip.Items.Add(toolStripItem);
            }

            // Each call builds a new menu and handler, so setting OccurrenceTypes twice adds
            // another clickable region with its own menu.
            menuStrip.ItemClicked += new ToolStripItemClickedEventHandler(menuStrip_ItemClicked);
            menuStrip.Tag = 0;
            mView.OccurrenceTypeLabel.AddClickableRegion(0, menuStrip, selectedItemText);
        }

        internal BusinessObjectSelection Selection
        {
            get { return mView.Selection; }
        }

        void menuStrip_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            // Unboxes the int stored in Tag during setup. Choosing the already-current type does
            // not reload the tree.
            int newOccTypeID = (int)e.ClickedItem.Tag;
            if (mOccurrenceTypeID != newOccTypeID)
            {
                mOccurrenceTypeID = newOccTypeID;
                ReloadBrowseTree();
            }
        }

        internal void ListTypeChanged(int newListTypeID)
        {
            if (mListTypeID != newListTypeID)
            {
                mListTypeID = newListTypeID;
                ReloadBrowseTree();
            }
        }

        private void ReloadBrowseTree()
        {
            // Builds root nodes from the stored list types, filtered by the current list-type ID.
            mView.SetRootNodes(mListTypes, mListTypeID);
        }

        internal void DoGetItems(int parentID, bool isList)
        {
            // For a list node, the negated parentID is passed as the list-type argument: a
            // parentID of -3 fetches level-1 items for list type 3. For an item node, the visible
            // children of parentID are fetched using the current mListTypeID.
            if (isList)
                mView.AddChildren(ClassificationItemsList.GetClassificationItemsList(GetLevel1ItemsCondition(), -parentID, false), parentID);
            else
                mView.AddChildren(ClassificationItemsList.GetClassificationItemsList(GetChildrenCondition(parentID), mListTypeID, false), parentID);
        }

        private Condition GetLevel1ItemsCondition()
        {
            Conjunction condition = new Conjunction();
            condition.Add("ClassificationItem.IsVisible", Operator.IsTrue);
            // A value of -1 or any other negative means no occurrence type is chosen. In that case
            // the filter matches items whose report-type link uses Operator.NotSelected, instead
            // of matching a specific report type.
            if (mOccurrenceTypeID > -1)
                condition.Add("ClassificationItem.ClassificationItemReportType.ReportTypeID", Operator.Equal, mOccurrenceTypeID);
            else 
                condition.Add("ClassificationItem.ClassificationItemReportType.ReportTypeID", Operator.NotSelected);
            return condition;
        }

        private Condition GetChildrenCondition(int parentID)
        {
            // Matches direct children of parentID that are visible; occurrence type plays no part
            // below the first level.
            return new Conjunction(
                    new SimpleCondition("ClassificationItem.ParentID", Operator.Equal, parentID),
                    new SimpleCondition("ClassificationItem.IsVisible", Operator.IsTrue));
        }
        #endregion
    }
}
