// Stand-in for DevExpress XtraGrid.Drawing: what the grid's custom-draw events hand over for headers and row indicators, and the painters that draw them.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.XtraGrid.Columns;

namespace DevExpress.XtraGrid.Drawing
{
    /// <summary>What draws a column header: bounds, caption, appearance and the inner elements (sort glyph).</summary>
    public class GridColumnInfoArgs : ObjectInfoArgs
    {
        public GridColumnInfoArgs(GraphicsCache cache, Rectangle bounds, GridColumn column, string caption)
            : base(cache, bounds, ObjectState.Normal)
        {
            Column = column;
            Caption = caption ?? string.Empty;
            Appearance = new AppearanceObject();
            InnerElements = new DrawElementInfoCollection();
        }

        public GridColumn Column { get; private set; }
        public string Caption { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public DrawElementInfoCollection InnerElements { get; private set; }
        public ColumnSortOrder SortOrder { get; set; }
    }

    /// <summary>What draws a row indicator: bounds, text and image.</summary>
    public class IndicatorObjectInfoArgs : ObjectInfoArgs
    {
        public IndicatorObjectInfoArgs(GraphicsCache cache, Rectangle bounds)
            : base(cache, bounds, ObjectState.Normal)
        {
            DisplayText = string.Empty;
            ImageIndex = -1;
            Appearance = new AppearanceObject();
        }

        public string DisplayText { get; set; }
        public int ImageIndex { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public bool IsRowIndicator { get; set; } = true;
    }

    /// <summary>An element drawn inside another (a header's sort glyph).</summary>
    public class DrawElementInfo
    {
        public DrawElementInfo(ObjectPainter painter, ObjectInfoArgs info) { ElementPainter = painter; ElementInfo = info; Visible = true; }
        public ObjectPainter ElementPainter { get; private set; }
        public ObjectInfoArgs ElementInfo { get; private set; }
        public bool Visible { get; set; }
    }

    /// <summary>The inner elements of a drawn object.</summary>
    public class DrawElementInfoCollection : List<DrawElementInfo>
    {
        /// <summary>Draws each visible element with the owner's cache, shifted by the offset.</summary>
        public void DrawObjects(ObjectInfoArgs owner, GraphicsCache cache, Point offset)
        {
            foreach (DrawElementInfo e in this)
            {
                if (!e.Visible) continue;
                e.ElementInfo.Cache = cache;
                Rectangle b = e.ElementInfo.Bounds;
                e.ElementInfo.Bounds = new Rectangle(b.X + offset.X, b.Y + offset.Y, b.Width, b.Height);
                e.ElementPainter.DrawObject(e.ElementInfo);
                e.ElementInfo.Bounds = b;
            }
        }
    }

    /// <summary>Draws a column header: background, border and caption.</summary>
    public class GridHeaderPainter : ObjectPainter
    {
        /// <summary>
        /// This painter only fills the bounds, draws a flat border and writes the caption, always
        /// in system colours apart from the appearance it is given. It never draws InnerElements,
        /// so no sort glyph shows, and it uses no skin, while the DevExpress header painter draws
        /// both.
        /// </summary>
        protected override void DrawObjectNormal(ObjectInfoArgs e)
        {
            Rectangle r = e.Bounds;
            GridColumnInfoArgs info = e as GridColumnInfoArgs;
            Color back = info != null && info.Appearance.Options.UseBackColor ? info.Appearance.BackColor : SystemColors.Control;
            FillRectangle(e.Graphics, e.Cache.GetSolidBrush(back), r);
            ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (info != null && info.Caption.Length > 0)
            {
                Font font = info.Appearance.Options.UseFont ? info.Appearance.Font : Control.DefaultFont;
                Color fore = info.Appearance.Options.UseForeColor ? info.Appearance.ForeColor : SystemColors.ControlText;
                TextRenderer.DrawText(e.Graphics, info.Caption, font, new Rectangle(r.X + 3, r.Y, r.Width - 6, r.Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            }
        }
    }

    /// <summary>Draws a sort glyph (an up or down triangle).</summary>
    public class SortGlyphPainter : ObjectPainter
    {
        public ColumnSortOrder SortOrder { get; set; }

        protected override void DrawObjectNormal(ObjectInfoArgs e)
        {
            if (SortOrder == ColumnSortOrder.None) return;
            Rectangle r = e.Bounds;
            int cx = r.X + r.Width / 2, cy = r.Y + r.Height / 2;
            Point[] pts = SortOrder == ColumnSortOrder.Ascending
                ? new[] { new Point(cx - 4, cy + 2), new Point(cx + 4, cy + 2), new Point(cx, cy - 2) }
                : new[] { new Point(cx - 4, cy - 2), new Point(cx + 4, cy - 2), new Point(cx, cy + 2) };
            e.Graphics.FillPolygon(e.Cache.GetSolidBrush(SystemColors.ControlDarkDark), pts);
        }
    }

    /// <summary>Draws a row indicator: background, border and text.</summary>
    public class IndicatorObjectPainter : ObjectPainter
    {
        /// <summary>
        /// The background and text colour are always fixed system colours here, and ImageIndex is
        /// never read. The DevExpress indicator painter draws the indicator image, such as the
        /// focused-row arrow, and follows the skin.
        /// </summary>
        protected override void DrawObjectNormal(ObjectInfoArgs e)
        {
            Rectangle r = e.Bounds;
            IndicatorObjectInfoArgs info = e as IndicatorObjectInfoArgs;
            FillRectangle(e.Graphics, e.Cache.GetSolidBrush(SystemColors.Control), r);
            ControlPaint.DrawBorder(e.Graphics, r, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            if (info != null && info.DisplayText.Length > 0)
            {
                Font font = info.Appearance.Options.UseFont ? info.Appearance.Font : Control.DefaultFont;
                TextRenderer.DrawText(e.Graphics, info.DisplayText, font, new Rectangle(r.X + 2, r.Y, r.Width - 4, r.Height), SystemColors.ControlText, TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
            }
        }
    }
}
