// Stand-in for DevExpress XtraTreeList.Nodes: the nodes of a tree list and their values.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>
    /// A node of a tree list: child nodes and a value per field (its own values, or the fields of the data
    /// record it was made from when the tree list is bound).
    /// </summary>
    public class TreeListNode
    {
        private static int mNextId;
        private readonly int mId;
        private readonly TreeList mTreeList;
        private readonly TreeListNodes mNodes;
        private readonly Dictionary<string, object> mValues = new Dictionary<string, object>();
        private TreeListNode mParentNode;
        private bool mHasChildren;
        private bool mExpanded;
        private bool mVisible = true;

        internal TreeListNode(TreeList treeList, TreeListNode parent, object dataRecord)
        {
            mId = mNextId++;
            mTreeList = treeList;
            mParentNode = parent;
            DataRecord = dataRecord;
            mNodes = new TreeListNodes(treeList, this);
            ImageIndex = -1;
            SelectImageIndex = -1;
            StateImageIndex = -1;
        }

        public int Id
        {
            get { return mId; }
        }

        public TreeList TreeList
        {
            get { return mTreeList; }
        }

        public TreeListNode ParentNode
        {
            get { return mParentNode; }
            internal set { mParentNode = value; }
        }

        /// <summary>The top-level node this node descends from.</summary>
        public TreeListNode RootNode
        {
            get { return mParentNode == null ? this : mParentNode.RootNode; }
        }

        public TreeListNodes Nodes
        {
            get { return mNodes; }
        }

        /// <summary>The collection holding this node.</summary>
        public TreeListNodes Owner
        {
            get { return mParentNode == null ? mTreeList.Nodes : mParentNode.Nodes; }
        }

        public object Tag { get; set; }
        public int ImageIndex { get; set; }
        public int SelectImageIndex { get; set; }
        public int StateImageIndex { get; set; }
        public bool Checked { get; set; }

        /// <summary>The data record the node shows (bound mode), or null.</summary>
        public object DataRecord { get; internal set; }

        internal TreeNode View { get; set; }

        /// <summary>The depth: 0 for a top-level node.</summary>
        public int Level
        {
            get { return mParentNode == null ? 0 : mParentNode.Level + 1; }
        }

        /// <summary>True when the node has children, or was marked as having some not yet loaded.</summary>
        public bool HasChildren
        {
            get { return mNodes.Count > 0 || mHasChildren; }
            set
            {
                mHasChildren = value;
                mTreeList.OnNodeStructureChanged(this);
            }
        }

        internal bool MarkedHasChildren
        {
            get { return mHasChildren; }
        }

        public bool Expanded
        {
            get { return mExpanded; }
            set
            {
                if (mExpanded == value)
                {
                    return;
                }
                if (value)
                {
                    mTreeList.ExpandNode(this);
                }
                else
                {
                    mTreeList.CollapseNode(this);
                }
            }
        }

        internal void SetExpandedState(bool expanded)
        {
            mExpanded = expanded;
        }

        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; mTreeList.OnNodeStructureChanged(this); }
        }

        public bool Selected
        {
            get { return mTreeList.Selection.Contains(this); }
            set
            {
                if (value)
                {
                    mTreeList.Selection.Add(this);
                }
                else
                {
                    mTreeList.Selection.Remove(this);
                }
            }
        }

        public bool Focused
        {
            get { return mTreeList.FocusedNode == this; }
        }

        public TreeListNode FirstNode
        {
            get { return mNodes.Count > 0 ? mNodes[0] : null; }
        }

        public TreeListNode LastNode
        {
            get { return mNodes.Count > 0 ? mNodes[mNodes.Count - 1] : null; }
        }

        public TreeListNode NextNode
        {
            get
            {
                int index = Owner.IndexOf(this);
                return index >= 0 && index + 1 < Owner.Count ? Owner[index + 1] : null;
            }
        }

        public TreeListNode PrevNode
        {
            get
            {
                int index = Owner.IndexOf(this);
                return index > 0 ? Owner[index - 1] : null;
            }
        }

        /// <summary>The value of a column (a TreeListColumn, a field name or a column index).</summary>
        public object this[object columnID]
        {
            get { return GetValue(columnID); }
            set { SetValue(columnID, value); }
        }

        /// <summary>The value of a column (a TreeListColumn, a field name or a column index).</summary>
        public object GetValue(object columnID)
        {
            string field = mTreeList.FieldNameOf(columnID);
            if (field == null)
            {
                return null;
            }
            object value;
            if (mValues.TryGetValue(field, out value))
            {
                return value;
            }
            return ReadRecordField(field);
        }

        /// <summary>Sets the value of a column (written to the data record when it has the field).</summary>
        public void SetValue(object columnID, object value)
        {
            string field = mTreeList.FieldNameOf(columnID);
            if (field == null)
            {
                return;
            }
            PropertyDescriptor property = RecordProperty(field);
            if (property != null && !property.IsReadOnly)
            {
                property.SetValue(DataRecord, value);
            }
            else
            {
                mValues[field] = value;
            }
            mTreeList.OnNodeValueChanged(this);
        }

        /// <summary>The text the node shows in the column.</summary>
        public string GetDisplayText(object columnID)
        {
            TreeListColumn column = columnID as TreeListColumn ?? mTreeList.Columns.ColumnByFieldName(mTreeList.FieldNameOf(columnID));
            return column == null ? Convert.ToString(GetValue(columnID)) : mTreeList.GetNodeDisplayText(this, column);
        }

        public void ExpandAll()
        {
            Expanded = true;
            foreach (TreeListNode child in mNodes)
            {
                child.ExpandAll();
            }
        }

        /// <summary>True when the node is this node's ancestor.</summary>
        public bool HasAsParent(TreeListNode node)
        {
            for (TreeListNode parent = mParentNode; parent != null; parent = parent.mParentNode)
            {
                if (parent == node)
                {
                    return true;
                }
            }
            return false;
        }

        private object ReadRecordField(string field)
        {
            if (DataRecord == null)
            {
                return null;
            }
            PropertyDescriptor property = RecordProperty(field);
            return property == null ? null : property.GetValue(DataRecord);
        }

        private PropertyDescriptor RecordProperty(string field)
        {
            if (DataRecord == null)
            {
                return null;
            }
            return TypeDescriptor.GetProperties(DataRecord).Find(field, true);
        }

        public override string ToString()
        {
            return mTreeList.GetNodeText(this);
        }
    }

    /// <summary>The child nodes of a node, or the top-level nodes of a tree list.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>, IEnumerable
    {
        private readonly TreeList mTreeList;
        private readonly TreeListNode mParent;
        private readonly List<TreeListNode> mNodes = new List<TreeListNode>();

        internal TreeListNodes(TreeList treeList, TreeListNode parent)
        {
            mTreeList = treeList;
            mParent = parent;
        }

        public int Count
        {
            get { return mNodes.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return mNodes[index]; }
        }

        public TreeListNode ParentNode
        {
            get { return mParent; }
        }

        public TreeListNode FirstNode
        {
            get { return mNodes.Count > 0 ? mNodes[0] : null; }
        }

        public TreeListNode LastNode
        {
            get { return mNodes.Count > 0 ? mNodes[mNodes.Count - 1] : null; }
        }

        /// <summary>Adds a node with the column values (an object[] in column order, or null).</summary>
        public TreeListNode Add(object nodeData)
        {
            return mTreeList.AppendNode(nodeData, mParent);
        }

        internal void AddNode(TreeListNode node)
        {
            node.ParentNode = mParent;
            mNodes.Add(node);
        }

        public void Remove(TreeListNode node)
        {
            mTreeList.DeleteNode(node);
        }

        internal bool RemoveNode(TreeListNode node)
        {
            return mNodes.Remove(node);
        }

        public void Clear()
        {
            if (mParent == null)
            {
                mTreeList.ClearNodes();
            }
            else
            {
                mNodes.Clear();
                mTreeList.OnNodeStructureChanged(mParent);
            }
        }

        internal void ClearNodes()
        {
            mNodes.Clear();
        }

        public bool Contains(TreeListNode node)
        {
            return mNodes.Contains(node);
        }

        public int IndexOf(TreeListNode node)
        {
            return mNodes.IndexOf(node);
        }

        public IEnumerator<TreeListNode> GetEnumerator()
        {
            return mNodes.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mNodes.GetEnumerator();
        }
    }
}
