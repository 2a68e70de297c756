// Stand-in for DevExpress Utils.Drawing: a brush cache, painter arguments and the Office 2003 header painter.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace DevExpress.Utils.Drawing
{
    /// <summary>The state of a painted element.</summary>
    [Flags]
    public enum ObjectState
    {
        Normal = 0,
        Hot = 1,
        Pressed = 2,
        Disabled = 4,
        Selected = 8
    }

    /// <summary>A Graphics with cached brushes, disposed with the cache.</summary>
    public class GraphicsCache : IDisposable
    {
        private readonly Graphics mGraphics;
        private readonly Dictionary<Color, SolidBrush> mSolidBrushes = new Dictionary<Color, SolidBrush>();
        private readonly List<Brush> mOtherBrushes = new List<Brush>();

        public GraphicsCache(Graphics graphics)
        {
            mGraphics = graphics;
        }

        public Graphics Graphics
        {
            get { return mGraphics; }
        }

        /// <summary>A solid brush of the colour, made once per cache.</summary>
        public Brush GetSolidBrush(Color color)
        {
            SolidBrush brush;
            if (!mSolidBrushes.TryGetValue(color, out brush))
            {
                brush = new SolidBrush(color);
                mSolidBrushes.Add(color, brush);
            }
            return brush;
        }

        /// <summary>A linear gradient brush over the bounds.</summary>
        public Brush GetGradientBrush(Rectangle bounds, Color color1, Color color2, LinearGradientMode mode)
        {
            if (bounds.Width <= 0 || bounds.Height <= 0)
            {
                return GetSolidBrush(color1);
            }
            Brush brush = new LinearGradientBrush(bounds, color1, color2, mode);
            mOtherBrushes.Add(brush);
            return brush;
        }

        public void Dispose()
        {
            foreach (SolidBrush brush in mSolidBrushes.Values)
            {
                brush.Dispose();
            }
            foreach (Brush brush in mOtherBrushes)
            {
                brush.Dispose();
            }
            mSolidBrushes.Clear();
            mOtherBrushes.Clear();
        }
    }

    /// <summary>What a painter needs to draw one element: bounds, state, cache and painter.</summary>
    public class ObjectInfoArgs
    {
        public ObjectInfoArgs(GraphicsCache cache, Rectangle bounds, ObjectState state)
        {
            Cache = cache;
            Bounds = bounds;
            State = state;
        }

        public Rectangle Bounds { get; set; }
        public ObjectState State { get; set; }
        public GraphicsCache Cache { get; set; }
        public ObjectPainter Paint { get; set; }

        public Graphics Graphics
        {
            get { return Cache == null ? null : Cache.Graphics; }
        }
    }

    /// <summary>Draws an element according to its state.</summary>
    public class ObjectPainter
    {
        /// <summary>Draws the element: the state picks DrawObjectPressed, DrawObjectHot or DrawObjectNormal.</summary>
        public virtual void DrawObject(ObjectInfoArgs e)
        {
            if (e.Paint == null)
            {
                e.Paint = this;
            }
            if ((e.State & ObjectState.Pressed) != 0)
            {
                DrawObjectPressed(e);
            }
            else if ((e.State & ObjectState.Hot) != 0)
            {
                DrawObjectHot(e);
            }
            else
            {
                DrawObjectNormal(e);
            }
        }

        protected virtual void DrawObjectNormal(ObjectInfoArgs e)
        {
            FillRectangle(e.Graphics, e.Cache.GetSolidBrush(SystemColors.Control), e.Bounds);
        }

        protected virtual void DrawObjectHot(ObjectInfoArgs e)
        {
            DrawObjectNormal(e);
        }

        protected virtual void DrawObjectPressed(ObjectInfoArgs e)
        {
            DrawObjectNormal(e);
        }

        public virtual void FillRectangle(Graphics g, Brush brush, Rectangle bounds)
        {
            if (bounds.Width > 0 && bounds.Height > 0)
            {
                g.FillRectangle(brush, bounds);
            }
        }

        public virtual void FillGradientRectangle(Graphics g, Brush brush, Rectangle bounds)
        {
            FillRectangle(g, brush, bounds);
        }
    }

    /// <summary>The parts of an Office 2003 grid whose colours Office2003Colors holds.</summary>
    public enum Office2003GridAppearance
    {
        Header,
        HeaderPressed,
        HeaderHotTracked
    }

    /// <summary>The Office 2003 colour table: the default colours of each grid part.</summary>
    public class Office2003Colors
    {
        private static readonly Office2003Colors mDefault = new Office2003Colors();

        public static Office2003Colors Default
        {
            get { return mDefault; }
        }

        public AppearanceDefault this[Office2003GridAppearance part]
        {
            get
            {
                switch (part)
                {
                    case Office2003GridAppearance.HeaderPressed:
                        return new AppearanceDefault(SystemColors.ControlText, ControlPaint.Dark(SystemColors.Control, 0.1f), SystemColors.ControlDark, SystemColors.Control);
                    case Office2003GridAppearance.HeaderHotTracked:
                        return new AppearanceDefault(SystemColors.ControlText, Color.FromArgb(255, 238, 194), SystemColors.ControlDark, Color.FromArgb(247, 192, 91));
                    default:
                        return new AppearanceDefault(SystemColors.ControlText, SystemColors.ControlLightLight, SystemColors.ControlDark, SystemColors.Control);
                }
            }
        }
    }

    /// <summary>Painter of Office 2003 column headers.</summary>
    public class Office2003HeaderObjectPainter : ObjectPainter
    {
        /// <summary>Painter of an Office 2003 header button: a gradient from the header colours.</summary>
        public class Office2003HeaderButtonObjectPainter : ObjectPainter
        {
            protected override void DrawObjectNormal(ObjectInfoArgs e)
            {
                AppearanceDefault colours = Office2003Colors.Default[Office2003GridAppearance.Header];
                e.Paint.FillGradientRectangle(e.Graphics, e.Cache.GetGradientBrush(e.Bounds, colours.BackColor, colours.BackColor2, LinearGradientMode.Vertical), e.Bounds);
            }

            protected override void DrawObjectHot(ObjectInfoArgs e)
            {
                AppearanceDefault colours = Office2003Colors.Default[Office2003GridAppearance.HeaderHotTracked];
                e.Paint.FillGradientRectangle(e.Graphics, e.Cache.GetGradientBrush(e.Bounds, colours.BackColor, colours.BackColor2, LinearGradientMode.Vertical), e.Bounds);
            }

            protected override void DrawObjectPressed(ObjectInfoArgs e)
            {
                AppearanceDefault colours = Office2003Colors.Default[Office2003GridAppearance.HeaderPressed];
                e.Paint.FillRectangle(e.Graphics, e.Cache.GetSolidBrush(colours.BackColor), e.Bounds);
            }
        }
    }
}
