// Stand-in for DevExpress XtraTreeList: TreeList, a tree of nodes with columns (bound or unbound) over a WinForms TreeView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList
{
    /// <summary>
    /// A tree list: nodes (made with AppendNode, or from a DataSource whose records are linked by KeyFieldName
    /// and ParentFieldName) shown in a TreeView, each row showing the node's values in the visible columns
    /// under a column header. Focus, selection, expanding (with BeforeExpand for on-demand loading) and the
    /// display events work as the callers expect.
    /// </summary>
    public class TreeList : Control, ISupportInitialize
    {
        private static readonly object Placeholder = new object();
        private readonly TreeView mTree;
        private readonly TreeListHeader mHeader;
        private readonly TreeListNodes mNodes;
        private readonly TreeListColumnCollection mColumns;
        private readonly TreeListMultiSelection mSelection;
        private TreeListNode mFocusedNode;
        private object mDataSource;
        private IBindingList mBoundList;
        private string mKeyFieldName = "ID";
        private string mParentFieldName = "ParentID";
        private int mLockCount;
        private bool mViewDirty;
        private bool mDataDirty;
        private bool mSyncing;
        private bool mDoubleClicking;
        private LineStyle mTreeLineStyle = LineStyle.Percent50;
        private BorderStyles mBorderStyle = BorderStyles.Default;

        public event BeforeExpandEventHandler BeforeExpand;
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event EventHandler SelectionChanged;
        public event CustomDrawNodeCellEventHandler CustomDrawNodeCell;
        public event GetNodeDisplayValueEventHandler GetNodeDisplayValue;

        /// <summary>
        /// Rows are shown by a WinForms TreeView that draws each row's cells itself, unlike the
        /// real TreeList, which paints its own grid of cells; the TreeView's mouse and key events
        /// are raised again on this control, with their points moved into this control's client
        /// area.
        /// </summary>
        public TreeList()
        {
            mNodes = new TreeListNodes(this, null);
            mColumns = new TreeListColumnCollection(this);
            mSelection = new TreeListMultiSelection(this);
            RootValue = 0;

            mTree = new TreeView();
            mTree.Dock = DockStyle.Fill;
            mTree.HideSelection = false;
            mTree.FullRowSelect = true;
            mTree.DrawMode = TreeViewDrawMode.OwnerDrawText;
            mTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            mTree.DrawNode += OnDrawNode;
            mTree.BeforeExpand += OnTreeBeforeExpand;
            mTree.BeforeCollapse += OnTreeBeforeCollapse;
            mTree.AfterSelect += OnTreeAfterSelect;
            mTree.MouseDown += OnTreeMouseDown;
            mTree.MouseUp += delegate(object s, MouseEventArgs e) { mDoubleClicking = false; OnMouseUp(Translate(e)); };
            mTree.MouseMove += delegate(object s, MouseEventArgs e) { OnMouseMove(Translate(e)); };
            mTree.MouseClick += delegate(object s, MouseEventArgs e) { OnMouseClick(Translate(e)); };
            mTree.MouseDoubleClick += delegate(object s, MouseEventArgs e) { OnMouseDoubleClick(Translate(e)); };
            mTree.Click += delegate(object s, EventArgs e) { OnClick(e); };
            mTree.DoubleClick += delegate(object s, EventArgs e) { OnDoubleClick(e); };
            mTree.KeyDown += delegate(object s, KeyEventArgs e) { OnKeyDown(e); };
            mTree.KeyUp += delegate(object s, KeyEventArgs e) { OnKeyUp(e); };
            mTree.KeyPress += delegate(object s, KeyPressEventArgs e) { OnKeyPress(e); };

            mHeader = new TreeListHeader(this);
            mHeader.Dock = DockStyle.Top;

            Controls.Add(mTree);
            Controls.Add(mHeader);
            Size = new Size(200, 150);
        }

        #region Properties

        public TreeListNodes Nodes
        {
            get { return mNodes; }
        }

        public TreeListColumnCollection Columns
        {
            get { return mColumns; }
        }

        public TreeListMultiSelection Selection
        {
            get { return mSelection; }
        }

        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsMenu OptionsMenu { get; } = new TreeListOptionsMenu();
        public TreeListAppearanceCollection Appearance { get; } = new TreeListAppearanceCollection();

        /// <summary>The parent value that marks a record as top-level (besides null and a missing parent).</summary>
        public object RootValue { get; set; }

        public BorderStyles BorderStyle
        {
            get { return mBorderStyle; }
            set
            {
                mBorderStyle = value;
                mTree.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public LineStyle TreeLineStyle
        {
            get { return mTreeLineStyle; }
            set { mTreeLineStyle = value; SyncView(); }
        }

        public override Color BackColor
        {
            get { return mTree == null ? base.BackColor : mTree.BackColor; }
            set
            {
                base.BackColor = value;
                if (mTree != null)
                {
                    mTree.BackColor = value;
                }
            }
        }

        /// <summary>The records shown (an IList, IListSource or BindingSource); null for unbound nodes.</summary>
        public object DataSource
        {
            get { return mDataSource; }
            set
            {
                if (mBoundList != null)
                {
                    mBoundList.ListChanged -= OnBoundListChanged;
                    mBoundList = null;
                }
                bool wasBound = mDataSource != null;
                mDataSource = value;
                if (value == null)
                {
                    if (wasBound)
                    {
                        ClearNodes();
                    }
                    return;
                }
                IList list = ResolveList(value);
                mBoundList = list as IBindingList;
                if (mBoundList != null)
                {
                    mBoundList.ListChanged += OnBoundListChanged;
                }
                LoadFromDataSource();
            }
        }

        public string KeyFieldName
        {
            get { return mKeyFieldName; }
            set { mKeyFieldName = value ?? string.Empty; if (mDataSource != null) { LoadFromDataSource(); } }
        }

        public string ParentFieldName
        {
            get { return mParentFieldName; }
            set { mParentFieldName = value ?? string.Empty; if (mDataSource != null) { LoadFromDataSource(); } }
        }

        /// <summary>The focused node (null when there is none); setting it selects it.</summary>
        public TreeListNode FocusedNode
        {
            get { return mFocusedNode; }
            set { SetFocusedNode(value, true); }
        }

        #endregion

        #region Loading

        public void BeginInit()
        {
            mLockCount++;
        }

        public void EndInit()
        {
            EndUpdate();
        }

        public void BeginUpdate()
        {
            mLockCount++;
        }

        /// <summary>Ends an update: reloads the data or shows the nodes again if anything changed.</summary>
        public void EndUpdate()
        {
            if (mLockCount > 0)
            {
                mLockCount--;
            }
            if (mLockCount > 0)
            {
                return;
            }
            if (mDataDirty)
            {
                LoadFromDataSource();
            }
            else if (mViewDirty)
            {
                SyncView();
            }
        }

        public void BeginUnboundLoad()
        {
            BeginUpdate();
        }

        public void EndUnboundLoad()
        {
            EndUpdate();
        }

        /// <summary>Reads the data source again.</summary>
        public void RefreshDataSource()
        {
            LoadFromDataSource();
        }

        /// <summary>Makes a visible column for each field of the records.</summary>
        private void PopulateColumns()
        {
            // The real TreeList has a public PopulateColumns; here it is private and runs only
            // when a load from the data source finds no columns.
            IList list = ResolveList(mDataSource);
            if (list == null)
            {
                return;
            }
            PropertyDescriptorCollection properties = ListProperties(list);
            if (properties == null)
            {
                return;
            }
            BeginUpdate();
            try
            {
                mColumns.Clear();
                foreach (PropertyDescriptor property in properties)
                {
                    if (property.Name == mKeyFieldName || property.Name == mParentFieldName || typeof(IList).IsAssignableFrom(property.PropertyType))
                    {
                        continue;
                    }
                    TreeListColumn column = mColumns.AddField(property.Name);
                    column.Caption = property.DisplayName;
                }
            }
            finally
            {
                EndUpdate();
            }
        }

        #endregion

        #region Nodes

        /// <summary>Adds a node under the parent (top-level for null); nodeData is an object[] of values in column order, or a record.</summary>
        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            // In bound mode the real TreeList adds a new record to the data source for the node;
            // here a node is only made (its record is nodeData when that is not an object[]) and
            // the list is never touched, so the next reload from the data source drops it.
            object[] values = nodeData as object[];
            TreeListNode node = new TreeListNode(this, parentNode, values == null ? nodeData : null);
            (parentNode == null ? mNodes : parentNode.Nodes).AddNode(node);
            if (values != null)
            {
                mLockCount++;
                try
                {
                    for (int i = 0; i < values.Length && i < mColumns.Count; i++)
                    {
                        node.SetValue(mColumns[i], values[i]);
                    }
                }
                finally
                {
                    mLockCount--;
                }
            }
            OnNodeStructureChanged(parentNode);
            return node;
        }

        /// <summary>Removes a node and its children.</summary>
        public void DeleteNode(TreeListNode node)
        {
            // In bound mode the real TreeList also deletes the node's record from the data source;
            // here only the node goes, so a reload from the data source brings it back.
            if (node == null || !node.Owner.RemoveNode(node))
            {
                return;
            }
            bool selectionChanged = mSelection.Prune(IsInTree);
            if (mFocusedNode != null && !IsInTree(mFocusedNode))
            {
                TreeListNode next = node.ParentNode;
                SetFocusedNode(next != null ? next : mNodes.FirstNode, false);
            }
            SyncView();
            if (selectionChanged)
            {
                OnSelectionChanged();
            }
        }

        /// <summary>Removes every node.</summary>
        public void ClearNodes()
        {
            mNodes.ClearNodes();
            mSyncing = true;
            try
            {
                mTree.Nodes.Clear();
            }
            finally
            {
                mSyncing = false;
            }
            bool hadSelection = mSelection.Count > 0;
            mSelection.Prune(delegate(TreeListNode n) { return false; });
            SetFocusedNode(null, false);
            if (hadSelection)
            {
                OnSelectionChanged();
            }
        }

        /// <summary>The first node whose field has the value, or null.</summary>
        public TreeListNode FindNodeByFieldValue(string fieldName, object cellValue)
        {
            return FindNode(mNodes, delegate(TreeListNode n) { return ValuesEqual(n.GetValue(fieldName), cellValue); });
        }

        /// <summary>The node whose key field has the value, or null.</summary>
        public TreeListNode FindNodeByKeyID(object keyID)
        {
            return FindNodeByFieldValue(mKeyFieldName, keyID);
        }

        /// <summary>The record a node shows (bound mode), or null.</summary>
        public object GetDataRecordByNode(TreeListNode node)
        {
            return node == null ? null : node.DataRecord;
        }

        public void ExpandAll()
        {
            foreach (TreeListNode node in AllNodes())
            {
                node.Expanded = true;
            }
        }

        /// <summary>What is at a point of the control.</summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            // Only Column, Empty, None, Button and Cell are ever reported here, whereas the real
            // TreeList also tells apart other parts of a row, such as its images.
            TreeListHitInfo info = new TreeListHitInfo();
            info.MousePoint = point;
            if (mHeader.Visible && mHeader.Bounds.Contains(point))
            {
                info.HitInfoType = HitInfoType.Column;
                info.Column = ColumnAtX(point.X, 0);
                return info;
            }
            Point treePoint = new Point(point.X - mTree.Left, point.Y - mTree.Top);
            TreeNode view = mTree.GetNodeAt(treePoint);
            TreeListNode node = view == null ? null : view.Tag as TreeListNode;
            if (node == null)
            {
                info.HitInfoType = mTree.ClientRectangle.Contains(treePoint) ? HitInfoType.Empty : HitInfoType.None;
                return info;
            }
            info.Node = node;
            info.Column = ColumnAtX(treePoint.X, view.Bounds.X);
            info.HitInfoType = treePoint.X < view.Bounds.X - 2 ? HitInfoType.Button : HitInfoType.Cell;
            return info;
        }

        #endregion

        #region Display

        /// <summary>The text of a node in a column (after GetNodeDisplayValue and CustomDrawNodeCell).</summary>
        internal string GetNodeDisplayText(TreeListNode node, TreeListColumn column)
        {
            return CellText(node, column, null, Rectangle.Empty, out bool handled);
        }

        /// <summary>The node's text: its visible columns' texts, or its first value when there are no columns.</summary>
        internal string GetNodeText(TreeListNode node)
        {
            List<TreeListColumn> visible = mColumns.GetVisibleColumns();
            if (visible.Count == 0)
            {
                return mColumns.Count > 0 ? Convert.ToString(node.GetValue(mColumns[0])) : Convert.ToString(node.DataRecord);
            }
            List<string> parts = new List<string>();
            foreach (TreeListColumn column in visible)
            {
                parts.Add(GetNodeDisplayText(node, column));
            }
            return string.Join("    ", parts.ToArray());
        }

        internal string FieldNameOf(object columnID)
        {
            TreeListColumn column = columnID as TreeListColumn;
            if (column != null)
            {
                return column.FieldName;
            }
            string name = columnID as string;
            if (name != null)
            {
                return name;
            }
            if (columnID is int)
            {
                int index = (int)columnID;
                return index >= 0 && index < mColumns.Count ? mColumns[index].FieldName : null;
            }
            return columnID == null ? null : columnID.ToString();
        }

        /// <summary>The x positions of the visible columns' left edges (and the right edge of the last).</summary>
        internal int[] ColumnEdges(List<TreeListColumn> visible)
        {
            int[] edges = new int[visible.Count + 1];
            int available = mTree.ClientSize.Width;
            int total = 0;
            foreach (TreeListColumn column in visible)
            {
                total += column.Width;
            }
            for (int i = 0; i < visible.Count; i++)
            {
                int width = visible[i].Width;
                if (total > 0 && available > 0)
                {
                    width = width * available / total;
                }
                edges[i + 1] = edges[i] + width;
            }
            return edges;
        }

        private string CellText(TreeListNode node, TreeListColumn column, Graphics graphics, Rectangle bounds, out bool handled)
        {
            object value = node.GetValue(column);
            if (GetNodeDisplayValue != null)
            {
                GetNodeDisplayValueEventArgs args = new GetNodeDisplayValueEventArgs(node, column, value);
                GetNodeDisplayValue(this, args);
                value = args.Value;
            }
            string text = value == null || value is DBNull ? string.Empty : Convert.ToString(value);
            handled = false;
            if (CustomDrawNodeCell != null)
            {
                CustomDrawNodeCellEventArgs draw = new CustomDrawNodeCellEventArgs(node, column, value, text, graphics, bounds);
                CustomDrawNodeCell(this, draw);
                text = draw.CellText ?? string.Empty;
                handled = draw.Handled && graphics != null;
            }
            return text;
        }

        private TreeListColumn ColumnAtX(int x, int firstColumnStart)
        {
            List<TreeListColumn> visible = mColumns.GetVisibleColumns();
            int[] edges = ColumnEdges(visible);
            for (int i = 0; i < visible.Count; i++)
            {
                if (x < edges[i + 1])
                {
                    return visible[i];
                }
            }
            return visible.Count > 0 ? visible[visible.Count - 1] : null;
        }

        private void OnDrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (node == null || e.Bounds.IsEmpty)
            {
                e.DrawDefault = true;
                return;
            }
            bool selected = mSelection.Contains(node) || (e.State & TreeNodeStates.Selected) != 0;
            Color back = mTree.BackColor;
            Color fore = mTree.ForeColor;
            if (selected)
            {
                bool focused = mTree.Focused;
                back = focused ? SystemColors.Highlight : Appearance.HideSelectionRow.Options.UseBackColor ? Appearance.HideSelectionRow.BackColor : SystemColors.ControlLight;
                fore = focused || Appearance.HideSelectionRow.Options.UseBackColor ? SystemColors.HighlightText : SystemColors.ControlText;
            }
            Rectangle row = new Rectangle(e.Bounds.X, e.Bounds.Y, Math.Max(mTree.ClientSize.Width - e.Bounds.X, e.Bounds.Width), e.Bounds.Height);
            using (SolidBrush brush = new SolidBrush(back))
            {
                e.Graphics.FillRectangle(brush, row);
            }
            List<TreeListColumn> visible = mColumns.GetVisibleColumns();
            if (visible.Count == 0)
            {
                TextRenderer.DrawText(e.Graphics, GetNodeText(node), mTree.Font, row, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                return;
            }
            int[] edges = ColumnEdges(visible);
            for (int i = 0; i < visible.Count; i++)
            {
                int left = i == 0 ? e.Bounds.X : Math.Max(edges[i], e.Bounds.X);
                int right = Math.Max(edges[i + 1], left + 20);
                Rectangle cell = new Rectangle(left, e.Bounds.Y, right - left - 2, e.Bounds.Height);
                bool handled;
                string text = CellText(node, visible[i], e.Graphics, cell, out handled);
                if (!handled)
                {
                    TextRenderer.DrawText(e.Graphics, text, mTree.Font, cell, fore, TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                }
            }
        }

        #endregion

        #region Model to view

        internal void OnColumnChanged()
        {
            mHeader.Invalidate();
            SyncView();
        }

        internal void OnNodeStructureChanged(TreeListNode node)
        {
            SyncView();
        }

        internal void OnNodeValueChanged(TreeListNode node)
        {
            if (mLockCount > 0)
            {
                mViewDirty = true;
                return;
            }
            if (node.View != null)
            {
                node.View.Text = GetNodeText(node);
            }
            mTree.Invalidate();
        }

        internal void OnSelectionChanged()
        {
            mTree.Invalidate();
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>Shows the nodes in the TreeView (deferred while updating).</summary>
        private void SyncView()
        {
            if (mLockCount > 0)
            {
                mViewDirty = true;
                return;
            }
            mViewDirty = false;
            bool wasSyncing = mSyncing;
            mSyncing = true;
            mTree.BeginUpdate();
            try
            {
                mTree.ShowRootLines = OptionsView.ShowRoot;
                mTree.ShowLines = mTreeLineStyle != LineStyle.None;
                SyncLevel(mTree.Nodes, mNodes);
                if (mFocusedNode != null && mFocusedNode.View != null && mTree.SelectedNode != mFocusedNode.View)
                {
                    mTree.SelectedNode = mFocusedNode.View;
                }
            }
            finally
            {
                mTree.EndUpdate();
                mSyncing = wasSyncing;
            }
            mHeader.Visible = mColumns.GetVisibleColumns().Count > 0;
            mHeader.Invalidate();
            mTree.Invalidate();
        }

        private void SyncLevel(TreeNodeCollection views, TreeListNodes models)
        {
            List<TreeListNode> ordered = Ordered(models);
            for (int i = 0; i < ordered.Count; i++)
            {
                TreeListNode node = ordered[i];
                TreeNode view = node.View;
                if (view == null)
                {
                    view = new TreeNode();
                    view.Tag = node;
                    node.View = view;
                }
                string text = GetNodeText(node);
                if (view.Text != text)
                {
                    view.Text = text;
                }
                if (i >= views.Count || views[i] != view)
                {
                    if (view.Parent != null || view.TreeView != null)
                    {
                        view.Remove();
                    }
                    views.Insert(Math.Min(i, views.Count), view);
                }
                if (node.Nodes.Count > 0)
                {
                    if (view.Nodes.Count == 1 && view.Nodes[0].Tag == Placeholder)
                    {
                        view.Nodes.Clear();
                    }
                    SyncLevel(view.Nodes, node.Nodes);
                }
                else if (node.MarkedHasChildren)
                {
                    if (!(view.Nodes.Count == 1 && view.Nodes[0].Tag == Placeholder))
                    {
                        view.Nodes.Clear();
                        TreeNode placeholder = new TreeNode(string.Empty);
                        placeholder.Tag = Placeholder;
                        view.Nodes.Add(placeholder);
                    }
                }
                else if (view.Nodes.Count > 0)
                {
                    view.Nodes.Clear();
                    node.SetExpandedState(false);
                }
                if (node.Expanded && !view.IsExpanded && node.Nodes.Count > 0)
                {
                    view.Expand();
                }
                else if (!node.Expanded && view.IsExpanded)
                {
                    view.Collapse();
                }
            }
            while (views.Count > ordered.Count)
            {
                views.RemoveAt(views.Count - 1);
            }
        }

        /// <summary>The visible nodes of a level, sorted by the first sorted column.</summary>
        private List<TreeListNode> Ordered(TreeListNodes models)
        {
            List<TreeListNode> ordered = new List<TreeListNode>();
            foreach (TreeListNode node in models)
            {
                ordered.Add(node);
            }
            // Only the first column in collection order that has a sort order counts here, and its
            // SortIndex is ignored, while the real TreeList can sort by several columns in
            // SortIndex order.
            TreeListColumn sortColumn = null;
            foreach (TreeListColumn column in mColumns)
            {
                if (column.SortOrder != SortOrder.None && column.OptionsColumn.AllowSort)
                {
                    sortColumn = column;
                    break;
                }
            }
            if (sortColumn != null)
            {
                int sign = sortColumn.SortOrder == SortOrder.Descending ? -1 : 1;
                List<TreeListNode> stable = new List<TreeListNode>(ordered);
                ordered.Sort(delegate(TreeListNode a, TreeListNode b)
                {
                    int result = Comparer.Default.Compare(Comparable(a.GetValue(sortColumn)), Comparable(b.GetValue(sortColumn))) * sign;
                    return result != 0 ? result : stable.IndexOf(a).CompareTo(stable.IndexOf(b));
                });
            }
            return ordered;
        }

        private static object Comparable(object value)
        {
            if (value == null || value is DBNull)
            {
                return string.Empty;
            }
            return value is IComparable ? value : value.ToString();
        }

        #endregion

        #region View to model

        internal void ExpandNode(TreeListNode node)
        {
            BeforeExpandEventArgs args = new BeforeExpandEventArgs(node);
            if (BeforeExpand != null)
            {
                BeforeExpand(this, args);
            }
            if (!args.CanExpand || !node.HasChildren)
            {
                return;
            }
            node.SetExpandedState(true);
            SyncView();
        }

        internal void CollapseNode(TreeListNode node)
        {
            node.SetExpandedState(false);
            SyncView();
        }

        private void OnTreeBeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (mSyncing || node == null)
            {
                return;
            }
            if (mDoubleClicking && !OptionsBehavior.AllowExpandOnDblClick)
            {
                e.Cancel = true;
                return;
            }
            BeforeExpandEventArgs args = new BeforeExpandEventArgs(node);
            if (BeforeExpand != null)
            {
                BeforeExpand(this, args);
            }
            if (!args.CanExpand || node.Nodes.Count == 0)
            {
                e.Cancel = true;
                SyncView();
                return;
            }
            node.SetExpandedState(true);
            SyncView();
        }

        private void OnTreeBeforeCollapse(object sender, TreeViewCancelEventArgs e)
        {
            TreeListNode node = e.Node.Tag as TreeListNode;
            if (mSyncing || node == null)
            {
                return;
            }
            if (mDoubleClicking && !OptionsBehavior.AllowExpandOnDblClick)
            {
                e.Cancel = true;
                return;
            }
            node.SetExpandedState(false);
        }

        private void OnTreeAfterSelect(object sender, TreeViewEventArgs e)
        {
            TreeListNode node = e.Node == null ? null : e.Node.Tag as TreeListNode;
            if (mSyncing || node == null)
            {
                return;
            }
            if (OptionsSelection.MultiSelect && (Control.ModifierKeys & Keys.Control) != 0)
            {
                mSelection.Add(node);
                SetFocusedNode(node, false);
            }
            else
            {
                SetFocusedNode(node, true);
            }
        }

        private void OnTreeMouseDown(object sender, MouseEventArgs e)
        {
            mDoubleClicking = e.Clicks > 1;
            TreeNode view = mTree.GetNodeAt(e.Location);
            TreeListNode node = view == null ? null : view.Tag as TreeListNode;
            // Ctrl+click on the focused node takes it out of a multiple selection.
            if (node != null && node == mFocusedNode && OptionsSelection.MultiSelect && (Control.ModifierKeys & Keys.Control) != 0 && mSelection.Count > 1)
            {
                mSelection.Remove(node);
            }
            OnMouseDown(Translate(e));
        }

        private void SetFocusedNode(TreeListNode node, bool select)
        {
            TreeListNode old = mFocusedNode;
            if (node != null && !IsInTree(node))
            {
                return;
            }
            mFocusedNode = node;
            if (node != null && node.View != null && mTree.SelectedNode != node.View)
            {
                bool wasSyncing = mSyncing;
                mSyncing = true;
                try
                {
                    for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode)
                    {
                        parent.SetExpandedState(true);
                    }
                    if (mLockCount == 0)
                    {
                        SyncView();
                    }
                    mTree.SelectedNode = node.View;
                }
                finally
                {
                    mSyncing = wasSyncing;
                }
            }
            if (select)
            {
                mSelection.Set(node);
            }
            if (old != node && FocusedNodeChanged != null)
            {
                FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(old, node));
            }
        }

        private MouseEventArgs Translate(MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + mTree.Left, e.Y + mTree.Top, e.Delta);
        }

        #endregion

        #region Data binding

        private void OnBoundListChanged(object sender, ListChangedEventArgs e)
        {
            if (e.ListChangedType == ListChangedType.ItemChanged)
            {
                SyncView();
                return;
            }
            LoadFromDataSource();
        }

        /// <summary>Makes the nodes from the records: a record whose parent field holds another record's key goes under it.</summary>
        private void LoadFromDataSource()
        {
            if (mLockCount > 0)
            {
                mDataDirty = true;
                return;
            }
            mDataDirty = false;
            IList list = ResolveList(mDataSource);
            if (mDataSource == null)
            {
                SyncView();
                return;
            }
            object focusedKey = mFocusedNode == null ? null : mFocusedNode.GetValue(mKeyFieldName);
            object focusedRecord = mFocusedNode == null ? null : mFocusedNode.DataRecord;
            HashSet<object> expandedKeys = new HashSet<object>();
            foreach (TreeListNode node in AllNodes())
            {
                object key = node.GetValue(mKeyFieldName);
                if (node.Expanded && key != null)
                {
                    expandedKeys.Add(key);
                }
            }
            TreeListNode oldFocused = mFocusedNode;
            mNodes.ClearNodes();
            mSyncing = true;
            try
            {
                mTree.Nodes.Clear();
            }
            finally
            {
                mSyncing = false;
            }
            if (list != null)
            {
                if (mColumns.Count == 0)
                {
                    mLockCount++;
                    try
                    {
                        PopulateColumns();
                    }
                    finally
                    {
                        mLockCount--;
                    }
                }
                BuildNodes(list);
            }
            TreeListNode focus = null;
            foreach (TreeListNode node in AllNodes())
            {
                object key = node.GetValue(mKeyFieldName);
                if (key != null && expandedKeys.Contains(key))
                {
                    node.SetExpandedState(true);
                }
                if (focus == null && ((focusedRecord != null && node.DataRecord == focusedRecord) || (focusedKey != null && ValuesEqual(key, focusedKey))))
                {
                    focus = node;
                }
            }
            if (focus == null)
            {
                focus = mNodes.FirstNode;
            }
            bool selectionChanged = mSelection.Prune(IsInTree);
            mFocusedNode = null;
            SyncView();
            mFocusedNode = oldFocused;
            SetFocusedNode(focus, true);
            if (selectionChanged)
            {
                OnSelectionChanged();
            }
        }

        private void BuildNodes(IList list)
        {
            PropertyDescriptorCollection properties = ListProperties(list);
            PropertyDescriptor keyProperty = properties == null || mKeyFieldName.Length == 0 ? null : properties.Find(mKeyFieldName, true);
            PropertyDescriptor parentProperty = properties == null || mParentFieldName.Length == 0 ? null : properties.Find(mParentFieldName, true);
            List<TreeListNode> made = new List<TreeListNode>();
            Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
            foreach (object record in list)
            {
                TreeListNode node = new TreeListNode(this, null, record);
                made.Add(node);
                object key = keyProperty == null ? null : keyProperty.GetValue(record);
                if (key != null && !(key is DBNull) && !byKey.ContainsKey(key))
                {
                    byKey.Add(key, node);
                }
            }
            foreach (TreeListNode node in made)
            {
                TreeListNode parent = null;
                if (keyProperty != null && parentProperty != null)
                {
                    object parentKey = parentProperty.GetValue(node.DataRecord);
                    if (parentKey != null && !(parentKey is DBNull) && !ValuesEqual(parentKey, RootValue))
                    {
                        byKey.TryGetValue(parentKey, out parent);
                        if (parent == node || (parent != null && IsAncestorOrSelf(node, parent)))
                        {
                            parent = null;
                        }
                    }
                }
                (parent == null ? mNodes : parent.Nodes).AddNode(node);
            }
        }

        private static bool IsAncestorOrSelf(TreeListNode candidate, TreeListNode node)
        {
            for (TreeListNode current = node; current != null; current = current.ParentNode)
            {
                if (current == candidate)
                {
                    return true;
                }
            }
            return false;
        }

        private IList ResolveList(object source)
        {
            IListSource listSource = source as IListSource;
            return listSource != null ? listSource.GetList() : source as IList;
        }

        private static PropertyDescriptorCollection ListProperties(IList list)
        {
            ITypedList typed = list as ITypedList;
            if (typed != null)
            {
                return typed.GetItemProperties(null);
            }
            if (list.Count > 0 && list[0] != null)
            {
                return TypeDescriptor.GetProperties(list[0]);
            }
            Type type = list.GetType();
            foreach (Type face in type.GetInterfaces())
            {
                if (face.IsGenericType && face.GetGenericTypeDefinition() == typeof(IList<>))
                {
                    return TypeDescriptor.GetProperties(face.GetGenericArguments()[0]);
                }
            }
            return null;
        }

        #endregion

        #region Helpers

        private bool IsInTree(TreeListNode node)
        {
            for (TreeListNode current = node; current != null; current = current.ParentNode)
            {
                if (!current.Owner.Contains(current))
                {
                    return false;
                }
            }
            return node != null;
        }

        private List<TreeListNode> AllNodes()
        {
            List<TreeListNode> all = new List<TreeListNode>();
            Collect(mNodes, all);
            return all;
        }

        private static void Collect(TreeListNodes nodes, List<TreeListNode> all)
        {
            foreach (TreeListNode node in nodes)
            {
                all.Add(node);
                Collect(node.Nodes, all);
            }
        }

        private static TreeListNode FindNode(TreeListNodes nodes, Predicate<TreeListNode> match)
        {
            foreach (TreeListNode node in nodes)
            {
                if (match(node))
                {
                    return node;
                }
                TreeListNode found = FindNode(node.Nodes, match);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        private static bool ValuesEqual(object a, object b)
        {
            if (a == null || b == null)
            {
                return a == b;
            }
            if (a.Equals(b))
            {
                return true;
            }
            try
            {
                if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
                {
                    return Convert.ToDecimal(a).Equals(Convert.ToDecimal(b));
                }
            }
            catch (FormatException)
            {
            }
            catch (InvalidCastException)
            {
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mBoundList != null)
            {
                mBoundList.ListChanged -= OnBoundListChanged;
                mBoundList = null;
            }
            base.Dispose(disposing);
        }

        #endregion
    }

    /// <summary>The column header row of a tree list: the visible columns' captions.</summary>
    internal class TreeListHeader : Control
    {
        private readonly TreeList mOwner;

        public TreeListHeader(TreeList owner)
        {
            mOwner = owner;
            Height = 20;
            Visible = false;
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            e.Graphics.Clear(SystemColors.Control);
            List<TreeListColumn> visible = mOwner.Columns.GetVisibleColumns();
            int[] edges = mOwner.ColumnEdges(visible);
            for (int i = 0; i < visible.Count; i++)
            {
                Rectangle cell = new Rectangle(edges[i], 0, edges[i + 1] - edges[i], Height - 1);
                TextRenderer.DrawText(e.Graphics, visible[i].Caption, Font, Rectangle.Inflate(cell, -4, 0), SystemColors.ControlText,
                    TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.NoPrefix);
                e.Graphics.DrawLine(SystemPens.ControlDark, cell.Right - 1, 2, cell.Right - 1, Height - 3);
            }
            e.Graphics.DrawLine(SystemPens.ControlDark, 0, Height - 1, Width, Height - 1);
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Invalidate();
        }
    }
}
