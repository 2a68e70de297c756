// Stand-in for DevExpress XtraNavBar: a navigation bar of collapsible groups holding links or a control, over WinForms panels.
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraNavBar
{
    /// <summary>What a group shows: its links (as a list) or a control container.</summary>
    public enum NavBarGroupStyle
    {
        Default,
        SmallIconsText,
        LargeIconsText,
        SmallIconsList,
        LargeIconsList,
        ControlContainer
    }

    /// <summary>Which image a group caption shows.</summary>
    public enum NavBarImage
    {
        Default,
        Small,
        Large
    }

    /// <summary>Data of LinkClicked/LinkPressed: the link.</summary>
    public class NavBarLinkEventArgs : EventArgs
    {
        public NavBarLinkEventArgs(NavBarItemLink link)
        {
            Link = link;
        }

        public NavBarItemLink Link { get; private set; }
    }

    public delegate void NavBarLinkEventHandler(object sender, NavBarLinkEventArgs e);

    /// <summary>A command of the nav bar; groups show it through links.</summary>
    public class NavBarItem : Component
    {
        private string mCaption = string.Empty;
        private bool mEnabled = true;
        private bool mVisible = true;

        /// <summary>Raised when a link of the item is clicked.</summary>
        public event NavBarLinkEventHandler LinkClicked;

        public NavBarItem()
        {
        }

        public NavBarItem(string caption) : this()
        {
            mCaption = caption ?? string.Empty;
        }

        public string Name { get; set; }

        /// <summary>The nav bar the item belongs to.</summary>
        internal NavBarControl NavBar { get; set; }

        public string Caption
        {
            get { return mCaption; }
            set { mCaption = value ?? string.Empty; Changed(); }
        }

        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; Changed(); }
        }

        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; Changed(); }
        }

        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            if (LinkClicked != null)
            {
                LinkClicked(this, new NavBarLinkEventArgs(link));
            }
        }

        private void Changed()
        {
            if (NavBar != null)
            {
                NavBar.RebuildView();
            }
        }
    }

    /// <summary>An item placed in a group.</summary>
    public class NavBarItemLink
    {
        internal NavBarItemLink(NavBarItem item, NavBarGroup group)
        {
            Item = item;
            Group = group;
        }

        public NavBarItem Item { get; private set; }
        public NavBarGroup Group { get; private set; }

        public string Caption
        {
            get { return Item.Caption; }
        }

        private NavBarControl NavBar
        {
            get { return Group == null ? null : Group.NavBar; }
        }

        /// <summary>Clicks the link: raises the item's and the nav bar's LinkClicked.</summary>
        public void PerformClick()
        {
            if (!Item.Enabled)
            {
                return;
            }
            Item.RaiseLinkClicked(this);
            if (NavBar != null)
            {
                NavBar.RaiseLinkClicked(this);
            }
        }
    }

    /// <summary>The links of a group.</summary>
    public class NavLinkCollection : Collection<NavBarItemLink>
    {
        private readonly NavBarGroup mGroup;

        internal NavLinkCollection(NavBarGroup group)
        {
            mGroup = group;
        }

        /// <summary>Places the item in the group.</summary>
        public NavBarItemLink Add(NavBarItem item)
        {
            NavBarItemLink link = new NavBarItemLink(item, mGroup);
            Add(link);
            return link;
        }

        protected override void InsertItem(int index, NavBarItemLink link)
        {
            base.InsertItem(index, link);
            if (mGroup.NavBar != null && !mGroup.NavBar.Items.Contains(link.Item))
            {
                mGroup.NavBar.Items.Add(link.Item);
            }
            mGroup.Changed();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            mGroup.Changed();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            mGroup.Changed();
        }
    }

    /// <summary>A collapsible group of the nav bar: a caption and either links or a control container.</summary>
    public class NavBarGroup : Component
    {
        private readonly NavLinkCollection mItemLinks;
        private string mCaption = string.Empty;
        private bool mExpanded = true;
        private bool mVisible = true;
        private NavBarGroupStyle mGroupStyle = NavBarGroupStyle.Default;
        private NavBarGroupControlContainer mControlContainer;
        private int mGroupClientHeight = -1;

        public NavBarGroup()
        {
            mItemLinks = new NavLinkCollection(this);
            Name = string.Empty;
        }

        public NavBarGroup(string caption) : this()
        {
            mCaption = caption ?? string.Empty;
        }

        internal NavBarControl NavBar { get; set; }
        public string Name { get; set; }
        public int SmallImageIndex { get; set; }
        public int LargeImageIndex { get; set; }
        public NavBarImage GroupCaptionUseImage { get; set; }

        public NavLinkCollection ItemLinks
        {
            get { return mItemLinks; }
        }

        public string Caption
        {
            get { return mCaption; }
            set { mCaption = value ?? string.Empty; Changed(); }
        }

        /// <summary>Whether the group's body shows.</summary>
        public bool Expanded
        {
            get { return mExpanded; }
            set
            {
                if (mExpanded == value)
                {
                    return;
                }
                mExpanded = value;
                Changed();
            }
        }

        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; Changed(); }
        }

        public NavBarGroupStyle GroupStyle
        {
            get { return mGroupStyle; }
            set { mGroupStyle = value; Changed(); }
        }

        /// <summary>The control container the group shows when its style is ControlContainer.</summary>
        public NavBarGroupControlContainer ControlContainer
        {
            get { return mControlContainer; }
            set { mControlContainer = value; Changed(); }
        }

        /// <summary>The height of the group's body; -1 or 0 shares the free height among such groups.</summary>
        public int GroupClientHeight
        {
            get { return mGroupClientHeight; }
            set { mGroupClientHeight = value; Changed(); }
        }

        internal void Changed()
        {
            if (NavBar != null)
            {
                NavBar.RebuildView();
            }
        }
    }

    /// <summary>The panel a ControlContainer group shows.</summary>
    public class NavBarGroupControlContainer : Panel
    {
        public NavBarGroupControlContainer()
        {
        }
    }

    /// <summary>The groups of a nav bar.</summary>
    public class NavBarGroupCollection : Collection<NavBarGroup>
    {
        private readonly NavBarControl mOwner;

        internal NavBarGroupCollection(NavBarControl owner)
        {
            mOwner = owner;
        }

        public void AddRange(NavBarGroup[] groups)
        {
            foreach (NavBarGroup group in groups)
            {
                Add(group);
            }
        }

        protected override void InsertItem(int index, NavBarGroup group)
        {
            base.InsertItem(index, group);
            group.NavBar = mOwner;
            foreach (NavBarItemLink link in group.ItemLinks)
            {
                if (!mOwner.Items.Contains(link.Item))
                {
                    mOwner.Items.Add(link.Item);
                }
            }
            mOwner.RebuildView();
        }

        protected override void RemoveItem(int index)
        {
            this[index].NavBar = null;
            base.RemoveItem(index);
            mOwner.RebuildView();
        }

        protected override void ClearItems()
        {
            foreach (NavBarGroup group in this)
            {
                group.NavBar = null;
            }
            base.ClearItems();
            mOwner.RebuildView();
        }
    }

    /// <summary>The items of a nav bar.</summary>
    public class NavItemCollection : Collection<NavBarItem>
    {
        private readonly NavBarControl mOwner;

        internal NavItemCollection(NavBarControl owner)
        {
            mOwner = owner;
        }

        public void AddRange(NavBarItem[] items)
        {
            foreach (NavBarItem item in items)
            {
                Add(item);
            }
        }

        protected override void InsertItem(int index, NavBarItem item)
        {
            base.InsertItem(index, item);
            item.NavBar = mOwner;
        }
    }

    /// <summary>
    /// A navigation bar: groups stacked top to bottom, each a caption button (a click expands or collapses it)
    /// over its body: its links as link labels (a click raises LinkClicked) or its control container.
    /// </summary>
    public class NavBarControl : Panel, ISupportInitialize
    {
        private const int HeaderHeight = 24;
        private const int LinkHeight = 20;
        private const int MinContainerHeight = 60;
        private readonly NavBarGroupCollection mGroups;
        private readonly NavItemCollection mItems;
        private int mInitCount;
        private bool mBuilt;

        /// <summary>Raised when a link is clicked.</summary>
        public event NavBarLinkEventHandler LinkClicked;

        public NavBarControl()
        {
            mGroups = new NavBarGroupCollection(this);
            mItems = new NavItemCollection(this);
            AutoScroll = true;
            BackColor = SystemColors.Window;
        }

        public NavBarGroupCollection Groups
        {
            get { return mGroups; }
        }

        public NavItemCollection Items
        {
            get { return mItems; }
        }

        /// <summary>
        /// SmallImages and LargeImages are only stored in this stub and never drawn. DevExpress
        /// shows group and link icons from these lists. The group's SmallImageIndex,
        /// LargeImageIndex and GroupCaptionUseImage are ignored here in the same way.
        /// </summary>
        public object SmallImages { get; set; }
        public object LargeImages { get; set; }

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
            RebuildView();
        }

        internal void RaiseLinkClicked(NavBarItemLink link)
        {
            if (LinkClicked != null)
            {
                LinkClicked(this, new NavBarLinkEventArgs(link));
            }
        }

        /// <summary>Makes the group headers and link lists again, then lays the groups out.</summary>
        internal void RebuildView()
        {
            if (mInitCount > 0)
            {
                return;
            }
            SuspendLayout();
            try
            {
                for (int i = Controls.Count - 1; i >= 0; i--)
                {
                    Control control = Controls[i];
                    if (control is NavBarGroupHeader || control is NavBarLinkList)
                    {
                        Controls.RemoveAt(i);
                        control.Dispose();
                    }
                }
                foreach (NavBarGroup group in mGroups)
                {
                    // This stub builds the bar from a WinForms Button for each group caption and
                    // LinkLabel controls for the links, and makes them again on every change.
                    // DevExpress paints the groups and links itself.
                    Controls.Add(new NavBarGroupHeader(group));
                    if (group.GroupStyle != NavBarGroupStyle.ControlContainer)
                    {
                        // Every group style except ControlContainer becomes the same plain stack
                        // of link labels in this stub, so the icon and list styles all look alike.
                        // DevExpress lays these styles out differently.
                        Controls.Add(new NavBarLinkList(group));
                    }
                    else if (group.ControlContainer != null && group.ControlContainer.Parent != this)
                    {
                        Controls.Add(group.ControlContainer);
                    }
                }
                mBuilt = true;
            }
            finally
            {
                ResumeLayout(false);
            }
            PerformLayout();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (mBuilt)
            {
                LayoutGroups();
            }
        }

        private void LayoutGroups()
        {
            int width = ClientSize.Width;
            int fixedHeight = 0;
            int sharing = 0;
            foreach (NavBarGroup group in mGroups)
            {
                if (!group.Visible)
                {
                    continue;
                }
                fixedHeight += HeaderHeight;
                if (!group.Expanded)
                {
                    continue;
                }
                if (group.GroupStyle == NavBarGroupStyle.ControlContainer && group.GroupClientHeight <= 0)
                {
                    sharing++;
                }
                else
                {
                    fixedHeight += BodyHeight(group);
                }
            }
            int shared = sharing == 0 ? 0 : Math.Max(MinContainerHeight, (ClientSize.Height - fixedHeight) / sharing);
            int y = AutoScrollPosition.Y;
            foreach (NavBarGroup group in mGroups)
            {
                NavBarGroupHeader header = FindHeader(group);
                Control body = group.GroupStyle == NavBarGroupStyle.ControlContainer ? (Control)group.ControlContainer : FindLinkList(group);
                bool visible = group.Visible;
                if (header != null)
                {
                    header.Visible = visible;
                    header.Refresh();
                }
                if (body != null)
                {
                    body.Visible = visible && group.Expanded;
                }
                if (!visible)
                {
                    continue;
                }
                if (header != null)
                {
                    header.SetBounds(0, y, width, HeaderHeight);
                }
                y += HeaderHeight;
                if (group.Expanded && body != null)
                {
                    int height = group.GroupStyle == NavBarGroupStyle.ControlContainer && group.GroupClientHeight <= 0 ? shared : BodyHeight(group);
                    body.SetBounds(0, y, width, height);
                    y += height;
                }
            }
        }

        private static int BodyHeight(NavBarGroup group)
        {
            if (group.GroupStyle == NavBarGroupStyle.ControlContainer)
            {
                return group.GroupClientHeight;
            }
            int count = 0;
            foreach (NavBarItemLink link in group.ItemLinks)
            {
                if (link.Item.Visible)
                {
                    count++;
                }
            }
            return Math.Max(1, count) * LinkHeight + 6;
        }

        private NavBarGroupHeader FindHeader(NavBarGroup group)
        {
            foreach (Control control in Controls)
            {
                NavBarGroupHeader header = control as NavBarGroupHeader;
                if (header != null && header.Group == group)
                {
                    return header;
                }
            }
            return null;
        }

        private NavBarLinkList FindLinkList(NavBarGroup group)
        {
            foreach (Control control in Controls)
            {
                NavBarLinkList list = control as NavBarLinkList;
                if (list != null && list.Group == group)
                {
                    return list;
                }
            }
            return null;
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            PerformLayout();
        }
    }

    /// <summary>The caption button of a group; a click expands or collapses the group.</summary>
    internal class NavBarGroupHeader : Button
    {
        public NavBarGroupHeader(NavBarGroup group)
        {
            Group = group;
            FlatStyle = FlatStyle.Flat;
            TextAlign = ContentAlignment.MiddleLeft;
            BackColor = SystemColors.Control;
            Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
            TabStop = false;
            Text = Caption();
        }

        public NavBarGroup Group { get; private set; }

        public override void Refresh()
        {
            Text = Caption();
            base.Refresh();
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            Group.Expanded = !Group.Expanded;
        }

        private string Caption()
        {
            return (Group.Expanded ? "\u25BE " : "\u25B8 ") + Group.Caption;
        }
    }

    /// <summary>The links of a group as link labels; a click raises LinkClicked.</summary>
    internal class NavBarLinkList : Panel
    {
        public NavBarLinkList(NavBarGroup group)
        {
            Group = group;
            BackColor = SystemColors.Window;
            Padding = new Padding(12, 3, 3, 3);
            // Labels docked to the top stack in reverse order of adding, so the last link is added first.
            for (int i = group.ItemLinks.Count - 1; i >= 0; i--)
            {
                NavBarItemLink link = group.ItemLinks[i];
                if (!link.Item.Visible)
                {
                    continue;
                }
                LinkLabel label = new LinkLabel();
                label.Text = link.Caption;
                label.Enabled = link.Item.Enabled;
                label.AutoSize = false;
                label.Height = 20;
                label.Dock = DockStyle.Top;
                label.Tag = link;
                label.LinkClicked += delegate(object sender, LinkLabelLinkClickedEventArgs e) { ((NavBarItemLink)((Control)sender).Tag).PerformClick(); };
                Controls.Add(label);
            }
        }

        public NavBarGroup Group { get; private set; }
    }
}
