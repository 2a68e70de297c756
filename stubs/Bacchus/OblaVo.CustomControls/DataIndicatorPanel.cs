// Stand-in for the host application's custom controls: a row of icons telling what an object has (notes, errors...).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace OblaVo.CustomControls
{
    /// <summary>An icon shown when a property of the data source has a value.</summary>
    public class PropertyIndicator
    {
        public PropertyIndicator(string propertyName, int imageIndex, string hint)
        {
            PropertyName = propertyName;
            ImageIndex = imageIndex;
            Hint = hint;
        }

        public string PropertyName { get; private set; }

        public int ImageIndex { get; set; }

        public string Hint { get; set; }

        /// <summary>True while the icon shows.</summary>
        public bool Visible { get; internal set; }

        /// <summary>Where the icon is drawn.</summary>
        public Rectangle Bounds { get; internal set; }
    }

    /// <summary>Asks whether an indicator shows (ShowIndicator) and lets the handler change it.</summary>
    public class EvaluatePropertyEventArgs : EventArgs
    {
        public EvaluatePropertyEventArgs(PropertyIndicator indicator, bool showIndicator)
        {
            Indicator = indicator;
            ShowIndicator = showIndicator;
        }

        public PropertyIndicator Indicator { get; private set; }

        public string PropertyName
        {
            get { return Indicator.PropertyName; }
        }

        public bool ShowIndicator { get; set; }
    }

    public delegate void EvaluatePropertyEventHandler(object sender, EvaluatePropertyEventArgs e);

    /// <summary>An indicator was clicked.</summary>
    public class IndicatorClickedEventArgs : EventArgs
    {
        public IndicatorClickedEventArgs(PropertyIndicator indicator)
        {
            Indicator = indicator;
        }

        public PropertyIndicator Indicator { get; private set; }
    }

    public delegate void IndicatorClickedEventHandler(object sender, IndicatorClickedEventArgs e);

    /// <summary>
    /// Shows an icon for each indicator whose property of DataSource has a value (true, a non-empty
    /// text or list, a non-null object); EvaluateProperty lets the owner decide, clicks raise
    /// IndicatorClicked.
    /// </summary>
    public class DataIndicatorPanel : Control
    {
        private readonly List<PropertyIndicator> mIndicators = new List<PropertyIndicator>();
        private readonly ToolTip mToolTip = new ToolTip();
        private object mDataSource;

        public DataIndicatorPanel()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint, true);
            Size = new Size(60, 18);
        }

        public DataIndicatorPanel(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public event EvaluatePropertyEventHandler EvaluateProperty;

        public event IndicatorClickedEventHandler IndicatorClicked;

        public ImageList ImageList { get; set; }

        /// <summary>The object whose properties the indicators show.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return mDataSource; }
            set
            {
                mDataSource = value;
                UpdateIndicators();
            }
        }

        /// <summary>The indicators.</summary>
        public IList<PropertyIndicator> Indicators
        {
            get { return mIndicators.AsReadOnly(); }
        }

        /// <summary>Adds an indicator, hidden until the next evaluation (DataSource set, UpdateIndicators, Refresh).</summary>
        public void AddIndicator(PropertyIndicator indicator)
        {
            if (indicator != null)
            {
                indicator.Visible = false;
                indicator.Bounds = Rectangle.Empty;
                mIndicators.Add(indicator);
            }
        }

        /// <summary>Decides again which indicators show.</summary>
        public void UpdateIndicators()
        {
            int x = 0;
            foreach (PropertyIndicator indicator in mIndicators)
            {
                EvaluatePropertyEventArgs e = new EvaluatePropertyEventArgs(indicator, HasValue(mDataSource, indicator.PropertyName));
                EvaluatePropertyEventHandler handler = EvaluateProperty;
                if (handler != null)
                {
                    handler(this, e);
                }
                indicator.Visible = e.ShowIndicator;
                int size = ImageList != null ? ImageList.ImageSize.Width : 16;
                indicator.Bounds = indicator.Visible ? new Rectangle(x, 0, size, Math.Max(size, Height)) : Rectangle.Empty;
                if (indicator.Visible)
                {
                    x += size + 2;
                }
            }
            Invalidate();
        }

        public override void Refresh()
        {
            UpdateIndicators();
            base.Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            foreach (PropertyIndicator indicator in mIndicators)
            {
                if (!indicator.Visible)
                {
                    continue;
                }
                if (ImageList != null && indicator.ImageIndex >= 0 && indicator.ImageIndex < ImageList.Images.Count)
                {
                    e.Graphics.DrawImage(ImageList.Images[indicator.ImageIndex], indicator.Bounds.Location);
                }
                else
                {
                    e.Graphics.FillEllipse(SystemBrushes.Highlight, new Rectangle(indicator.Bounds.X + 2, 2, 10, 10));
                }
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            PropertyIndicator indicator = HitTest(e.Location);
            string hint = indicator != null ? indicator.Hint : string.Empty;
            if (mToolTip.GetToolTip(this) != hint)
            {
                mToolTip.SetToolTip(this, hint);
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            PropertyIndicator indicator = HitTest(e.Location);
            IndicatorClickedEventHandler handler = IndicatorClicked;
            if (indicator != null && handler != null)
            {
                handler(this, new IndicatorClickedEventArgs(indicator));
            }
        }

        /// <summary>The visible indicator at the point, or null.</summary>
        public PropertyIndicator HitTest(Point point)
        {
            foreach (PropertyIndicator indicator in mIndicators)
            {
                if (indicator.Visible && indicator.Bounds.Contains(point))
                {
                    return indicator;
                }
            }
            return null;
        }

        private static bool HasValue(object source, string propertyName)
        {
            if (source == null || string.IsNullOrEmpty(propertyName))
            {
                return false;
            }
            PropertyInfo property = source.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Instance);
            if (property == null || property.GetIndexParameters().Length > 0)
            {
                return false;
            }
            object value = property.GetValue(source, null);
            if (value is bool)
            {
                return (bool)value;
            }
            if (value is string)
            {
                return ((string)value).Length > 0;
            }
            ICollection collection = value as ICollection;
            if (collection != null)
            {
                return collection.Count > 0;
            }
            if (value is int)
            {
                return (int)value > 0;
            }
            return value != null;
        }
    }
}
