// Stand-in for the host application's framework: small DevExpress helpers (bar item visibility, layout item locking).
using System.Drawing;
using DevExpress.XtraBars;
using DevExpress.XtraLayout;

namespace OblaVo.Bacchus.Common.UI.DevX
{
    /// <summary>Converts plain values to DevExpress property values.</summary>
    public static class DXPropertyConverter
    {
        /// <summary>Always for true, Never for false.</summary>
        public static BarItemVisibility BoollToBarItemVisibility(bool visible)
        {
            return visible ? BarItemVisibility.Always : BarItemVisibility.Never;
        }
    }

    /// <summary>Helpers for the items of a layout control.</summary>
    public static class XtraLayoutControlHelper
    {
        /// <summary>Locks the item to its current size (locked), or lets it size freely.</summary>
        public static void Lock(BaseLayoutItem item, bool locked)
        {
            if (item == null)
            {
                return;
            }
            if (locked)
            {
                Size size = item.Size;
                item.SizeConstraintsType = SizeConstraintsType.Custom;
                item.MinSize = size;
                item.MaxSize = size;
            }
            else
            {
                item.SizeConstraintsType = SizeConstraintsType.Default;
                item.MinSize = Size.Empty;
                item.MaxSize = Size.Empty;
            }
        }
    }
}
