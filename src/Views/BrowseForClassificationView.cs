/*
 * Shows a classification tree that loads lazily, beside a lookup of list types. BindListTypes
 * fills the lookup, and each change of its value is passed to the controller's ListTypeChanged.
 * SetRootNodes rebuilds the top-level nodes. Expanding a node whose Tag is set calls the
 * controller's DoGetItems, and AddChildren attaches a loaded batch under the node with the
 * matching ID. Each loaded ClassificationItem is kept in mDataSource, so the selection handler can
 * turn selected node IDs back into items in mSelection. Double-clicking a node raises
 * TreeListDoubleClicked.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences.Classification;
using OblaVo.Bacchus.Common.UI.DevX;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Windows.Occurrences.Controllers;
using OblaVo.Bacchus.Common.Windows.EditControllers;
using OblaVo.Bacchus.Windows.OccurrencesControls;
using TreeListNode = DevExpress.XtraTreeList.Nodes.TreeListNode;


namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public partial class BrowseForClassificationView : OblaVo.Bacchus.Common.Windows.Core.AppViewBase
    {
        private LookupEditController mListTypeController;        
        private BusinessObjectSelection mSelection = new BusinessObjectSelection();
        /// <summary>
        /// Every item added by AddChildren since the last SetRootNodes; the selection handler looks
        /// up selected nodes here by ID.
        /// </summary>
        private List<ClassificationItem> mDataSource = new List<ClassificationItem>();

        #region Events

        public event EventHandler TreeListDoubleClicked;

        #endregion

        #region Ctor
        public BrowseForClassificationView()
        {
            InitializeComponent();
            mBrowseTreeList.KeyFieldName = "ID";
            mBrowseTreeList.ParentFieldName = "ParentID";
            // Root nodes get expand buttons too, because each one starts with HasChildren set.
            mBrowseTreeList.OptionsView.ShowRoot = true;
        }

        #endregion

        #region Properties

        private BrowseForClassificationViewController ViewController
        {
            get { return mController as BrowseForClassificationViewController; }
        }
        #endregion

        #region Databinding

        /// <summary>
        /// The change handler is attached only after the initial EditValue is set, so binding does
        /// not itself trigger a reload through the controller.
        /// </summary>
        internal void BindListTypes(System.Collections.IList listTypes, int initialListTypeID)
        {
            
            mListTypeController = new LookupEditController(mClassificationListEdit);
            mClassificationListEdit.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
            XtraEditorUtils.BindLookupControlToList(mClassificationListEdit, listTypes, "ID", "Name");
            mClassificationListEdit.EditValue = initialListTypeID;
            mClassificationListEdit.EditValueChanged += new EventHandler(mClassificationListEdit_EditValueChanged);
        }

		private void mClassificationListEdit_EditValueChanged(object sender, EventArgs e)
        {
			// An empty lookup is reported as -1, which SetRootNodes treats as "show a root for
			// every list type".
			ViewController.ListTypeChanged(mClassificationListEdit.EditValue != null?(int)mClassificationListEdit.EditValue: -1);
        }

        internal PopupListLinkLabel OccurrenceTypeLabel
        {
            get { return mOccurrenceTypeLabel; }
        }

        internal int ListTypeID
        {
            get { return (int)mClassificationListEdit.EditValue; }
        }

        internal BusinessObjectSelection Selection
        {
            get { return mSelection; }
        }
        #endregion

        #region Browsing Events

        private void mBrowseTreeList_BeforeExpand(object sender, DevExpress.XtraTreeList.BeforeExpandEventArgs e)
        {
            CheckExpandNode(e.Node);
        }

        /// <summary>
        /// A non-null Tag marks a node whose children have not been fetched yet; AddChildren clears
        /// it once data arrives, so later expansions do not query again.
        /// </summary>
        private void CheckExpandNode(TreeListNode node)
        {
            if (node != null)
            {
                if (node.Tag != null)
                {
                    GetData(node);
                }
            }
        }

        private void GetData(TreeListNode node)
        {
            int nodeId = (int)node.GetValue("ID");

            Cursor = Cursors.WaitCursor;
            try
            {
                // The second argument tells the controller whether nodeId is a root's negated list
                // type ID rather than an item ID.
                ViewController.DoGetItems(nodeId, node.ParentNode==null);
            }
            finally
            {
                // Resetting the cursor in finally keeps the wait cursor from sticking if the fetch
                // throws.
                Cursor = Cursors.Default;
            }
        }

        internal void SetRootNodes(ClassificationListTypeLookupList listTypes, int selectedID)
        {

            // The clear and re-add are batched between BeginUnboundLoad and EndUnboundLoad, and
            // the end call sits in finally so a failure cannot leave the tree in load mode.
            mBrowseTreeList.BeginUnboundLoad();
            try
            {
                mBrowseTreeList.Nodes.Clear();
                // The item cache is cleared together with the nodes so that stale items cannot be
                // matched by the selection handler.
                mDataSource.Clear();
                if (listTypes != null)
                {
                    // For example, selectedID 5 shows the single root for list type 5, while -1
                    // gives one root per list type.
                    if (selectedID > -1)
                    {
                        ROClassificationListType selected = listTypes.ItemByID(selectedID);
                        AddRootNode(selected);
                    }
                    else
                    {
                        foreach (ROClassificationListType listType in listTypes)
                        {
                            AddRootNode(listType);
                        }
                    }
                }
            }
            finally
            {
                mBrowseTreeList.EndUnboundLoad();
            }
        }

        /// <summary>
        /// Root nodes are never put into mDataSource, so selecting one normally adds nothing to
        /// Selection.
        /// </summary>
        private void AddRootNode(ROClassificationListType listType)
        {
            TreeListNode newNode;
            newNode = newNode = mBrowseTreeList.AppendNode(null, null);
            newNode["ID"] = -listType.ID; //Needs to be negative to avoid conflicts with normal nodes.
            newNode["FriendlyName"] = listType.Name;
            newNode.HasChildren = true;
            newNode.Tag = true;
        }

        internal void AddChildren(ClassificationItemsList items,int parentID)
        {
            // Items are cached even when no node with parentID is found.
            mDataSource.AddRange(items);
            mBrowseTreeList.BeginUnboundLoad();
            try
            {
                TreeListNode parentNode = mBrowseTreeList.FindNodeByFieldValue("ID", parentID);
                if (parentNode != null)
                {
                    // An empty batch removes the expand button from the parent.
                    parentNode.HasChildren = items.Count > 0;
                    parentNode.Tag = null;
                    foreach (ClassificationItem item in items)
                    {
                        TreeListNode newNode = AddNewNode(item, parentNode);
                        // AddNewNode always sets HasChildren, so every child is tagged for loading
                        // on its first expansion.
                        if (newNode.HasChildren)
                        {
                            newNode.Tag = true;
                        }
                    }
                }
            }
            finally
            {
                mBrowseTreeList.EndUnboundLoad();
            }
        }

        private TreeListNode AddNewNode(ClassificationItem item, TreeListNode parentNode)
        {
            TreeListNode newNode;
            newNode = mBrowseTreeList.AppendNode(null, parentNode);
            newNode["ID"] = item.ID;
            newNode["FriendlyName"] = item.FriendlyName;
            newNode["Description"] = item.Description;
            newNode.HasChildren = true;
            return newNode;
        }

        #endregion

        #region Tree list events

        /// <summary>
        /// Selection is rebuilt from scratch on every change, and the finally keeps BeginUpdate and
        /// EndUpdate paired even if a lookup throws.
        /// </summary>
        private void mBrowseTreeList_SelectionChanged(object sender, EventArgs e)
        {
            mSelection.BeginUpdate();
            try
            {
                mSelection.Clear();
                foreach (TreeListNode node in mBrowseTreeList.Selection)
                {
                    object id = node.GetValue("ID");
                    if (id != null)
                    {
                        ClassificationItem found = mDataSource.Find(delegate(ClassificationItem item) { return item.ID == (int)node.GetValue("ID"); });
                        if (found != null)
                            mSelection.Add(found);
                    }

                }
            }
            finally
            {
                mSelection.EndUpdate();
            }
        }

		private void mBrowseTreeList_DoubleClick(object sender, EventArgs e)
		{
            DevExpress.XtraTreeList.TreeList tree = sender as DevExpress.XtraTreeList.TreeList;
			// The current mouse position is hit-tested, so double-clicks on empty space or headers
			// raise nothing. Expanding on double-click is switched off in the designer, so a
			// double-click on a node only raises the event.
			DevExpress.XtraTreeList.TreeListHitInfo HI = tree.CalcHitInfo(tree.PointToClient(Control.MousePosition));
			if (HI.Node != null)
			{
				object id = HI.Node.GetValue("ID");				
					if (id != null)
					{
						OnTreeListDoubleClicked();
					}	
				
			}
		}

        private void OnTreeListDoubleClicked()
        {
            if (TreeListDoubleClicked != null)
            {
                TreeListDoubleClicked(this, EventArgs.Empty);
            }
        }

        #endregion

        /// <summary>
        /// Before the components are disposed, the tree, the lookup's data source and the cached
        /// items are released and the change handler is detached.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing)
            {
                if (components != null)
                {
                    mDataSource = null;
                    mBrowseTreeList.ClearNodes();
                    mClassificationListEdit.Properties.DataSource = null;
                    mSelection = null;
                    mClassificationListEdit.EditValueChanged -= new EventHandler(mClassificationListEdit_EditValueChanged);
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
