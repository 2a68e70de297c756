// Stand-in for DevExpress XtraTab: XtraTabControl and XtraTabPage over the WinForms TabControl and TabPage.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraTab.ViewInfo;

namespace DevExpress.XtraTab
{
    /// <summary>Where the tab headers stand.</summary>
    public enum TabHeaderLocation
    {
        Top,
        Bottom,
        Left,
        Right
    }

    /// <summary>Data of SelectedPageChanged: the page left and the page now selected.</summary>
    public class TabPageChangedEventArgs : EventArgs
    {
        public TabPageChangedEventArgs(XtraTabPage prevPage, XtraTabPage page)
        {
            PrevPage = prevPage;
            Page = page;
        }

        public XtraTabPage PrevPage { get; private set; }
        public XtraTabPage Page { get; private set; }
    }

    public delegate void TabPageChangedEventHandler(object sender, TabPageChangedEventArgs e);

    /// <summary>A tab page; PageVisible hides its tab without removing it from the control's TabPages.</summary>
    public class XtraTabPage : TabPage
    {
        private bool mPageVisible = true;

        public XtraTabPage()
        {
            UseVisualStyleBackColor = true;
        }

        /// <summary>The control the page belongs to.</summary>
        internal XtraTabControl TabControl { get; set; }

        /// <summary>Whether the page's tab is shown.</summary>
        public bool PageVisible
        {
            get { return mPageVisible; }
            set
            {
                if (mPageVisible == value)
                {
                    return;
                }
                mPageVisible = value;
                if (TabControl != null)
                {
                    TabControl.SyncPages();
                }
            }
        }
    }

    /// <summary>The pages of an XtraTabControl, hidden ones included, in order.</summary>
    public class XtraTabPageCollection : IEnumerable<XtraTabPage>, IEnumerable
    {
        private readonly XtraTabControl mOwner;
        private readonly List<XtraTabPage> mPages = new List<XtraTabPage>();

        internal XtraTabPageCollection(XtraTabControl owner)
        {
            mOwner = owner;
        }

        public int Count
        {
            get { return mPages.Count; }
        }

        public XtraTabPage this[int index]
        {
            get { return mPages[index]; }
        }

        public XtraTabPage Add(XtraTabPage page)
        {
            Insert(mPages.Count, page);
            return page;
        }

        public void AddRange(XtraTabPage[] pages)
        {
            foreach (XtraTabPage page in pages)
            {
                Add(page);
            }
        }

        private void Insert(int index, XtraTabPage page)
        {
            if (page == null || mPages.Contains(page))
            {
                return;
            }
            mPages.Insert(index, page);
            page.TabControl = mOwner;
            mOwner.SyncPages();
        }

        public void Remove(XtraTabPage page)
        {
            if (mPages.Remove(page))
            {
                page.TabControl = null;
                mOwner.SyncPages();
            }
        }

        public bool Contains(XtraTabPage page)
        {
            return mPages.Contains(page);
        }

        public int IndexOf(XtraTabPage page)
        {
            return mPages.IndexOf(page);
        }

        public IEnumerator<XtraTabPage> GetEnumerator()
        {
            return mPages.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return mPages.GetEnumerator();
        }
    }

    /// <summary>
    /// A tab control: TabPages holds every page; the tabs of pages whose PageVisible is true are shown.
    /// Selecting a page raises SelectedPageChanged with the page left and the page selected.
    /// </summary>
    public class XtraTabControl : TabControl, ISupportInitialize
    {
        private readonly XtraTabPageCollection mPages;
        private XtraTabPage mSelected;
        private XtraTabPage mPendingSelected;
        private bool mSyncing;
        private int mInitCount;
        private TabHeaderLocation mHeaderLocation = TabHeaderLocation.Top;

        /// <summary>Raised after the selected page changes.</summary>
        public event TabPageChangedEventHandler SelectedPageChanged;

        public XtraTabControl()
        {
            mPages = new XtraTabPageCollection(this);
        }

        /// <summary>All pages, hidden ones included.</summary>
        public new XtraTabPageCollection TabPages
        {
            get { return mPages; }
        }

        /// <summary>The look of the tabs (plain: WinForms paints them).</summary>
        public new AppearanceObject Appearance { get; } = new AppearanceObject();
        /// <summary>
        /// Nothing in this stub reads LookAndFeel, so style or skin settings leave the tabs as
        /// WinForms draws them, unlike DevExpress, where the look-and-feel decides how the control
        /// is painted.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);

