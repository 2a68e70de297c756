// Stand-in for DevExpress XtraLayout.Utils: the padding/spacing of layout items.
using System;

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Space around a layout item's content (left, right, top, bottom).</summary>
    public struct Padding
    {
        public Padding(int all) : this(all, all, all, all) { }
        public Padding(int left, int right, int top, int bottom) { Left = left; Right = right; Top = top; Bottom = bottom; }
        public int Left { get; set; }
        public int Right { get; set; }
        public int Top { get; set; }
        public int Bottom { get; set; }
        public int Width { get { return Left + Right; } }
        public int Height { get { return Top + Bottom; } }
        public static readonly Padding Empty = new Padding(0);
        public override string ToString() { return Left + "," + Right + "," + Top + "," + Bottom; }
        /// <summary>Reads "left,right,top,bottom".</summary>
        public static Padding Parse(string text)
        {
            string[] p = (text ?? string.Empty).Split(',');
            int l, r, t, b;
            return p.Length == 4 && int.TryParse(p[0], out l) && int.TryParse(p[1], out r) && int.TryParse(p[2], out t) && int.TryParse(p[3], out b) ? new Padding(l, r, t, b) : Empty;
        }
    }

    /// <summary>Whether a layout item shows.</summary>
    public enum LayoutVisibility { Always, Never, OnlyInCustomization, OnlyInRuntime }

    /// <summary>The direction items flow in a group.</summary>
    public enum LayoutType { Vertical, Horizontal }

    /// <summary>Where a caption sits relative to its control.</summary>
    public enum Locations { Default, Left, Top, Right, Bottom }
}

namespace DevExpress.XtraLayout.Utils
{
    /// <summary>Where an item goes relative to another.</summary>
    public enum InsertType { Left, Right, Top, Bottom }
}
