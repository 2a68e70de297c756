// Stand-in for the host application's framework: the managed-list window (item tree, quick-add box, edit/delete/move buttons).
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.CommonTypes;

namespace OblaVo.Bacchus.Common.Windows.ManagedLists
{
    /// <summary>
    /// Shows the items of one managed list. Typing text in the quick-add box and pressing Enter adds
    /// an item (under the selected item when the list is hierarchical); Edit opens the item's editor;
    /// Delete removes it; Move puts it under another item.
    /// </summary>
    public class ManagedListForm : Form
    {
        private readonly ManagedListController mController;
        private readonly ManagedListDescriptor mListDescriptor;
        private readonly TreeList mTreeList;
        private readonly TextBox mQuickAddTextBox;
        private readonly Label mQuickAddLabel;
        private readonly Button mAddButton;
        private readonly Button mEditButton;
        private readonly Button mDeleteButton;
        private readonly Button mMoveButton;
        private readonly Button mCloseButton;
        private readonly ToolTip mToolTip;
        private bool mHierarchical;
        private object mDataSource;

        public ManagedListForm(ManagedListDescriptor listDescriptor, ManagedListController controller)
        {
            mListDescriptor = listDescriptor;
            mController = controller;
            Text = listDescriptor != null && !string.IsNullOrEmpty(listDescriptor.DisplayName) ? listDescriptor.DisplayName : "Managed List";
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            MinimizeBox = false;
            ClientSize = new Size(520, 420);
            MinimumSize = new Size(400, 300);
            mToolTip = new ToolTip();

            mQuickAddLabel = new Label { Name = "mQuickAddLabel", AutoSize = true, Location = new Point(10, 10) };
            mQuickAddTextBox = new TextBox { Name = "mQuickAddTextBox", Location = new Point(10, 28), Width = 400, Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right };
            mAddButton = NewButton("mAddButton", "&Add", 26);
            mTreeList = new TreeList();
            mTreeList.Name = "mTreeList";
            mTreeList.Location = new Point(10, 58);
            mTreeList.Size = new Size(400, 350);
            mTreeList.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            mEditButton = NewButton("mEditButton", "&Edit...", 58);
            mDeleteButton = NewButton("mDeleteButton", "&Delete", 88);
            mMoveButton = NewButton("mMoveButton", "&Move...", 118);
            mCloseButton = NewButton("mCloseButton", "Close", 380);
            mCloseButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            mCloseButton.DialogResult = DialogResult.Cancel;
            CancelButton = mCloseButton;
            Controls.AddRange(new Control[] { mQuickAddLabel, mQuickAddTextBox, mTreeList });

            mQuickAddTextBox.KeyDown += QuickAddKeyDown;
            mAddButton.Click += delegate { AddFromQuickAdd(); };
            mEditButton.Click += delegate { mController.EditItem(FocusedItem); };
            mDeleteButton.Click += delegate { mController.DeleteItem(FocusedItem); };
            mMoveButton.Click += delegate { MoveFocusedItem(); };
            mTreeList.DoubleClick += delegate { mController.EditItem(FocusedItem); };
            mTreeList.FocusedNodeChanged += delegate { UpdateButtons(); };
            UpdateButtons();
        }

        /// <summary>The list shown.</summary>
        public ManagedListDescriptor ListDescriptor
        {
            get { return mListDescriptor; }
        }

        /// <summary>The tree the items are shown in.</summary>
        public TreeList TreeList
        {
            get { return mTreeList; }
        }

        /// <summary>Whether PrepareView has run.</summary>
        public bool Prepared { get; private set; }

        /// <summary>The prompt above the quick-add box.</summary>
        public string EnterNewItemText
        {
            get { return mQuickAddLabel.Text; }
            set { mQuickAddLabel.Text = value; }
        }

        /// <summary>The items shown (usually a ManagedListWrapper).</summary>
        public object DataSource
        {
            get { return mDataSource; }
            set
            {
                object focused = FocusedItem;
                mDataSource = value;
                mTreeList.DataSource = null;
                mTreeList.DataSource = value;
                mTreeList.ExpandAll();
                Focus(focused);
                UpdateButtons();
            }
        }

