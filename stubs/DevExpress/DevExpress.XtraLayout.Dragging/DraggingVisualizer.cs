// Stand-in for DevExpress XtraLayout.Dragging: DraggingVisualizer, which marks where a dragged item would drop in a layout.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils.Controls;

namespace DevExpress.XtraLayout.Dragging
{
    /// <summary>Shows a drop marker over the layout item under the pointer while something is dragged over a layout.</summary>
    public class DraggingVisualizer
    {
        private readonly LayoutControl mOwner;
        private Rectangle mMarker = Rectangle.Empty;

        public DraggingVisualizer(LayoutControl owner)
        {
            mOwner = owner;
            if (owner != null) owner.Paint += OnOwnerPaint;
        }

        /// <summary>The item the pointer was last over (null when none).</summary>
        public BaseLayoutItem HotItem { get; private set; }

        /// <summary>Follows a drag event (Enter, MouseMove, Leave) from the layout's drag handlers.</summary>
        public void ProcessMessageFromDesigner(EventType eventType, MouseEventArgs e)
        {
            if (mOwner == null) return;
            if (eventType == EventType.Leave || e == null)
            {
                Reset();
                return;
            }
            Point p = new Point(e.X, e.Y);
            HotItem = mOwner.CalcHitInfo(p).Item;
            Rectangle old = mMarker;
            if (HotItem != null && HotItem != mOwner.Root)
            {
                Rectangle b = HotItem.ViewBounds;
                mMarker = p.Y > b.Y + b.Height / 2 ? new Rectangle(b.X, b.Bottom - 2, b.Width, 3) : new Rectangle(b.X, b.Y, b.Width, 3);
            }
            else
            {
                mMarker = Rectangle.Empty;
            }
            if (old != mMarker) mOwner.Invalidate();
        }

        /// <summary>Removes the marker.</summary>
        public void Reset()
        {
            HotItem = null;
            if (mMarker != Rectangle.Empty)
            {
                mMarker = Rectangle.Empty;
                if (mOwner != null) mOwner.Invalidate();
            }
        }

        private void OnOwnerPaint(object sender, PaintEventArgs e)
        {
            if (mMarker != Rectangle.Empty) e.Graphics.FillRectangle(Brushes.RoyalBlue, mMarker);
        }
    }
}
