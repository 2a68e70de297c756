// Stand-in for DevExpress XtraLayout.HitInfo: which layout item lies under a point.
using System;
using System.Drawing;

namespace DevExpress.XtraLayout.HitInfo
{
    /// <summary>The part of a layout item at a point.</summary>
    public enum LayoutItemHitTest { None, Item, TextArea, ControlsArea, HSizing, VSizing }

    /// <summary>The layout item under a point.</summary>
    public class BaseLayoutItemHitInfo
    {
        public BaseLayoutItemHitInfo(BaseLayoutItem item, Point hitPoint) { Item = item; HitPoint = hitPoint; }
        public BaseLayoutItem Item { get; private set; }
        public Point HitPoint { get; private set; }
        public LayoutItemHitTest HitType { get; set; }
        public bool IsGroup { get { return Item is LayoutGroup; } }
        public bool IsTabbedGroup { get { return Item is TabbedControlGroup; } }
        public bool IsLastRow { get; set; }
    }
}
