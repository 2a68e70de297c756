// Stand-in for the host application's framework: small shared controls (layout panel, vertical label, search box, assign lists, add/remove grid).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.Common.Windows.Selection;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Common.Windows.Controls
{
    /// <summary>A table layout panel painted double-buffered (no flicker while it lays out).</summary>
    public class FlickerReducedTableLayoutPanel : TableLayoutPanel
    {
        public FlickerReducedTableLayoutPanel()
        {
            DoubleBuffered = true;
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint, true);
        }
    }

    /// <summary>Which way the text of a vertical label runs.</summary>
    public enum DrawMode
    {
        BottomUp,
        TopBottom
    }

    /// <summary>A label whose text runs bottom to top (or top to bottom).</summary>
    public class VerticalLabel : Label
    {
        public VerticalLabel()
        {
            AutoSize = false;
            TextDrawMode = DrawMode.BottomUp;
        }

        /// <summary>Which way the text runs.</summary>
        public DrawMode TextDrawMode { get; set; }

        protected override void OnPaint(PaintEventArgs e)
        {
            if (TextDrawMode == DrawMode.BottomUp)
            {
                e.Graphics.TranslateTransform(0, Height);
                e.Graphics.RotateTransform(-90);
            }
            else
            {
                e.Graphics.TranslateTransform(Width, 0);
                e.Graphics.RotateTransform(90);
            }
            TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(0, 0, Height, Width), ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            e.Graphics.ResetTransform();
        }
    }

    /// <summary>
    /// A keyword box over several fields (FieldNames, labelled by DisplayFieldsList) with a Search
    /// button; Search (or Enter) raises SearchClicked; NotPanelVisible shows a "not" option.
    /// </summary>
    public class SearchFilter : TextFilter
    {
        private readonly Button mSearchButton;
        private readonly CheckBox mNotCheck;

        public SearchFilter()
        {
            mNotCheck = new CheckBox { Text = "Not", Dock = DockStyle.Right, Width = 45, Visible = false };
            mNotCheck.CheckedChanged += delegate { NotQuantifier = mNotCheck.Checked ? OblaVo.Filters.Conditions.Quantifier.Not : OblaVo.Filters.Conditions.Quantifier.None; };
            mSearchButton = new Button { Text = "Search", Dock = DockStyle.Right, Width = 60 };
            mSearchButton.Click += delegate { OnSearchClicked(); };
            Editor.KeyDown += delegate(object sender, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter)
                {
                    e.Handled = true;
                    OnSearchClicked();
                }
            };
            Editor.Controls.Add(mSearchButton);
            Editor.Controls.Add(mNotCheck);
        }

        /// <summary>Raised by the Search button or Enter.</summary>
        public event EventHandler SearchClicked;

        /// <summary>The fields searched.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] FieldNames
        {
            get { return FieldName.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries); }
            set { FieldName = value != null ? string.Join(",", value) : string.Empty; }
        }

        /// <summary>The labels of the fields searched.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] DisplayFieldsList
        {
            get { return (DisplayFields ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries); }
            set { DisplayFields = value != null ? string.Join(";", value) : string.Empty; }
        }

        public bool NotPanelVisible
        {
            get { return mNotCheck.Visible; }
            set { mNotCheck.Visible = value; }
        }

        protected void OnSearchClicked()
        {
            EventHandler handler = SearchClicked;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>
    /// Two lists: the items available and the items assigned; Assign moves the chosen available items
    /// into the assigned list, Remove takes them out; New asks for a quick add (QuickAddItem).
    /// </summary>
    public class AssignItemEdit : UserControl
    {
        private readonly ListBox mAvailable;
        private readonly ListBox mAssigned;
        private readonly Button mAssignButton;
        private readonly Button mRemoveButton;
        private readonly Button mNewButton;
        private IList mAvailableItems;
        private IList mAssignedItems;
        private IList mOwnItems;

        public AssignItemEdit()
        {
            mAvailable = new ListBox { SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false, DisplayMember = "Name" };
            mAssigned = new ListBox { SelectionMode = SelectionMode.MultiExtended, IntegralHeight = false, DisplayMember = "Name" };
            mAssignButton = new Button { Text = ">", Width = 40 };
            mRemoveButton = new Button { Text = "<", Width = 40 };
            mNewButton = new Button { Text = "New...", Width = 60, Visible = false };
            mAssignButton.Click += delegate { Assign(); };
            mRemoveButton.Click += delegate { Remove(); };
            mNewButton.Click += delegate { EventHandler handler = QuickAddItem; if (handler != null) { handler(this, EventArgs.Empty); } };
            TableLayoutPanel layout = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 3, RowCount = 1 };
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 70));
            layout.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50));
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown };
            buttons.Controls.AddRange(new Control[] { mAssignButton, mRemoveButton, mNewButton });
            mAvailable.Dock = DockStyle.Fill;
            mAssigned.Dock = DockStyle.Fill;
            layout.Controls.Add(mAvailable, 0, 0);
            layout.Controls.Add(buttons, 1, 0);
            layout.Controls.Add(mAssigned, 2, 0);
            Controls.Add(layout);
            ParentMember = string.Empty;
        }

        /// <summary>Asks to create a new available item.</summary>
        public event EventHandler QuickAddItem;

        /// <summary>The member of the assigned items that names their owner.</summary>
        public string ParentMember { get; private set; }

        public bool ShowNewButton
        {
            get { return mNewButton.Visible; }
            set { mNewButton.Visible = value; }
        }

        public bool NewButtonEnabled
        {
            get { return mNewButton.Enabled; }
            set { mNewButton.Enabled = value; }
        }

        /// <summary>Shows the available items and edits the assigned list.</summary>
        public void AssignData(IList availableItems, IList assignedItems, string parentMember)
        {
            mAvailableItems = availableItems;
            mAssignedItems = assignedItems;
            mOwnItems = new ArrayList(assignedItems);
            ParentMember = parentMember ?? string.Empty;
            Fill();
        }

        /// <summary>Releases the lists.</summary>
        public void ClearData()
        {
            mAvailableItems = null;
            mAssignedItems = null;
            Fill();
        }

        private void Assign()
        {
            if (mAssignedItems == null)
            {
                return;
            }
            foreach (object item in new ArrayList(mAvailable.SelectedItems))
            {
                if (!ContainsByID(mAssignedItems, item))
                {
                    mAssignedItems.Add(item);
                }
            }
            Fill();
        }

        private void Remove()
        {
            if (mAssignedItems == null)
            {
                return;
            }
            foreach (object item in new ArrayList(mAssigned.SelectedItems))
            {
                mAssignedItems.Remove(item);
            }
            Fill();
        }

        private void Fill()
        {
            mAvailable.Items.Clear();
            mAssigned.Items.Clear();
            if (mAssignedItems != null)
            {
                foreach (object item in mAssignedItems)
                {
                    mAssigned.Items.Add(item);
                }
            }
            if (mAvailableItems != null)
            {
                foreach (object item in mAvailableItems)
                {
                    if ((mAssignedItems == null || !ContainsByID(mAssignedItems, item)) && !HasOtherOwner(item))
                    {
                        mAvailable.Items.Add(item);
                    }
                }
            }
        }

        private static bool ContainsByID(IList list, object item)
        {
            object id = ID(item);
            foreach (object other in list)
            {
                if (Equals(other, item) || (id != null && Equals(ID(other), id)))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>True when the item's parent member names an owner (a non-empty value; a number only above 0) and the item was not in the assigned list given.</summary>
        private bool HasOtherOwner(object item)
        {
            PropertyDescriptor property = ParentMember.Length > 0 ? TypeDescriptor.GetProperties(item).Find(ParentMember, false) : null;
            object owner = property != null ? property.GetValue(item) : null;
            decimal number;
            bool named = owner != null && owner.ToString().Length > 0 && (!decimal.TryParse(owner.ToString(), out number) || number > 0);
            return named && !ContainsByID(mOwnItems, item);
        }

        private static object ID(object item)
        {
            PropertyDescriptor property = item != null ? TypeDescriptor.GetProperties(item).Find("ID", false) : null;
            return property != null ? property.GetValue(item) : null;
        }
    }

    /// <summary>The Add and Remove buttons of an AddRemoveGridControl.</summary>
    public class AddRemoveToolbarHost : FlowLayoutPanel
    {
        private readonly AddRemoveGridControl mOwner;

        public AddRemoveToolbarHost(AddRemoveGridControl owner)
        {
            mOwner = owner;
            Height = 30;
            Button add = new Button { Text = "Add..." };
            Button remove = new Button { Text = "Remove" };
            add.Click += delegate { EventHandler handler = AddButtonClicked; if (handler != null) { handler(this, EventArgs.Empty); } };
            remove.Click += delegate { PerformRemove(); };
            Controls.AddRange(new Control[] { add, remove });
        }

        public event EventHandler AddButtonClicked;

        public event SelectionEventHandler RemoveButtonClicked;

        /// <summary>Raises RemoveButtonClicked with the rows selected in the grid.</summary>
        public void PerformRemove()
        {
            SelectionEventHandler handler = RemoveButtonClicked;
            if (handler != null)
            {
                handler(this, new SelectionEventArgs(mOwner.GetSelectedRows()));
            }
        }
    }

    /// <summary>A grid with Add and Remove buttons above it; EmptyDataText shows while it has no rows.</summary>
    public class AddRemoveGridControl : UserControl
    {
        private readonly GridControl mGrid;
        private readonly GridView mView;
        private readonly AddRemoveToolbarHost mToolbarHost;

        public AddRemoveGridControl()
        {
            mGrid = new GridControl { Dock = DockStyle.Fill };
            mView = new GridView(mGrid);
            mGrid.MainView = mView;
            mView.OptionsView.ShowGroupPanel = false;
            mView.OptionsSelection.MultiSelect = true;
            mView.CustomDrawEmptyForeground += delegate(object sender, DevExpress.XtraGrid.Views.Base.CustomDrawEventArgs e)
            {
                if (mView.RowCount == 0 && !string.IsNullOrEmpty(EmptyDataText) && e.Graphics != null)
                {
                    TextRenderer.DrawText(e.Graphics, EmptyDataText, Font, e.Bounds, SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak);
                    e.Handled = true;
                }
            };
            mToolbarHost = new AddRemoveToolbarHost(this) { Dock = DockStyle.Top };
            Controls.Add(mGrid);
            Controls.Add(mToolbarHost);
            EmptyDataText = string.Empty;
        }

        public GridView GridView
        {
            get { return mView; }
        }

        public AddRemoveToolbarHost ToolbarHost
        {
            get { return mToolbarHost; }
        }

        public string EmptyDataText { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return mGrid.DataSource; }
            set { mGrid.DataSource = value; }
        }

        /// <summary>The rows selected in the grid.</summary>
        public IList GetSelectedRows()
        {
            ArrayList rows = new ArrayList();
            foreach (int handle in mView.GetSelectedRows())
            {
                object row = mView.GetRow(handle);
                if (row != null)
                {
                    rows.Add(row);
                }
            }
            return rows;
        }
    }
}
