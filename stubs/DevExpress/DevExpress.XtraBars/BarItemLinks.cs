// Stand-in for DevExpress XtraBars: item links (an item placed in a bar, sub menu or popup menu) and their persisted form.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
    /// <summary>Something that holds item links: a bar, a sub menu, a link container or a popup menu.</summary>
    public interface IBarLinksHolder
    {
        BarItemLinkCollection ItemLinks { get; }
        BarManager Manager { get; }

        /// <summary>Called when the links change, so the holder can show them again.</summary>
        void OnLinksChanged();
    }

    /// <summary>One placement of an item in a holder, with its own group start, caption and width.</summary>
    public class BarItemLink
    {
        private readonly BarItem mItem;
        private readonly IBarLinksHolder mHolder;
        private bool mBeginGroup;
        private bool mVisible = true;
        private string mUserCaption = string.Empty;

        internal BarItemLink(BarItem item, IBarLinksHolder holder)
        {
            mItem = item;
            mHolder = holder;
            UserPaintStyle = BarItemPaintStyle.Standard;
        }

        public BarItem Item
        {
            get { return mItem; }
        }

        /// <summary>The bar, sub menu or popup menu holding the link.</summary>
        public IBarLinksHolder Holder
        {
            get { return mHolder; }
        }

        /// <summary>True when a separator goes before the link.</summary>
        public bool BeginGroup
        {
            get { return mBeginGroup; }
            set { mBeginGroup = value; Changed(); }
        }

        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; Changed(); }
        }

        public BarLinkUserDefines UserDefines { get; set; }
        public bool MostRecentlyUsed { get; set; }
        public int Width { get; set; }
        public Image UserGlyph { get; set; }
        public BarItemPaintStyle UserPaintStyle { get; set; }

        public string UserCaption
        {
            get { return mUserCaption; }
            set { mUserCaption = value ?? string.Empty; UserDefines |= BarLinkUserDefines.Caption; mItem.RefreshViews(); }
        }

        /// <summary>The caption shown: the link's own when it defines one, else the item's.</summary>
        public string Caption
        {
            get { return (UserDefines & BarLinkUserDefines.Caption) != 0 && mUserCaption.Length > 0 ? mUserCaption : mItem.Caption; }
        }

        /// <summary>The paint style in force: the link's own when it defines one, else the item's.</summary>
        public BarItemPaintStyle PaintStyle
        {
            get { return (UserDefines & BarLinkUserDefines.PaintStyle) != 0 ? UserPaintStyle : mItem.PaintStyle; }
        }

        private void Changed()
        {
            if (mHolder != null)
            {
                mHolder.OnLinksChanged();
            }
        }
    }

    /// <summary>The links of a holder.</summary>
    public class BarItemLinkCollection : Collection<BarItemLink>
    {
        private readonly IBarLinksHolder mHolder;

        public BarItemLinkCollection(IBarLinksHolder holder)
        {
            mHolder = holder;
        }

        /// <summary>Places the item in the holder.</summary>
        public BarItemLink Add(BarItem item)
        {
            return Add(item, false);
        }

        public BarItemLink Add(BarItem item, bool beginGroup)
        {
            BarItemLink link = new BarItemLink(item, mHolder);
            link.BeginGroup = beginGroup;
            Add(link);
            return link;
        }

        public void AddRange(BarItem[] items)
        {
            foreach (BarItem item in items)
            {
                Add(item);
            }
        }

        /// <summary>Removes every link of the item.</summary>
        public void Remove(BarItem item)
        {
            for (int i = Count - 1; i >= 0; i--)
            {
                if (this[i].Item == item)
                {
                    RemoveAt(i);
                }
            }
        }

        protected override void InsertItem(int index, BarItemLink link)
        {
            base.InsertItem(index, link);
            link.Item.AddLink(link);
            Changed();
        }

        protected override void RemoveItem(int index)
        {
            BarItemLink link = this[index];
            base.RemoveItem(index);
            link.Item.RemoveLink(link);
            Changed();
        }

        protected override void SetItem(int index, BarItemLink link)
        {
            this[index].Item.RemoveLink(this[index]);
            base.SetItem(index, link);
            link.Item.AddLink(link);
            Changed();
        }

        protected override void ClearItems()
        {
            foreach (BarItemLink link in this)
            {
                link.Item.RemoveLink(link);
            }
            base.ClearItems();
            Changed();
        }

        private void Changed()
        {
            if (mHolder != null)
            {
                mHolder.OnLinksChanged();
            }
        }
    }

    /// <summary>The designer's description of a link; adding it to a holder's LinksPersistInfo places the item.</summary>
    public class LinkPersistInfo
    {
        public LinkPersistInfo(BarItem item) : this(item, false)
        {
        }

        public LinkPersistInfo(BarItem item, bool beginGroup)
        {
            Item = item;
            BeginGroup = beginGroup;
            Visible = true;
            Caption = string.Empty;
            PaintStyle = BarItemPaintStyle.Standard;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, BarItemPaintStyle paintStyle) : this(item, false)
        {
            UserDefines = userDefines;
            PaintStyle = paintStyle;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, bool beginGroup) : this(item, beginGroup)
        {
            UserDefines = userDefines;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, bool mostRecentlyUsed, BarItem item, bool beginGroup) : this(item, beginGroup)
        {
            UserDefines = userDefines;
            MostRecentlyUsed = mostRecentlyUsed;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width)
            : this(item, beginGroup)
        {
            UserDefines = userDefines;
            Caption = caption ?? string.Empty;
            MostRecentlyUsed = mostRecentlyUsed;
            Visible = visible;
            Width = width;
        }

        public LinkPersistInfo(BarLinkUserDefines userDefines, BarItem item, string caption, bool beginGroup, bool mostRecentlyUsed, bool visible, int width, Image glyph, BarItemPaintStyle paintStyle)
            : this(userDefines, item, caption, beginGroup, mostRecentlyUsed, visible, width)
        {
            Glyph = glyph;
            PaintStyle = paintStyle;
        }

        public BarItem Item { get; set; }
        public bool BeginGroup { get; set; }
        public BarLinkUserDefines UserDefines { get; set; }
        public bool MostRecentlyUsed { get; set; }
        public string Caption { get; set; }
        public bool Visible { get; set; }
        public int Width { get; set; }
        public Image Glyph { get; set; }
        public BarItemPaintStyle PaintStyle { get; set; }

        /// <summary>The link this description made, once added to a holder.</summary>
        public BarItemLink Link { get; internal set; }

        internal BarItemLink CreateLink(IBarLinksHolder holder)
        {
            BarItemLink link = new BarItemLink(Item, holder);
            link.UserDefines = UserDefines;
            link.MostRecentlyUsed = MostRecentlyUsed;
            link.Width = Width;
            link.UserGlyph = Glyph;
            link.UserPaintStyle = PaintStyle;
            if ((UserDefines & BarLinkUserDefines.Caption) != 0)
            {
                link.UserCaption = Caption;
            }
            link.BeginGroup = BeginGroup;
            link.Visible = Visible;
            return link;
        }
    }

    /// <summary>The link descriptions of a holder; each one added places its item in the holder's ItemLinks.</summary>
    public class LinksInfo : Collection<LinkPersistInfo>
    {
        private readonly IBarLinksHolder mHolder;

        public LinksInfo(IBarLinksHolder holder)
        {
            mHolder = holder;
        }

        public void AddRange(LinkPersistInfo[] infos)
        {
            foreach (LinkPersistInfo info in infos)
            {
                Add(info);
            }
        }

        protected override void InsertItem(int index, LinkPersistInfo info)
        {
            base.InsertItem(index, info);
            if (info.Item != null)
            {
                info.Link = info.CreateLink(mHolder);
                mHolder.ItemLinks.Add(info.Link);
            }
        }

        protected override void RemoveItem(int index)
        {
            LinkPersistInfo info = this[index];
            base.RemoveItem(index);
            if (info.Link != null)
            {
                mHolder.ItemLinks.Remove(info.Link);
                info.Link = null;
            }
        }

        protected override void SetItem(int index, LinkPersistInfo info)
        {
            RemoveItem(index);
            InsertItem(index, info);
        }

        protected override void ClearItems()
        {
            foreach (LinkPersistInfo info in this)
            {
                if (info.Link != null)
                {
                    mHolder.ItemLinks.Remove(info.Link);
                    info.Link = null;
                }
            }
            base.ClearItems();
        }
    }

    /// <summary>Builds WinForms ToolStrip items for links.</summary>
    internal static class BarViewBuilder
    {
        private const int MaxDepth = 12;

        /// <summary>Adds the views of the links to the target (a separator before each BeginGroup link).</summary>
        public static void Build(IList<BarItemLink> links, ToolStripItemCollection target, bool inMenu, int depth)
        {
            if (depth > MaxDepth)
            {
                return;
            }
            foreach (BarItemLink link in links)
            {
                if (link.Item == null)
                {
                    continue;
                }
                List<ToolStripItem> views = link.Item.CreateViews(link, inMenu, depth);
                if (views.Count == 0)
                {
                    continue;
                }
                if (link.BeginGroup && target.Count > 0)
                {
                    // The separator shows and hides with the first view of the link.
                    ToolStripSeparator separator = new ToolStripSeparator();
                    target.Add(separator);
                    BarItemView first = views[0].Tag as BarItemView;
                    if (first != null)
                    {
                        first.Separator = separator;
                        separator.Available = views[0].Available;
                    }
                }
                foreach (ToolStripItem view in views)
                {
                    target.Add(view);
                }
            }
        }

        /// <summary>Forgets and disposes the views in the collection (and in their drop-downs).</summary>
        public static void Release(ToolStripItemCollection items)
        {
            ToolStripItem[] old = new ToolStripItem[items.Count];
            items.CopyTo(old, 0);
            items.Clear();
            foreach (ToolStripItem view in old)
            {
                BarItemView info = view.Tag as BarItemView;
                if (info != null)
                {
                    info.Link.Item.ForgetView(view);
                }
                ToolStripDropDownItem dropDown = view as ToolStripDropDownItem;
                if (dropDown != null && dropDown.HasDropDownItems)
                {
                    Release(dropDown.DropDownItems);
                }
                view.Dispose();
                // Mono's host disposes its control only once the control's window was made.
                ToolStripControlHost host = view as ToolStripControlHost;
                if (host != null)
                {
                    host.Control.Dispose();
                }
            }
        }
    }

    /// <summary>What a ToolStrip item shows: the link, whether it is in a menu, and (for list items) the string index.</summary>
    internal class BarItemView
    {
        internal BarItemView(BarItemLink link, bool inMenu, int index, int depth)
        {
            Link = link;
            InMenu = inMenu;
            Index = index;
            Depth = depth;
        }

        public BarItemLink Link { get; private set; }
        public bool InMenu { get; private set; }
        public int Index { get; private set; }
        internal int Depth { get; private set; }

        /// <summary>The separator put before the view for a BeginGroup link, if any.</summary>
        internal ToolStripSeparator Separator { get; set; }
    }
}
