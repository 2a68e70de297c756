// Stand-in for DevExpress XtraBars: option enums, shortcuts, categories and the click event data of bar items.
using System;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>When a bar item is shown.</summary>
    public enum BarItemVisibility
    {
        Always,
        Never,
        OnlyInCustomizing,
        OnlyInRuntime
    }

    /// <summary>Where a bar is docked.</summary>
    public enum BarDockStyle
    {
        None,
        Left,
        Top,
        Right,
        Bottom,
        Standalone
    }

    /// <summary>Where a bar may be docked.</summary>
    [Flags]
    public enum BarCanDockStyle
    {
        None = 0,
        Floating = 1,
        Left = 2,
        Top = 4,
        Right = 8,
        Bottom = 16,
        Standalone = 32,
        All = 63
    }

    /// <summary>The kind of a bar button: plain, check (toggles Down) or drop-down.</summary>
    public enum BarButtonStyle
    {
        Default,
        Check,
        DropDown,
        CheckDropDown
    }

    /// <summary>Whether an item shows its caption, its image or both.</summary>
    public enum BarItemPaintStyle
    {
        Standard,
        Caption,
        CaptionInMenu,
        CaptionGlyph
    }

    /// <summary>Which link settings override the item's own.</summary>
    [Flags]
    public enum BarLinkUserDefines
    {
        None = 0,
        Caption = 1,
        Glyph = 2,
        PaintStyle = 4,
        Width = 8,
        KeyTip = 16
    }

    /// <summary>Which side of a bar an item link sits on.</summary>
    public enum BarItemLinkAlignment
    {
        Default,
        Left,
        Right
    }

    /// <summary>A bar item's keyboard shortcut.</summary>
    public class BarShortcut : KeyShortcut
    {
        public BarShortcut() : base(Keys.None)
        {
        }

        public BarShortcut(Keys key) : base(key)
        {
        }
    }

    /// <summary>A named group of bar items (items refer to it by CategoryGuid).</summary>
    public class BarManagerCategory
    {
        public BarManagerCategory(string name, Guid guid)
        {
            Name = name;
            Guid = guid;
        }

        public string Name { get; set; }
        public Guid Guid { get; set; }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>Data of ItemClick: the item clicked and the link through which it was clicked.</summary>
    public class ItemClickEventArgs : EventArgs
    {
        private readonly BarItem mItem;
        private readonly BarItemLink mLink;

        public ItemClickEventArgs(BarItem item, BarItemLink link)
        {
            mItem = item;
            mLink = link;
        }

        public BarItem Item
        {
            get { return mItem; }
        }

        public BarItemLink Link
        {
            get { return mLink; }
        }
    }

    public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

    /// <summary>Data of ListItemClick: the index of the string clicked in a BarListItem.</summary>
    public class ListItemClickEventArgs : EventArgs
    {
        public ListItemClickEventArgs(BarListItem item, int index)
        {
            Item = item;
            Index = index;
        }

        public BarListItem Item { get; private set; }
        public int Index { get; private set; }
    }

    public delegate void ListItemClickEventHandler(object sender, ListItemClickEventArgs e);
}
