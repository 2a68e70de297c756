// Stand-in for DevExpress XtraBars: dock controls, the form-edge and standalone places where bars stand.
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
        public IList<Bar> Bars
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
            int position = 0;
            foreach (Bar bar in mBars)
            {
                ToolStrip strip = bar.ToolStrip;
                if (strip == null || !bar.Visible)
                {
                    continue;
                }
                if (vertical)
                {
                    Size preferred = strip.GetPreferredSize(new Size(0, ClientSize.Height));
                    int width = System.Math.Max(preferred.Width, 24);
                    strip.SetBounds(position, 0, width, ClientSize.Height);
                    position += width;
                }
                else
                {
                    Size preferred = strip.GetPreferredSize(new Size(ClientSize.Width, 0));
                    int height = System.Math.Max(preferred.Height, 24);
                    strip.SetBounds(0, position, ClientSize.Width, height);
                    position += height;
                }
            }
            if (!FitsBars)
            {
                return;
            }
            if (vertical && Width != position)
            {
                Width = position;
            }
            else if (!vertical && Height != position)
            {
                Height = position;
            }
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

        /// <summary>Docked to an edge it takes its bars' size; otherwise it keeps the size it was given.</summary>
        protected override bool FitsBars
        {
            get
            {
                return mIsVertical ? Dock == DockStyle.Left || Dock == DockStyle.Right : Dock == DockStyle.Top || Dock == DockStyle.Bottom;
            }
        }
    }
}
