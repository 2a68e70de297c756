/*
 * Paints Office 2003 style grid column header buttons with a fade strip at the bottom. A pressed
 * header is a single solid fill in the pressed header color. A normal or hot header is split into
 * a body filled with the header back color and a 4-pixel strip below it. Only that strip changes
 * with the hot state.
 */
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Drawing2D;

namespace OblaVo.Bacchus.Windows.Occurrences.RiskAssessmentTemplates
{
    public class MyOffice2003HeaderButtonObjectPainter : Office2003HeaderObjectPainter.Office2003HeaderButtonObjectPainter
    {
        // Fields
        private const int FadeHeight = 4;

        protected override void DrawObjectPressed(DevExpress.Utils.Drawing.ObjectInfoArgs e)
        {
            Rectangle bounds = e.Bounds;
            AppearanceDefault def = Office2003Colors.Default[Office2003GridAppearance.HeaderPressed];
            Color backColor = def.BackColor;
            e.Paint.FillRectangle(e.Graphics, e.Cache.GetSolidBrush(backColor), bounds);
        }

        protected override void DrawObjectNormal(ObjectInfoArgs e)
        {
            Rectangle bounds = e.Bounds;
            // With a 100x24 header at (0,0), the body becomes 101x20, and the strip below it
            // covers y 20 to 24 at the same width.
            bounds.Width += 1;
            bounds.Height -= 4;
            AppearanceDefault def = Office2003Colors.Default[Office2003GridAppearance.Header];
            e.Paint.FillRectangle(e.Graphics, e.Cache.GetSolidBrush(def.BackColor), bounds);
            bounds.Y = bounds.Bottom;
            bounds.Height = 4;
            if (e.State == ObjectState.Hot)
            {
                AppearanceDefault def2 = Office2003Colors.Default[Office2003GridAppearance.HeaderHotTracked];
                e.Paint.FillGradientRectangle(e.Graphics, e.Cache.GetGradientBrush(bounds, def.BackColor, def.BackColor2, LinearGradientMode.Vertical), bounds);
                // Narrowing by one pixel per side leaves a 1-pixel edge of the plain header
                // gradient on each side of the hot-tracked gradient, e.g. x 1 to 100 for a
                // 101-wide strip.
                bounds.Inflate(-1, 0);
                e.Paint.FillGradientRectangle(e.Graphics, e.Cache.GetGradientBrush(bounds, def2.BackColor, def2.BackColor2, LinearGradientMode.Vertical), bounds);
            }
            else
            {
                // Outside the hot state the strip fades from BackColor2 to a shade 5% darker.
                e.Paint.FillGradientRectangle(e.Graphics, e.Cache.GetGradientBrush(bounds, def.BackColor2, ControlPaint.Dark(def.BackColor2, 0.05f), LinearGradientMode.Vertical), bounds);
            }
            // Its vertical span starts 3 pixels below the top and ends where the strip begins: a
            // 24-high header gives Y+3 with height 17.
            bounds = new Rectangle(e.Bounds.X, e.Bounds.Y + 3, 0, (e.Bounds.Height - 4) - 3);
            e.Paint.FillRectangle(e.Graphics, e.Cache.GetSolidBrush(Color.White), bounds);
        }
    }
}
