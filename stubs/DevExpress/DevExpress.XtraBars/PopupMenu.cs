// Stand-in for DevExpress XtraBars: PopupMenu, a context menu built from item links (a WinForms ContextMenuStrip).
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>A context menu of item links; ShowPopup builds a ContextMenuStrip from the links and shows it.</summary>
    public class PopupMenu : Component, IBarLinksHolder, ISupportInitialize
    {
        private readonly BarItemLinkCollection mItemLinks;
        private readonly LinksInfo mLinksPersistInfo;
        private ContextMenuStrip mMenu;

        /// <summary>Raised before the menu shows; a handler may cancel it.</summary>
        public event CancelEventHandler BeforePopup;

        /// <summary>Raised when the menu shows.</summary>
        public event EventHandler Popup;

        /// <summary>Raised when the menu closes.</summary>
        public event EventHandler CloseUp;

        public PopupMenu()
        {
            mItemLinks = new BarItemLinkCollection(this);
            mLinksPersistInfo = new LinksInfo(this);
            Name = string.Empty;
        }

        public PopupMenu(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public PopupMenu(BarManager manager) : this()
        {
            Manager = manager;
        }

        public BarManager Manager { get; set; }
        public string Name { get; set; }
        public object Tag { get; set; }
        public string MenuCaption { get; set; }
        public bool ShowCaption { get; set; }

        public BarItemLinkCollection ItemLinks
        {
            get { return mItemLinks; }
        }

        public LinksInfo LinksPersistInfo
        {
            get { return mLinksPersistInfo; }
        }

        /// <summary>True while the menu is shown.</summary>
        public bool Opened
        {
            get { return mMenu != null && mMenu.Visible; }
        }

        /// <summary>The ContextMenuStrip last built for the menu.</summary>
        public ContextMenuStrip Menu
        {
            get { return mMenu; }
        }

        public BarItemLink AddItem(BarItem item)
        {
            return mItemLinks.Add(item);
        }

        public void AddItems(BarItem[] items)
        {
            mItemLinks.AddRange(items);
        }

        void IBarLinksHolder.OnLinksChanged()
        {
        }

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point screenPoint)
        {
            if (!RaiseBeforePopup())
            {
                return;
            }
            BuildMenu();
            if (Popup != null)
            {
                Popup(this, EventArgs.Empty);
            }
            if (mMenu.Items.Count > 0)
            {
                mMenu.Show(screenPoint);
            }
        }

        public void ShowPopup(BarManager manager, Point screenPoint)
        {
            if (manager != null)
            {
                Manager = manager;
            }
            ShowPopup(screenPoint);
        }

        public void HidePopup()
        {
            if (mMenu != null && mMenu.Visible)
            {
                mMenu.Close();
            }
        }

        /// <summary>Raises BeforePopup; false when a handler cancelled.</summary>
        internal bool RaiseBeforePopup()
        {
            CancelEventArgs e = new CancelEventArgs();
            if (BeforePopup != null)
            {
                BeforePopup(this, e);
            }
            return !e.Cancel;
        }

        private void BuildMenu()
        {
            if (mMenu == null)
            {
                mMenu = new ContextMenuStrip();
                mMenu.Closed += delegate
                {
                    if (CloseUp != null)
                    {
                        CloseUp(this, EventArgs.Empty);
                    }
                };
            }
            BarViewBuilder.Release(mMenu.Items);
            BarViewBuilder.Build(mItemLinks, mMenu.Items, true, 0);
        }

        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mMenu != null)
            {
                BarViewBuilder.Release(mMenu.Items);
                mMenu.Dispose();
                mMenu = null;
            }
            base.Dispose(disposing);
        }
    }
}
