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

        public BarManager Manager { get; set; }
        public string Name { get; set; }

        public BarItemLinkCollection ItemLinks
        {
            get { return mItemLinks; }
        }

        public LinksInfo LinksPersistInfo
        {
            get { return mLinksPersistInfo; }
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
            if (mMenu.Items.Count > 0)
            {
                mMenu.Show(screenPoint);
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
