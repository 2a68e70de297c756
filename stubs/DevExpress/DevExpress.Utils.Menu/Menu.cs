// Stand-in for DevExpress Utils.Menu: menu items and popup menus, shown as WinForms ToolStrip menus.
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    /// <summary>A menu command: caption, image, enabled/visible state and a Click event.</summary>
    public class DXMenuItem
    {
        private string mCaption = string.Empty;

        public event EventHandler Click;

        public DXMenuItem() : this(string.Empty)
        {
        }

        public DXMenuItem(string caption) : this(caption, null)
        {
        }

        public DXMenuItem(string caption, EventHandler click)
        {
            mCaption = caption ?? string.Empty;
            Enabled = true;
            Visible = true;
            if (click != null)
            {
                Click += click;
            }
        }

        public string Caption
        {
            get { return mCaption; }
            set { mCaption = value ?? string.Empty; }
        }

        public Image Image { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool BeginGroup { get; set; }
        public object Tag { get; set; }

        /// <summary>Carries out the item as a click on it does.</summary>
        internal virtual void GenerateClickEvent()
        {
            OnClick();
        }

        protected void OnClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        /// <summary>A WinForms menu item showing this item; clicking it raises Click.</summary>
        internal virtual ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(mCaption, Image);
            item.Enabled = Enabled;
            item.Tag = this;
            item.Click += delegate { GenerateClickEvent(); };
            return item;
        }
    }

    /// <summary>A menu item with a check mark that a click toggles.</summary>
    public class DXMenuCheckItem : DXMenuItem
    {
        private bool mChecked;

        public event EventHandler CheckedChanged;

        public DXMenuCheckItem(string caption) : this(caption, false)
        {
        }

        public DXMenuCheckItem(string caption, bool check) : base(caption)
        {
            mChecked = check;
        }

        public bool Checked
        {
            get { return mChecked; }
            set
            {
                if (mChecked != value)
                {
                    mChecked = value;
                    if (CheckedChanged != null)
                    {
                        CheckedChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>A click toggles Checked, then raises Click.</summary>
        internal override void GenerateClickEvent()
        {
            Checked = !Checked;
            OnClick();
        }

        internal override ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = (ToolStripMenuItem)base.CreateToolStripItem();
            item.Checked = mChecked;
            return item;
        }
    }

    /// <summary>The items of a sub menu; changes between BeginUpdate and EndUpdate show once, at EndUpdate.</summary>
    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
        private int mUpdateCount;
        private bool mChangedWhileUpdating;

        /// <summary>Raised after the items change (once per update).</summary>
        internal event EventHandler Changed;

        public void BeginUpdate()
        {
            mUpdateCount++;
        }

        public void EndUpdate()
        {
            if (mUpdateCount > 0 && --mUpdateCount == 0 && mChangedWhileUpdating)
            {
                mChangedWhileUpdating = false;
                OnChanged();
            }
        }

        protected override void InsertItem(int index, DXMenuItem item)
        {
            base.InsertItem(index, item);
            OnChanged();
        }

        protected override void SetItem(int index, DXMenuItem item)
        {
            base.SetItem(index, item);
            OnChanged();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            OnChanged();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            OnChanged();
        }

        private void OnChanged()
        {
            if (mUpdateCount > 0)
            {
                mChangedWhileUpdating = true;
            }
            else if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>A menu item that opens a sub menu of items.</summary>
    public class DXSubMenuItem : DXMenuItem
    {
        private readonly DXMenuItemCollection mItems = new DXMenuItemCollection();

        public DXSubMenuItem() : this(string.Empty)
        {
        }

        public DXSubMenuItem(string caption) : base(caption)
        {
        }

        public DXMenuItemCollection Items
        {
            get { return mItems; }
        }

        internal override ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Caption, Image);
            item.Enabled = Enabled;
            item.Tag = this;
            AddItems(item.DropDownItems);
            return item;
        }

        /// <summary>Adds the visible items (with separators before BeginGroup items) to a WinForms item list.</summary>
        internal void AddItems(ToolStripItemCollection target)
        {
            foreach (DXMenuItem child in mItems)
            {
                if (!child.Visible)
                {
                    continue;
                }
                if (child.BeginGroup && target.Count > 0)
                {
                    target.Add(new ToolStripSeparator());
                }
                target.Add(child.CreateToolStripItem());
            }
        }
    }

    /// <summary>A popup (context) menu of items, shown as a ContextMenuStrip; item changes show in the open menu.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
        private ContextMenuStrip mMenu;

        public DXPopupMenu()
        {
            Items.Changed += delegate
            {
                if (mMenu != null && mMenu.Visible)
                {
                    Rebuild();
                }
            };
        }

        /// <summary>Shows the menu at a point of the control.</summary>
        public void ShowPopup(Control control, Point position)
        {
            if (control == null)
            {
                return;
            }
            if (mMenu == null)
            {
                mMenu = new ContextMenuStrip();
            }
            Rebuild();
            if (mMenu.Items.Count > 0)
            {
                mMenu.Show(control, position);
            }
        }

        private void Rebuild()
        {
            if (mMenu == null)
            {
                return;
            }
            ToolStripItem[] old = new ToolStripItem[mMenu.Items.Count];
            mMenu.Items.CopyTo(old, 0);
            mMenu.Items.Clear();
            foreach (ToolStripItem item in old)
            {
                item.Dispose();
            }
            AddItems(mMenu.Items);
        }
    }
}
