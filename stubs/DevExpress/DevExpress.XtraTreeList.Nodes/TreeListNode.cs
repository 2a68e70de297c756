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
        private readonly TreeList mTreeList;
        private readonly TreeListNodes mNodes;
        private readonly Dictionary<string, object> mValues = new Dictionary<string, object>();
        private TreeListNode mParentNode;
        private bool mHasChildren;
        private bool mExpanded;

        internal TreeListNode(TreeList treeList, TreeListNode parent, object dataRecord)
        {
            mTreeList = treeList;
            mParentNode = parent;
            DataRecord = dataRecord;
            mNodes = new TreeListNodes(treeList, this);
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

        public TreeListNodes Nodes
        {
            get { return mNodes; }
        }

        /// <summary>The collection holding this node.</summary>
        internal TreeListNodes Owner
        {
            get { return mParentNode == null ? mTreeList.Nodes : mParentNode.Nodes; }
        }

        public object Tag { get; set; }

        /// <summary>The data record the node shows (bound mode), or null.</summary>
        internal object DataRecord { get; set; }

        internal TreeNode View { get; set; }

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

        internal TreeListNode FirstNode
        {
            get { return mNodes.Count > 0 ? mNodes[0] : null; }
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
