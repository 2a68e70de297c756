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

        public DXMenuItem(string caption, EventHandler click) : this(caption, click, null)
        {
        }

        public DXMenuItem(string caption, EventHandler click, Image image)
        {
            mCaption = caption ?? string.Empty;
            Image = image;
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
        public Keys Shortcut { get; set; }

        /// <summary>The menu this item is in.</summary>
        public DXSubMenuItem Collection { get; internal set; }

        /// <summary>Carries out the item as a click on it does.</summary>
        public virtual void GenerateClickEvent()
        {
            OnClick();
        }

        protected virtual void OnClick()
        {
            if (Click != null)
            {
                Click(this, EventArgs.Empty);
            }
        }

        /// <summary>A WinForms menu item showing this item; clicking it raises Click.</summary>
        public virtual ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(mCaption, Image);
            item.Enabled = Enabled;
            item.Visible = Visible;
            item.Tag = this;
            item.ShortcutKeys = IsValidShortcut(Shortcut) ? Shortcut : Keys.None;
            item.Click += delegate { GenerateClickEvent(); };
            return item;
        }

        private static bool IsValidShortcut(Keys keys)
        {
            return keys != Keys.None && (keys & Keys.Modifiers) != Keys.None || (keys >= Keys.F1 && keys <= Keys.F24);
        }
    }

    /// <summary>A menu item with a check mark that a click toggles.</summary>
    public class DXMenuCheckItem : DXMenuItem
    {
        private bool mChecked;

        public event EventHandler CheckedChanged;

        public DXMenuCheckItem() : this(string.Empty)
        {
        }

        public DXMenuCheckItem(string caption) : this(caption, false)
        {
        }

        public DXMenuCheckItem(string caption, bool check) : this(caption, check, null, null)
        {
        }

        public DXMenuCheckItem(string caption, bool check, Image image, EventHandler checkedChanged) : base(caption, null, image)
        {
            mChecked = check;
            if (checkedChanged != null)
            {
                CheckedChanged += checkedChanged;
            }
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
        public override void GenerateClickEvent()
        {
            Checked = !Checked;
            OnClick();
        }

        public override ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = (ToolStripMenuItem)base.CreateToolStripItem();
            item.Checked = mChecked;
            return item;
        }
    }

    /// <summary>The items of a sub menu.</summary>
    public class DXMenuItemCollection : Collection<DXMenuItem>
    {
        private readonly DXSubMenuItem mOwner;

        public DXMenuItemCollection(DXSubMenuItem owner)
        {
            mOwner = owner;
        }

        /// <summary>The first item with the caption, or null.</summary>
        public DXMenuItem this[string caption]
        {
            get
            {
                foreach (DXMenuItem item in this)
                {
                    if (item.Caption == caption)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        protected override void InsertItem(int index, DXMenuItem item)
        {
            base.InsertItem(index, item);
            item.Collection = mOwner;
        }

        protected override void SetItem(int index, DXMenuItem item)
        {
            base.SetItem(index, item);
            item.Collection = mOwner;
        }
    }

    /// <summary>A menu item that opens a sub menu of items.</summary>
    public class DXSubMenuItem : DXMenuItem
    {
        private readonly DXMenuItemCollection mItems;

        /// <summary>Raised before the sub menu opens, so its items can be filled.</summary>
        public event EventHandler BeforePopup;

        public DXSubMenuItem() : this(string.Empty)
        {
        }

        public DXSubMenuItem(string caption) : this(caption, null)
        {
        }

        public DXSubMenuItem(string caption, EventHandler beforePopup) : base(caption)
        {
            mItems = new DXMenuItemCollection(this);
            if (beforePopup != null)
            {
                BeforePopup += beforePopup;
            }
        }

        public DXMenuItemCollection Items
        {
            get { return mItems; }
        }

        protected void OnBeforePopup()
        {
            if (BeforePopup != null)
            {
                BeforePopup(this, EventArgs.Empty);
            }
        }

        public override ToolStripItem CreateToolStripItem()
        {
            ToolStripMenuItem item = new ToolStripMenuItem(Caption, Image);
            item.Enabled = Enabled;
            item.Visible = Visible;
            item.Tag = this;
            item.DropDownOpening += delegate
            {
                OnBeforePopup();
                item.DropDownItems.Clear();
                AddItems(item.DropDownItems);
            };
            AddItems(item.DropDownItems);
            return item;
        }

        /// <summary>Adds the visible items (with separators before BeginGroup items) to a WinForms item list.</summary>
        protected void AddItems(ToolStripItemCollection target)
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

    /// <summary>A popup (context) menu of items, shown as a ContextMenuStrip.</summary>
    public class DXPopupMenu : DXSubMenuItem
    {
        public DXPopupMenu() : base(string.Empty)
        {
        }

        public DXPopupMenu(EventHandler beforePopup) : base(string.Empty, beforePopup)
        {
        }

        /// <summary>A context menu showing the items.</summary>
        public ContextMenuStrip CreateContextMenu()
        {
            OnBeforePopup();
            ContextMenuStrip menu = new ContextMenuStrip();
            AddItems(menu.Items);
            menu.Closed += delegate { menu.BeginInvoke(new MethodInvoker(menu.Dispose)); };
            return menu;
        }

        /// <summary>Shows the menu at a point of the control.</summary>
        public void ShowPopup(Control control, Point position)
        {
            if (control == null)
            {
                return;
            }
            ContextMenuStrip menu = CreateContextMenu();
            if (menu.Items.Count > 0)
            {
                menu.Show(control, position);
            }
        }
    }
}
