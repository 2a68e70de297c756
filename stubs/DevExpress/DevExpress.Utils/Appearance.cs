// Stand-in for DevExpress Utils: appearance objects (colours, font, text options) of controls and their parts.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using DevExpress.Utils.Drawing;

namespace DevExpress.Utils
{
    /// <summary>Which appearance settings are in force rather than inherited.</summary>
    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseForeColor { get; set; }
        public bool UseBorderColor { get; set; }
        public bool UseFont { get; set; }
        public bool UseImage { get; set; }
        public bool UseTextOptions { get; set; }

        /// <summary>Clears every Use flag.</summary>
        public void Reset()
        {
            UseBackColor = UseForeColor = UseBorderColor = UseFont = UseImage = UseTextOptions = false;
        }

        public void Assign(AppearanceOptions source)
        {
            UseBackColor = source.UseBackColor;
            UseForeColor = source.UseForeColor;
            UseBorderColor = source.UseBorderColor;
            UseFont = source.UseFont;
            UseImage = source.UseImage;
            UseTextOptions = source.UseTextOptions;
        }
    }

    /// <summary>Text layout options: alignment, wrapping and trimming. Setting an alignment turns the owner's UseTextOptions on.</summary>
    public class TextOptions
    {
        private HorzAlignment mHAlignment;
        private VertAlignment mVAlignment;

        internal event EventHandler Changed;

        public HorzAlignment HAlignment { get { return mHAlignment; } set { mHAlignment = value; if (Changed != null) Changed(this, EventArgs.Empty); } }
        public VertAlignment VAlignment { get { return mVAlignment; } set { mVAlignment = value; if (Changed != null) Changed(this, EventArgs.Empty); } }
        public WordWrap WordWrap { get; set; }
        public Trimming Trimming { get; set; }

        public void Reset()
        {
            mHAlignment = HorzAlignment.Default;
            mVAlignment = VertAlignment.Default;
            WordWrap = WordWrap.Default;
            Trimming = Trimming.Default;
        }

        public void Assign(TextOptions source)
        {
            mHAlignment = source.HAlignment;
            mVAlignment = source.VAlignment;
            WordWrap = source.WordWrap;
            Trimming = source.Trimming;
        }

        /// <summary>The WinForms content alignment matching these options.</summary>
        public ContentAlignment GetContentAlignment()
        {
            int column = HAlignment == HorzAlignment.Center ? 1 : HAlignment == HorzAlignment.Far ? 2 : 0;
            int row = VAlignment == VertAlignment.Top ? 0 : VAlignment == VertAlignment.Bottom ? 2 : 1;
            return (ContentAlignment)(1 << (row * 4 + column));
        }
    }

    /// <summary>The look of a control or of one of its parts. Setting a value also turns its Use option on.</summary>
    public class AppearanceObject
    {
        private Color mBackColor = Color.Empty;
        private Color mBackColor2 = Color.Empty;
        private Color mForeColor = Color.Empty;
        private Color mBorderColor = Color.Empty;
        private Font mFont;
        private Image mImage;
        private LinearGradientMode mGradientMode = LinearGradientMode.Horizontal;
        private readonly AppearanceOptions mOptions = new AppearanceOptions();
        private readonly TextOptions mTextOptions = new TextOptions();

        /// <summary>Raised when a colour, the font or the image changes.</summary>
        public event EventHandler Changed;

        public AppearanceObject()
        {
            mTextOptions.Changed += delegate { mOptions.UseTextOptions = true; OnChanged(); };
        }

        public Color BackColor
        {
            get { return mBackColor; }
            set { mBackColor = value; mOptions.UseBackColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BackColor2
        {
            get { return mBackColor2; }
            set { mBackColor2 = value; OnChanged(); }
        }

        public Color ForeColor
        {
            get { return mForeColor; }
            set { mForeColor = value; mOptions.UseForeColor = !value.IsEmpty; OnChanged(); }
        }

        public Color BorderColor
        {
            get { return mBorderColor; }
            set { mBorderColor = value; mOptions.UseBorderColor = !value.IsEmpty; OnChanged(); }
        }

        /// <summary>The font; the default control font when none was set.</summary>
        public Font Font
        {
            get { return mFont ?? System.Windows.Forms.Control.DefaultFont; }
            set { mFont = value; mOptions.UseFont = value != null; OnChanged(); }
        }

        public Image Image
        {
            get { return mImage; }
            set { mImage = value; mOptions.UseImage = value != null; OnChanged(); }
        }

        public LinearGradientMode GradientMode
        {
            get { return mGradientMode; }
            set { mGradientMode = value; OnChanged(); }
        }

        public AppearanceOptions Options
        {
            get { return mOptions; }
        }

        public TextOptions TextOptions
        {
            get { return mTextOptions; }
        }

        /// <summary>Returns every setting to its default.</summary>
        public virtual void Reset()
        {
            mBackColor = mBackColor2 = mForeColor = mBorderColor = Color.Empty;
            mFont = null;
            mImage = null;
            mGradientMode = LinearGradientMode.Horizontal;
            mOptions.Reset();
            mTextOptions.Reset();
            OnChanged();
        }

        /// <summary>Copies every setting of another appearance.</summary>
        public virtual void Assign(AppearanceObject source)
        {
            if (source == null)
            {
                return;
            }
            mBackColor = source.mBackColor;
            mBackColor2 = source.mBackColor2;
            mForeColor = source.mForeColor;
            mBorderColor = source.mBorderColor;
            mFont = source.mFont;
            mImage = source.mImage;
            mGradientMode = source.mGradientMode;
            mOptions.Assign(source.mOptions);
            mTextOptions.Assign(source.mTextOptions);
            OnChanged();
        }

        /// <summary>The brush of the text colour (black when none was set).</summary>
        public Brush GetForeBrush(GraphicsCache cache)
        {
            return cache.GetSolidBrush(mForeColor.IsEmpty ? SystemColors.ControlText : mForeColor);
        }

        /// <summary>
        /// Draws text turned by the angle (degrees, clockwise on the screen) about the top-left corner of the bounds.
        /// The text runs along the bounds' height and, as at 270 degrees, ends at that corner (at 90 it starts there),
        /// so at right angles it fills the bounds and at 315 it rises to the corner.
        /// </summary>
        public void DrawVString(GraphicsCache cache, string text, Font font, Brush foreBrush, Rectangle bounds, StringFormat strFormat, int angle)
        {
            Graphics g = cache.Graphics;
            GraphicsState state = g.Save();
            try
            {
                g.TranslateTransform(bounds.X, bounds.Y);
                g.RotateTransform(angle);
                RectangleF box = angle == 90 ? new RectangleF(0, -bounds.Width, bounds.Height, bounds.Width) : new RectangleF(-bounds.Height, 0, bounds.Height, bounds.Width);
                g.DrawString(text ?? string.Empty, font ?? Font, foreBrush, box, strFormat);
            }
            finally
            {
                g.Restore(state);
            }
        }

        /// <summary>Applies the settings in force to a WinForms control.</summary>
        public void ApplyTo(System.Windows.Forms.Control control)
        {
            if (control == null)
            {
                return;
            }
            if (mOptions.UseBackColor && !mBackColor.IsEmpty)
            {
                control.BackColor = mBackColor;
            }
            if (mOptions.UseForeColor && !mForeColor.IsEmpty)
            {
                control.ForeColor = mForeColor;
            }
            if (mOptions.UseFont && mFont != null)
            {
                control.Font = mFont;
            }
        }

        protected void OnChanged()
        {
            if (Changed != null)
            {
                Changed(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>An appearance that designer code creates for editor buttons and other parts.</summary>
    public class SerializableAppearanceObject : AppearanceObject
    {
    }

    /// <summary>A set of default colours for a painted element.</summary>
    public class AppearanceDefault
    {
        public AppearanceDefault()
        {
        }

        public AppearanceDefault(Color foreColor, Color backColor, Color borderColor, Color backColor2)
        {
            ForeColor = foreColor;
            BackColor = backColor;
            BorderColor = borderColor;
            BackColor2 = backColor2;
        }

        public Color ForeColor { get; set; }
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public Color BorderColor { get; set; }
    }
}
