// Stand-in for DevExpress XtraBars: BarManager, its collections and the controller, over WinForms ToolStrips.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// Owns a form's bars and items. Each bar is shown as a ToolStrip (the MainMenu bar as a MenuStrip, the
    /// StatusBar as a StatusStrip) in the dock control of its DockStyle (or its StandaloneBarDockControl).
    /// Item shortcuts are handled on the form. The bars are built when initialisation ends and again after each change.
    /// </summary>
    public class BarManager : Component, ISupportInitialize, IDXMenuManager
    {
        private readonly Bars mBars;
        private readonly BarManagerItemsCollection mItems;
        private readonly BarDockControls mDockControls;
        private readonly BarManagerCategoryCollection mCategories = new BarManagerCategoryCollection();
        private readonly RepositoryItemCollection mRepositoryItems = new RepositoryItemCollection();
        private Control mForm;
        private Form mKeyForm;
        private Bar mMainMenu;
        private Bar mStatusBar;
        private int mLockCount;
        private bool mBuildPending;

        /// <summary>Raised after any item of the manager is clicked.</summary>
        public event ItemClickEventHandler ItemClick;

        public BarManager()
        {
            mBars = new Bars(this);
            mItems = new BarManagerItemsCollection(this);
            mDockControls = new BarDockControls(this);
            AllowCustomization = true;
            AllowQuickCustomization = true;
            AllowMoveBarOnToolbar = true;
            AllowShowToolbarsPopup = true;
            ShowShortcutInScreenTips = true;
        }

        public BarManager(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>The form or user control the bars belong to.</summary>
        public Control Form
        {
            get { return mForm; }
            set
            {
                if (mForm == value)
                {
                    return;
                }
                UnhookKeys();
                mForm = value;
                HookKeys();
                RebuildBars();
            }
        }

        public Bars Bars
        {
            get { return mBars; }
        }

        public BarManagerItemsCollection Items
        {
            get { return mItems; }
        }

        public BarDockControls DockControls
        {
            get { return mDockControls; }
        }

        public BarManagerCategoryCollection Categories
        {
            get { return mCategories; }
        }

        public RepositoryItemCollection RepositoryItems
        {
            get { return mRepositoryItems; }
        }

        /// <summary>The small images (an ImageList) items refer to by ImageIndex.</summary>
        public object Images { get; set; }

        /// <summary>The large images (an ImageList) items refer to by LargeImageIndex.</summary>
        public object LargeImages { get; set; }

        public int MaxItemId { get; set; }
        public BarAndDockingController Controller { get; set; }
        public bool AllowCustomization { get; set; }
        public bool AllowQuickCustomization { get; set; }
        public bool AllowMoveBarOnToolbar { get; set; }
        public bool AllowShowToolbarsPopup { get; set; }
        public bool ShowShortcutInScreenTips { get; set; }

        /// <summary>The bar shown as the form's menu strip.</summary>
        public Bar MainMenu
        {
            get { return mMainMenu; }
            set { mMainMenu = value; RebuildBars(); }
        }

        /// <summary>The bar shown as the form's status strip.</summary>
        public Bar StatusBar
        {
            get { return mStatusBar; }
            set { mStatusBar = value; RebuildBars(); }
        }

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

        /// <summary>Ends an update; the bars are built again if anything changed.</summary>
        public void EndUpdate()
        {
            if (mLockCount > 0)
            {
                mLockCount--;
            }
            if (mLockCount == 0 && mBuildPending)
            {
                mBuildPending = false;
                RebuildBars();
            }
        }

        /// <summary>Shows a menu of the control (as the menu manager of editors and grids).</summary>
        public void ShowPopupMenu(DXPopupMenu menu, Control control, Point position)
        {
            if (menu != null)
            {
                menu.ShowPopup(control, position);
            }
        }

        /// <summary>Carries out the item whose shortcut is the key; true when one was found.</summary>
        private bool ProcessShortcut(Keys keyData)
        {
            if (keyData == Keys.None)
            {
                return false;
            }
            foreach (BarItem item in mItems)
            {
                if (item.ItemShortcut.IsExist && item.ItemShortcut.Key == keyData && item.Enabled && item.IsVisible && item.Links.Count > 0)
                {
                    item.PerformClick();
                    return true;
                }
            }
            return false;
        }

        /// <summary>The image at the index of Images (or LargeImages), or null.</summary>
        internal Image GetImage(int index, bool large)
        {
            ImageList list = (large ? LargeImages : Images) as ImageList;
            if (list == null || index < 0 || index >= list.Images.Count)
            {
                return null;
            }
            return list.Images[index];
        }

        internal void RaiseItemClick(ItemClickEventArgs e)
        {
            if (ItemClick != null)
            {
                ItemClick(this, e);
            }
        }

        /// <summary>Builds every bar and puts it in its dock control (deferred while loading).</summary>
        internal void RebuildBars()
        {
            if (mLockCount > 0)
            {
                mBuildPending = true;
                return;
            }
            AssignDefaultDocks();
            foreach (Bar bar in mBars)
            {
                PlaceBar(bar);
            }
            foreach (BarDockControl dock in mDockControls)
            {
                dock.ArrangeBars();
            }
        }

        /// <summary>Builds one bar again (deferred while loading).</summary>
        internal void RebuildBar(Bar bar)
        {
            if (mLockCount > 0)
            {
                mBuildPending = true;
                return;
            }
            BarDockControl old = bar.DockControl;
            PlaceBar(bar);
            if (old != null && old != bar.DockControl)
            {
                old.ArrangeBars();
            }
            if (bar.DockControl != null)
            {
                bar.DockControl.ArrangeBars();
            }
        }

        /// <summary>
        /// Gives the form-edge dock controls whose Dock the designer left unset the edges in the designer's order
        /// (top, bottom, left, right), skipping edges another dock control already has.
        /// </summary>
        private void AssignDefaultDocks()
        {
            DockStyle[] edges = { DockStyle.Top, DockStyle.Bottom, DockStyle.Left, DockStyle.Right };
            List<DockStyle> free = new List<DockStyle>(edges);
            foreach (BarDockControl dock in mDockControls)
            {
                if (!(dock is StandaloneBarDockControl))
                {
                    free.Remove(dock.Dock);
                }
            }
            int ordinal = 0;
            foreach (BarDockControl dock in mDockControls)
            {
                if (dock is StandaloneBarDockControl)
                {
                    continue;
                }
                if (dock.Dock == DockStyle.None && ordinal < edges.Length && free.Contains(edges[ordinal]))
                {
                    dock.Dock = edges[ordinal];
                    free.Remove(edges[ordinal]);
                }
                ordinal++;
            }
        }

        private void PlaceBar(Bar bar)
        {
            bar.BuildStrip();
            BarDockControl target = FindDockControl(bar);
            if (bar.DockControl != null && bar.DockControl != target)
            {
                bar.DockControl.RemoveBar(bar);
            }
            if (target != null)
            {
                target.AddBar(bar);
            }
            bar.DockControl = target;
        }

        /// <summary>The dock control a bar goes in; one is made on the form if the designer made none.</summary>
        private BarDockControl FindDockControl(Bar bar)
        {
            if (bar.DockStyle == BarDockStyle.Standalone)
            {
                return bar.StandaloneBarDockControl;
            }
            if (bar.DockStyle == BarDockStyle.None)
            {
                return null;
            }
            DockStyle wanted = bar.DockStyle == BarDockStyle.Left ? DockStyle.Left : bar.DockStyle == BarDockStyle.Right ? DockStyle.Right
                : bar.DockStyle == BarDockStyle.Bottom ? DockStyle.Bottom : DockStyle.Top;
            foreach (BarDockControl dock in mDockControls)
            {
                if (!(dock is StandaloneBarDockControl) && dock.Dock == wanted)
                {
                    return dock;
                }
            }
            if (mForm == null)
            {
                return null;
            }
            BarDockControl made = new BarDockControl();
            made.Dock = wanted;
            mDockControls.Add(made);
            mForm.Controls.Add(made);
            return made;
        }

        private void HookKeys()
        {
            if (mForm == null)
            {
                return;
            }
            Form form = mForm as Form;
            if (form != null)
            {
                HookForm(form);
            }
            else
            {
                mForm.ParentChanged += OnFormParentChanged;
                mForm.HandleCreated += OnFormParentChanged;
                HookForm(mForm.FindForm());
            }
        }

        private void UnhookKeys()
        {
            if (mForm != null && !(mForm is Form))
            {
                mForm.ParentChanged -= OnFormParentChanged;
                mForm.HandleCreated -= OnFormParentChanged;
            }
            HookForm(null);
        }

        private void OnFormParentChanged(object sender, EventArgs e)
        {
            HookForm(mForm == null ? null : mForm.FindForm());
        }

        private void HookForm(Form form)
        {
            if (mKeyForm == form)
            {
                return;
            }
            if (mKeyForm != null)
            {
                mKeyForm.KeyDown -= OnFormKeyDown;
            }
            mKeyForm = form;
            if (form != null)
            {
                form.KeyPreview = true;
                form.KeyDown += OnFormKeyDown;
            }
        }

        private void OnFormKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Handled || mForm == null || mForm.IsDisposed)
            {
                return;
            }
            // A user control's bars answer only while the focus is inside it.
            if (!(mForm is Form) && !mForm.ContainsFocus)
            {
                return;
            }
            if (ProcessShortcut(e.KeyData))
            {
                e.Handled = true;
                e.SuppressKeyPress = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                UnhookKeys();
                mForm = null;
                // The bars' strips with their views: WinForms on Mono does not dispose a menu item's drop-down
                // items, so editors hosted there would otherwise be disposed by the finalizer thread.
                foreach (Bar bar in new List<Bar>(mBars))
                {
                    bar.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }

    /// <summary>The bars of a manager.</summary>
    public class Bars : Collection<Bar>
    {
        private readonly BarManager mManager;

        internal Bars(BarManager manager)
        {
            mManager = manager;
        }

        public void AddRange(Bar[] bars)
        {
            foreach (Bar bar in bars)
            {
                Add(bar);
            }
        }

        /// <summary>The bar with the name, or null.</summary>
        public Bar this[string barName]
        {
            get
            {
                foreach (Bar bar in this)
                {
                    if (bar.BarName == barName)
                    {
                        return bar;
                    }
                }
                return null;
            }
        }

        protected override void InsertItem(int index, Bar bar)
        {
            base.InsertItem(index, bar);
            bar.SetManager(mManager);
            mManager.RebuildBar(bar);
        }

        protected override void RemoveItem(int index)
        {
            Bar bar = this[index];
            base.RemoveItem(index);
            bar.Detach();
        }

        protected override void ClearItems()
        {
            foreach (Bar bar in this)
            {
                bar.Detach();
            }
            base.ClearItems();
        }
    }

    /// <summary>The items of a manager.</summary>
    public class BarManagerItemsCollection : Collection<BarItem>
    {
        private readonly BarManager mManager;

        internal BarManagerItemsCollection(BarManager manager)
        {
            mManager = manager;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
            {
                Add(item);
            }
        }

        /// <summary>The item with the name, or null.</summary>
        public BarItem this[string name]
        {
            get
            {
                foreach (BarItem item in this)
                {
                    if (item.Name == name)
                    {
                        return item;
                    }
                }
                return null;
            }
        }

        protected override void InsertItem(int index, BarItem item)
        {
            if (Contains(item))
            {
                return;
            }
            base.InsertItem(index, item);
            item.SetManager(mManager);
        }

        protected override void RemoveItem(int index)
        {
            BarItem item = this[index];
            base.RemoveItem(index);
            item.SetManager(null);
        }
    }

    /// <summary>The dock controls of a manager.</summary>
    public class BarDockControls : Collection<BarDockControl>
    {
        private readonly BarManager mManager;

        internal BarDockControls(BarManager manager)
        {
            mManager = manager;
        }

        public void AddRange(BarDockControl[] controls)
        {
            foreach (BarDockControl control in controls)
            {
                Add(control);
            }
        }

        protected override void InsertItem(int index, BarDockControl control)
        {
            if (Contains(control))
            {
                return;
            }
            base.InsertItem(index, control);
            control.Manager = mManager;
        }
    }

    /// <summary>The item categories of a manager.</summary>
    public class BarManagerCategoryCollection : Collection<BarManagerCategory>
    {
        public void AddRange(BarManagerCategory[] categories)
        {
            foreach (BarManagerCategory category in categories)
            {
                Add(category);
            }
        }

        public BarManagerCategory this[string name]
        {
            get
            {
                foreach (BarManagerCategory category in this)
                {
                    if (category.Name == name)
                    {
                        return category;
                    }
                }
                return null;
            }
        }
    }

    /// <summary>Shared paint settings of bars (plain properties).</summary>
    public class BarAndDockingController : Component, ISupportInitialize
    {
        private readonly BarManagerProperties mPropertiesBar = new BarManagerProperties();

        public BarAndDockingController()
        {
        }

        public BarAndDockingController(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public BarManagerProperties PropertiesBar
        {
            get { return mPropertiesBar; }
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    /// <summary>Bar paint settings of a controller (plain properties).</summary>
    public class BarManagerProperties
    {
        public BarManagerProperties()
        {
            AllowLinkLighting = true;
        }

        public bool AllowLinkLighting { get; set; }
    }
}