        public TabHeaderLocation HeaderLocation
        {
            get { return mHeaderLocation; }
            set
            {
                mHeaderLocation = value;
                Alignment = value == TabHeaderLocation.Bottom ? TabAlignment.Bottom : value == TabHeaderLocation.Left ? TabAlignment.Left
                    : value == TabHeaderLocation.Right ? TabAlignment.Right : TabAlignment.Top;
            }
        }

        /// <summary>The selected page (null when there is none).</summary>
        public XtraTabPage SelectedTabPage
        {
            get { return mSelected; }
            set
            {
                if (value == null || value == mSelected)
                {
                    return;
                }
                if (!mPages.Contains(value))
                {
                    // Designer code selects a page before adding the pages: it is selected once added.
                    mPendingSelected = value;
                    return;
                }
                mPendingSelected = null;
                if (!value.PageVisible)
                {
                    return;
                }
                ChangeSelection(value);
                mSyncing = true;
                try
                {
                    SelectedTab = value;
                }
                finally
                {
                    mSyncing = false;
                }
            }
        }

        /// <summary>The index in TabPages of the selected page (-1 when there is none).</summary>
        public int SelectedTabPageIndex
        {
            get { return mSelected == null ? -1 : mPages.IndexOf(mSelected); }
            set
            {
                if (value >= 0 && value < mPages.Count)
                {
                    SelectedTabPage = mPages[value];
                }
            }
        }

        /// <summary>What is at a point of the control: a page header, or the page area.</summary>
        public XtraTabHitInfo CalcHitInfo(Point point)
        {
            XtraTabHitInfo info = new XtraTabHitInfo();
            for (int i = 0; i < base.TabPages.Count; i++)
            {
                if (GetTabRect(i).Contains(point))
                {
                    info.HitTest = XtraTabHitTest.PageHeader;
                    info.Page = (XtraTabPage)base.TabPages[i];
                    return info;
                }
            }
            if (mSelected != null && ClientRectangle.Contains(point))
            {
                info.HitTest = XtraTabHitTest.PageClient;
                info.Page = mSelected;
            }
            return info;
        }

        /// <summary>
        /// BeginInit and EndInit only keep a count that nothing reads, so page syncing and
        /// selection events still run at once during designer initialization, unlike DevExpress,
        /// which holds such updates until the last EndInit.
        /// </summary>
        public void BeginInit()
        {
            mInitCount++;
        }

        public void EndInit()
        {
            if (mInitCount > 0)
            {
                mInitCount--;
            }
        }

        /// <summary>Shows the tabs of the visible pages in order, keeping the selection where it can.</summary>
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (Controls.Count == 0)
            {
                // Mono keeps the old selected index when every page goes, and then fails to paint the missing tab.
                System.Reflection.FieldInfo index = typeof(TabControl).GetField("selected_index", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                if (index != null)
                {
                    index.SetValue(this, -1);
                }
            }
        }

        internal void SyncPages()
        {
            mSyncing = true;
            try
            {
                List<TabPage> shown = new List<TabPage>();
                foreach (XtraTabPage page in mPages)
                {
                    if (page.PageVisible)
                    {
                        shown.Add(page);
                    }
                }
                bool same = shown.Count == base.TabPages.Count;
                for (int i = 0; same && i < shown.Count; i++)
                {
                    same = base.TabPages[i] == shown[i];
                }
                if (!same)
                {
                    SuspendLayout();
                    base.TabPages.Clear();
                    foreach (TabPage page in shown)
                    {
                        base.TabPages.Add(page);
                    }
                    ResumeLayout();
                }
                if (mPendingSelected != null && mPendingSelected.PageVisible && mPages.Contains(mPendingSelected))
                {
                    SelectedTab = mPendingSelected;
                    mSelected = null;
                    mPendingSelected = null;
                }
                else if (mSelected != null && mSelected.PageVisible && mPages.Contains(mSelected))
                {
                    if (SelectedTab != mSelected)
                    {
                        SelectedTab = mSelected;
                    }
                }
            }
            finally
            {
                mSyncing = false;
            }
            XtraTabPage now = SelectedTab as XtraTabPage;
            if (mSelected == null || !mPages.Contains(mSelected) || !mSelected.PageVisible)
            {
                if (now != mSelected)
                {
                    ChangeSelection(now);
                }
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            if (mSyncing)
            {
                return;
            }
            XtraTabPage now = SelectedTab as XtraTabPage;
            if (now != mSelected)
            {
                ChangeSelection(now);
            }
        }

        private void ChangeSelection(XtraTabPage page)
        {
            XtraTabPage previous = mSelected;
            mSelected = page;
            if (SelectedPageChanged != null)
            {
                SelectedPageChanged(this, new TabPageChangedEventArgs(previous, page));
            }
        }
    }
}