        /// <summary>The selected item, or null.</summary>
        public IEditableReferenceItem FocusedItem
        {
            get
            {
                return mTreeList.FocusedNode == null ? null : mTreeList.GetDataRecordByNode(mTreeList.FocusedNode) as IEditableReferenceItem;
            }
        }

        /// <summary>Sets up the tree's columns and the hierarchy.</summary>
        public void PrepareView(bool hierarchical, bool supportsSorting, TreeListColumn[] columns, string addTooltip)
        {
            mHierarchical = hierarchical;
            mTreeList.KeyFieldName = "ID";
            mTreeList.ParentFieldName = hierarchical ? "ParentID" : string.Empty;
            mTreeList.Columns.Clear();
            if (columns != null)
            {
                foreach (TreeListColumn column in columns)
                {
                    if (!supportsSorting)
                    {
                        column.OptionsColumn.AllowSort = column.OptionsColumn.AllowSort && column.SortOrder != SortOrder.None;
                    }
                    mTreeList.Columns.Add(column);
                }
            }
            mMoveButton.Visible = hierarchical;
            mToolTip.SetToolTip(mAddButton, addTooltip);
            Prepared = true;
        }

        /// <summary>Drops the items shown.</summary>
        public void ClearData()
        {
            mDataSource = null;
            mTreeList.DataSource = null;
        }

        /// <summary>Adds an item from the quick-add box text.</summary>
        public IEditableReferenceItem AddFromQuickAdd()
        {
            IEditableReferenceItem parent = FocusedItem;
            int parentID = mHierarchical && parent != null ? parent.ID : -1;
            IEditableReferenceItem added = mController.QuickAdd(mQuickAddTextBox.Text, parentID);
            if (added != null)
            {
                mQuickAddTextBox.Clear();
                Focus(added);
            }
            return added;
        }

        private void QuickAddKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                e.SuppressKeyPress = true;
                AddFromQuickAdd();
            }
        }

        private void MoveFocusedItem()
        {
            IEditableReferenceItem item = FocusedItem;
            if (item == null || item.ID == -1 || !(mDataSource is System.Collections.IList))
            {
                return;
            }
            using (Form chooser = new Form())
            {
                chooser.Text = "Move '" + item.Name + "' under";
                chooser.StartPosition = FormStartPosition.CenterParent;
                chooser.ClientSize = new Size(320, 300);
                ListBox targets = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Name" };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Bottom };
                const string topLevel = "(Top level)";
                targets.Items.Add(topLevel);
                foreach (object candidate in (System.Collections.IList)mDataSource)
                {
                    IEditableReferenceItem target = candidate as IEditableReferenceItem;
                    if (target != null && target.ID != item.ID)
                    {
                        targets.Items.Add(target);
                    }
                }
                chooser.Controls.Add(targets);
                chooser.Controls.Add(ok);
                chooser.AcceptButton = ok;
                if (chooser.ShowDialog(this) == DialogResult.OK && targets.SelectedItem != null)
                {
                    IEditableReferenceItem parent = targets.SelectedItem as IEditableReferenceItem;
                    mController.MoveItem(item, parent != null ? parent.ID : -1);
                }
            }
        }

        private void Focus(object item)
        {
            if (item == null)
            {
                return;
            }
            TreeListNode node = mTreeList.FindNodeByKeyID(((IEditableReferenceItem)item).ID);
            if (node != null)
            {
                mTreeList.FocusedNode = node;
            }
        }

        private void UpdateButtons()
        {
            IEditableReferenceItem item = FocusedItem;
            bool real = item != null && item.ID != -1;
            mEditButton.Enabled = real;
            mDeleteButton.Enabled = real;
            mMoveButton.Enabled = real;
        }

        private Button NewButton(string name, string text, int top)
        {
            Button button = new Button { Name = name, Text = text, Location = new Point(420, top), Width = 90, Anchor = AnchorStyles.Top | AnchorStyles.Right };
            Controls.Add(button);
            return button;
        }
    }
}
