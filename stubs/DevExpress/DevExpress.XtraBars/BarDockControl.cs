// Stand-in for DevExpress XtraBars: dock controls, the form-edge and standalone places where bars stand.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// A place along a form edge (its Dock) where the manager puts the bars of that DockStyle, one row each,
    /// ordered by DockRow and DockCol; it sizes itself to its bars.
    /// </summary>
    public class BarDockControl : Control
    {
        private readonly List<Bar> mBars = new List<Bar>();
        private BarManager mManager;
        private bool mInLayout;

        public BarDockControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            TabStop = false;
        }

        public BarManager Manager
        {
            get { return mManager; }
            set
            {
                if (mManager == value)
                {
                    return;
                }
                mManager = value;
                if (value != null && !value.DockControls.Contains(this))
                {
                    value.DockControls.Add(this);
                }
            }
        }

        /// <summary>The bars standing here, in order.</summary>
        internal IList<Bar> Bars
        {
            get { return mBars.AsReadOnly(); }
        }

        /// <summary>True when the bars stand upright here.</summary>
        protected virtual bool IsVerticalLayout
        {
            get { return Dock == DockStyle.Left || Dock == DockStyle.Right; }
        }

        /// <summary>True when the control takes the size of its bars.</summary>
        protected virtual bool FitsBars
        {
            get { return true; }
        }

        internal void AddBar(Bar bar)
        {
            if (!mBars.Contains(bar))
            {
                mBars.Add(bar);
            }
            if (bar.ToolStrip != null && bar.ToolStrip.Parent != this)
            {
                Controls.Add(bar.ToolStrip);
            }
        }

        internal void RemoveBar(Bar bar)
        {
            mBars.Remove(bar);
            if (bar.ToolStrip != null && bar.ToolStrip.Parent == this)
            {
                Controls.Remove(bar.ToolStrip);
            }
        }

        /// <summary>Orders the bars by row and column and lays them out.</summary>
        internal void ArrangeBars()
        {
            mBars.Sort(delegate(Bar a, Bar b)
            {
                int byRow = a.DockRow.CompareTo(b.DockRow);
                return byRow != 0 ? byRow : a.DockCol.CompareTo(b.DockCol);
            });
            PerformLayout();
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (mInLayout)
            {
                return;
            }
            mInLayout = true;
            try
            {
                LayoutBars();
            }
            finally
            {
                mInLayout = false;
            }
        }

        private void LayoutBars()
        {
            bool vertical = IsVerticalLayout;
            List<KeyValuePair<ToolStrip, Size>> strips = new List<KeyValuePair<ToolStrip, Size>>();
            int across = 0;
            int along = 0;
            foreach (Bar bar in mBars)
            {
                ToolStrip strip = bar.ToolStrip;
                if (strip == null || !bar.Visible)
                {
                    continue;
                }
                Size needed = ContentSize(strip, vertical);
                strips.Add(new KeyValuePair<ToolStrip, Size>(strip, needed));
                across += vertical ? needed.Width : needed.Height;
                along = Math.Max(along, vertical ? needed.Height : needed.Width);
            }
            if (FitsBars)
            {
                // An empty one is hidden, not only of no size: Mono never restacks a window of no size, so the controls added after it would stand above all others.
                Visible = strips.Count > 0;
                if (vertical && Width != across)
                {
                    int grown = across - Width;
                    Rectangle before = Bounds;
                    Width = across;
                    MakeRoom(before, grown);
                }
                else if (!vertical && Height != across)
                {
                    Height = across;
                }
            }
            else
            {
                GrowIntoFreeRoom(vertical ? across : along, vertical ? along : across);
                // A bar whose items still do not fit becomes one menu button, so every command stays in reach.
                for (int i = 0; i < strips.Count; i++)
                {
                    Bar bar = (Bar)strips[i].Key.Tag;
                    Size needed = strips[i].Value;
                    bool fits = vertical ? needed.Width <= ClientSize.Width + 1 && needed.Height <= ClientSize.Height + 1 : needed.Width <= ClientSize.Width + 1;
                    if (!fits && !bar.Compact)
                    {
                        bar.Compact = true;
                        bar.BuildStrip();
                        strips[i] = new KeyValuePair<ToolStrip, Size>(bar.ToolStrip, ContentSize(bar.ToolStrip, false));
                    }
                }
            }
            // Each bar takes one row (or column) across the control; items that do not fit go to its overflow.
            int position = 0;
            foreach (KeyValuePair<ToolStrip, Size> pair in strips)
            {
                if (vertical)
                {
                    pair.Key.SetBounds(position, 0, pair.Value.Width, ClientSize.Height);
                    position += pair.Value.Width;
                }
                else
                {
                    pair.Key.SetBounds(0, position, ClientSize.Width, pair.Value.Height);
                    position += pair.Value.Height;
                }
            }
        }

        /// <summary>
        /// A dock control placed freely keeps its size, but grows when its bars need more room: away from the edge
        /// it is anchored to, and only into room that no sibling control takes. What still does not fit goes to
        /// the strip's overflow.
        /// </summary>
        private void GrowIntoFreeRoom(int width, int height)
        {
            if ((width <= Width && height <= Height) || Parent == null)
            {
                return;
            }
            bool growLeft = (Anchor & AnchorStyles.Right) != 0 && (Anchor & AnchorStyles.Left) == 0;
            bool growUp = (Anchor & AnchorStyles.Bottom) != 0 && (Anchor & AnchorStyles.Top) == 0;
            int minLeft = 0;
            int maxRight = Parent.ClientSize.Width;
            int minTop = 0;
            int maxBottom = Parent.ClientSize.Height;
            foreach (Control sibling in Parent.Controls)
            {
                if (sibling == this || !sibling.Visible || sibling is BarDockControl && sibling.Dock != DockStyle.None)
                {
                    continue;
                }
                Rectangle other = sibling.Bounds;
                if (other.Top < Bottom && other.Bottom > Top)
                {
                    if (other.Right <= Left)
                    {
                        minLeft = Math.Max(minLeft, other.Right + 2);
                    }
                    else if (other.Left >= Right)
                    {
                        maxRight = Math.Min(maxRight, other.Left - 2);
                    }
                }
                if (other.Left < Right && other.Right > Left)
                {
                    if (other.Bottom <= Top)
                    {
                        minTop = Math.Max(minTop, other.Bottom + 2);
                    }
                    else if (other.Top >= Bottom)
                    {
                        maxBottom = Math.Min(maxBottom, other.Top - 2);
                    }
                }
            }
            Rectangle bounds = Bounds;
            if (width > bounds.Width)
            {
                if (growLeft)
                {
                    int left = Math.Max(minLeft, bounds.Right - width);
                    bounds = Rectangle.FromLTRB(Math.Min(left, bounds.Left), bounds.Top, bounds.Right, bounds.Bottom);
                }
                else
                {
                    int right = Math.Min(maxRight, bounds.Left + width);
                    bounds = Rectangle.FromLTRB(bounds.Left, bounds.Top, Math.Max(right, bounds.Right), bounds.Bottom);
                }
            }
            if (height > bounds.Height)
            {
                if (growUp)
                {
                    int top = Math.Max(minTop, bounds.Bottom - height);
                    bounds = Rectangle.FromLTRB(bounds.Left, Math.Min(top, bounds.Top), bounds.Right, bounds.Bottom);
                }
                else
                {
                    int bottom = Math.Min(maxBottom, bounds.Top + height);
                    bounds = Rectangle.FromLTRB(bounds.Left, bounds.Top, bounds.Right, Math.Max(bottom, bounds.Bottom));
                }
            }
            if (bounds != Bounds)
            {
                Bounds = bounds;
            }
        }

        /// <summary>
        /// A standalone dock control at a side edge that grows (its bars show captions where the designer's had images) narrows
        /// the controls beside it that are anchored to that edge, so they stay clear of it as the designer laid them out.
        /// </summary>
        private void MakeRoom(Rectangle before, int grown)
        {
            if (Parent == null || !(this is StandaloneBarDockControl) || (Dock != DockStyle.Left && Dock != DockStyle.Right))
            {
                return;
            }
            AnchorStyles edge = Dock == DockStyle.Right ? AnchorStyles.Right : AnchorStyles.Left;
            foreach (Control sibling in Parent.Controls)
            {
                Rectangle other = sibling.Bounds;
                bool beside = Dock == DockStyle.Right ? other.Right <= before.Left : other.Left >= before.Right;
                if (sibling == this || sibling.Dock != DockStyle.None || (sibling.Anchor & edge) == 0 || !beside || other.Top >= before.Bottom || other.Bottom <= before.Top)
                {
                    continue;
                }
                if ((sibling.Anchor & (AnchorStyles.Left | AnchorStyles.Right)) != (AnchorStyles.Left | AnchorStyles.Right))
                {
                    sibling.Left += Dock == DockStyle.Right ? -grown : grown;
                }
                else
                {
                    sibling.SetBounds(Dock == DockStyle.Right ? other.Left : other.Left + grown, other.Top, other.Width - grown, other.Height);
                }
            }
        }

        /// <summary>The room the strip's visible items need: along the strip, their sizes added; across, the largest.</summary>
        private static Size ContentSize(ToolStrip strip, bool vertical)
        {
            int along = strip.Padding.Horizontal + 4;
            int across = 0;
            foreach (ToolStripItem item in strip.Items)
            {
                if (!item.Available)
                {
                    continue;
                }
                Size size = item.AutoSize ? item.GetPreferredSize(Size.Empty) : item.Size;
                if (vertical)
                {
                    along += size.Height + item.Margin.Vertical;
                    across = Math.Max(across, size.Width + item.Margin.Horizontal);
                }
                else
                {
                    along += size.Width + item.Margin.Horizontal;
                    across = Math.Max(across, size.Height + item.Margin.Vertical);
                }
            }
            across = Math.Max(across + (vertical ? strip.Padding.Horizontal : strip.Padding.Vertical) + 2, 24);
            return vertical ? new Size(across, along) : new Size(along, across);
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
            PerformLayout();
        }
    }

    /// <summary>A dock control placed anywhere on the form; bars with DockStyle Standalone name it.</summary>
    public class StandaloneBarDockControl : BarDockControl
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();
        private bool mIsVertical;

        public StandaloneBarDockControl()
        {
            mAppearance.Changed += delegate { mAppearance.ApplyTo(this); };
        }

        public bool IsVertical
        {
            get { return mIsVertical; }
            set { mIsVertical = value; PerformLayout(); }
        }

        public bool AutoSizeInLayoutControl { get; set; }

        public AppearanceObject Appearance
        {
            get { return mAppearance; }
        }

        protected override bool IsVerticalLayout
        {
            get { return mIsVertical; }
        }

        /// <summary>Docked to an edge it takes its bars' size once it has bars; otherwise it keeps the size it was given.</summary>
        protected override bool FitsBars
        {
            get
            {
                return Bars.Count > 0 && (mIsVertical ? Dock == DockStyle.Left || Dock == DockStyle.Right : Dock == DockStyle.Top || Dock == DockStyle.Bottom);
            }
        }
    }
}
