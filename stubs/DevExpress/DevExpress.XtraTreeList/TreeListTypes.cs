// Stand-in for DevExpress XtraTreeList: tree list options, appearances, event data and hit information.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>How the tree lines are drawn (None hides them).</summary>
    public enum LineStyle
    {
        None,
        Percent50,
        Dark,
        Solid,
        Light,
        Wide,
        Large
    }

    /// <summary>What part of a tree list a point is over.</summary>
    public enum HitInfoType
    {
        None,
        Empty,
        Cell,
        Button,
        Column
    }

    /// <summary>Behaviour options (AllowExpandOnDblClick is honoured; Editable is plain: cells are not edited in place).</summary>
    public class TreeListOptionsBehavior
    {
        public TreeListOptionsBehavior()
        {
            AllowExpandOnDblClick = true;
            Editable = true;
        }

        public bool AllowExpandOnDblClick { get; set; }
        public bool Editable { get; set; }
    }

    /// <summary>View options (ShowRoot is honoured; the line and frame options are plain).</summary>
    public class TreeListOptionsView
    {
        public TreeListOptionsView()
        {
            ShowRoot = true;
            ShowFocusedFrame = true;
            ShowHorzLines = true;
            ShowVertLines = true;
            ShowIndicator = true;
        }

        public bool ShowRoot { get; set; }
        public bool ShowFocusedFrame { get; set; }
        public bool ShowHorzLines { get; set; }
        public bool ShowVertLines { get; set; }
        public bool ShowIndicator { get; set; }
    }

    /// <summary>Selection options (MultiSelect lets Ctrl+click add nodes to the selection).</summary>
    public class TreeListOptionsSelection
    {
        public TreeListOptionsSelection()
        {
            EnableAppearanceFocusedCell = true;
        }

        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; }
    }

    /// <summary>Menu options (plain properties).</summary>
    public class TreeListOptionsMenu
    {
        public TreeListOptionsMenu()
        {
            EnableColumnMenu = true;
            EnableFooterMenu = true;
        }

        public bool EnableColumnMenu { get; set; }
        public bool EnableFooterMenu { get; set; }
    }

    /// <summary>The appearances of the parts of a tree list (HideSelectionRow colours the selection while unfocused).</summary>
    public class TreeListAppearanceCollection
    {
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
    }

    /// <summary>Data of events about one node.</summary>
    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node)
        {
            Node = node;
        }

        public TreeListNode Node { get; private set; }
    }

    /// <summary>Data of BeforeExpand: the node, and whether it may expand.</summary>
    public class BeforeExpandEventArgs : NodeEventArgs
    {
        public BeforeExpandEventArgs(TreeListNode node) : base(node)
        {
            CanExpand = true;
        }

        public bool CanExpand { get; set; }
    }

    public delegate void BeforeExpandEventHandler(object sender, BeforeExpandEventArgs e);

    /// <summary>Data of FocusedNodeChanged: the node left and the node focused.</summary>
    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node)
        {
            OldNode = oldNode;
        }

        public TreeListNode OldNode { get; private set; }
    }

    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>Data of GetNodeDisplayValue: a handler may replace the value shown in a cell.</summary>
    public class GetNodeDisplayValueEventArgs : NodeEventArgs
    {
        public GetNodeDisplayValueEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node)
        {
            Column = column;
            Value = value;
        }

        public TreeListColumn Column { get; private set; }
        public object Value { get; set; }
    }

    public delegate void GetNodeDisplayValueEventHandler(object sender, GetNodeDisplayValueEventArgs e);

    /// <summary>Data of CustomDrawNodeCell: a handler may change the text of a cell or draw it itself (Handled).</summary>
    public class CustomDrawNodeCellEventArgs : EventArgs
    {
        public CustomDrawNodeCellEventArgs(TreeListNode node, TreeListColumn column, object cellValue, string cellText, Graphics graphics, Rectangle bounds)
        {
            Node = node;
            Column = column;
            CellValue = cellValue;
            CellText = cellText;
            Graphics = graphics;
            Bounds = bounds;
            Appearance = new AppearanceObject();
        }

        public TreeListNode Node { get; private set; }
        public TreeListColumn Column { get; private set; }
        public object CellValue { get; private set; }
        public string CellText { get; set; }
        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
        public AppearanceObject Appearance { get; private set; }
        public bool Handled { get; set; }
    }

    public delegate void CustomDrawNodeCellEventHandler(object sender, CustomDrawNodeCellEventArgs e);

    /// <summary>What is at a point of a tree list: the node and column, and the kind of part.</summary>
    public class TreeListHitInfo
    {
        public TreeListHitInfo()
        {
            HitInfoType = HitInfoType.None;
        }

        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public HitInfoType HitInfoType { get; internal set; }
        public Point MousePoint { get; internal set; }
    }

    /// <summary>The selected nodes of a tree list.</summary>
    public class TreeListMultiSelection : IEnumerable<TreeListNode>, IEnumerable
    {
        private readonly TreeList mOwner;
        private readonly List<TreeListNode> mNodes = new List<TreeListNode>();

        internal TreeListMultiSelection(TreeList owner)
        {
            mOwner = owner;
        }

        public int Count
        {
            get { return mNodes.Count; }
        }

        public TreeListNode this[int index]
        {
            get { return mNodes[index]; }
        }

        public void Add(TreeListNode node)
        {
            if (node != null && !mNodes.Contains(node))
            {
                mNodes.Add(node);
                mOwner.OnSelectionChanged();
            }
        }

        public void Remove(TreeListNode node)
        {
            if (mNodes.Remove(node))
            {
                mOwner.OnSelectionChanged();
            }
        }

        /// <summary>Makes the node the only selected one (none for null).</summary>
        public void Set(TreeListNode node)
        {
            if (mNodes.Count == (node == null ? 0 : 1) && (node == null || mNodes[0] == node))
            {
                return;
            }
            mNodes.Clear();
            if (node != null)
            {
                mNodes.Add(node);
            }
            mOwner.OnSelectionChanged();
        }

        public void Clear()
        {
            if (mNodes.Count > 0)
            {
                mNodes.Clear();
                mOwner.OnSelectionChanged();
            }
        }

        public bool Contains(TreeListNode node)
        {
            return mNodes.Contains(node);
        }

        /// <summary>Drops nodes that are no longer in the tree, without raising SelectionChanged.</summary>
        internal bool Prune(Predicate<TreeListNode> stillThere)
        {
            return mNodes.RemoveAll(delegate(TreeListNode n) { return !stillThere(n); }) > 0;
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
