// Stand-in for the host application's controls: the field connector lines and the label with drop-down link regions.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Windows.OccurrencesControls
{
    /// <summary>Which way a connector runs from its source to its targets.</summary>
    public enum ConnectorOrientation
    {
        Horizontal = 0,
        Vertical = 1,
        BottomRight = 2,
        TopRight = 3,
    }

    /// <summary>Draws the lines that join one field to NumTargets other fields (a bracket).</summary>
    public class FieldConnectorControl : Control
    {
        private Color mLineColor = Color.Black;
        private int mLineWidth = 1;
        private int mNumTargets = 1;
        private ConnectorOrientation mOrientation = ConnectorOrientation.Vertical;

        public FieldConnectorControl()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor, true);
            BackColor = Color.Transparent;
            TabStop = false;
        }

        public Color LineColor
        {
            get { return mLineColor; }
            set { mLineColor = value; Invalidate(); }
        }

        public int LineWidth
        {
            get { return mLineWidth; }
            set { mLineWidth = Math.Max(1, value); Invalidate(); }
        }

        /// <summary>How many fields the source is joined to.</summary>
        public int NumTargets
        {
            get { return mNumTargets; }
            set { mNumTargets = Math.Max(1, value); Invalidate(); }
        }

        public ConnectorOrientation Orientation
        {
            get { return mOrientation; }
            set { mOrientation = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(mLineColor, mLineWidth))
            {
                pen.StartCap = LineCap.Flat;
                pen.EndCap = LineCap.ArrowAnchor;
                int w = Width - 1;
                int h = Height - 1;
                int middle = mOrientation == ConnectorOrientation.Horizontal ? w / 2 : h / 2;
                for (int i = 0; i < mNumTargets; i++)
                {
                    switch (mOrientation)
                    {
                        case ConnectorOrientation.Horizontal:
                            {
                                int x = mNumTargets == 1 ? middle : i * w / (mNumTargets - 1);
                                e.Graphics.DrawLine(pen, middle, 0, x, h);
                                break;
                            }
                        case ConnectorOrientation.BottomRight:
                            {
                                int y = mNumTargets == 1 ? h : h / 2 + i * (h / 2) / Math.Max(1, mNumTargets - 1);
                                e.Graphics.DrawLine(pen, 0, 0, 0, y);
                                e.Graphics.DrawLine(pen, 0, y, w, y);
                                break;
                            }
                        case ConnectorOrientation.TopRight:
                            {
                                int y = mNumTargets == 1 ? 0 : i * (h / 2) / Math.Max(1, mNumTargets - 1);
                                e.Graphics.DrawLine(pen, 0, h, 0, y);
                                e.Graphics.DrawLine(pen, 0, y, w, y);
                                break;
                            }
                        default:
                            {
                                int y = mNumTargets == 1 ? middle : i * h / (mNumTargets - 1);
                                e.Graphics.DrawLine(pen, 0, middle, w, y);
                                break;
                            }
                    }
                }
            }
        }
    }

    /// <summary>
    /// A label whose text is a format string ("Search {0} for {1}") with clickable regions: each
    /// region shows its current choice as a link, and clicking it drops down the region's menu.
    /// </summary>
    public class PopupListLinkLabel : LinkLabel, ISupportInitialize
    {
        private readonly SortedDictionary<int, KeyValuePair<ContextMenuStrip, string>> mRegions = new SortedDictionary<int, KeyValuePair<ContextMenuStrip, string>>();
        private string mFormat = string.Empty;
        private bool mInitialising;

        public PopupListLinkLabel()
        {
            LinkBehavior = LinkBehavior.HoverUnderline;
            LinkClicked += RegionClicked;
        }

        /// <summary>Sets the text with {index} placeholders for the clickable regions.</summary>
        public void SetFormatString(string format)
        {
            mFormat = format ?? string.Empty;
            Rebuild();
        }

        /// <summary>Sets (or replaces) a clickable region: the text shown and the menu it opens.</summary>
        public void AddClickableRegion(int index, ContextMenuStrip menu, string text)
        {
            mRegions[index] = new KeyValuePair<ContextMenuStrip, string>(menu, text ?? string.Empty);
            Rebuild();
        }

        /// <summary>The text shown in a region.</summary>
        public string GetRegionText(int index)
        {
            KeyValuePair<ContextMenuStrip, string> region;
            return mRegions.TryGetValue(index, out region) ? region.Value : null;
        }

        public void BeginInit()
        {
            mInitialising = true;
        }

        public void EndInit()
        {
            mInitialising = false;
            Rebuild();
        }

        private void Rebuild()
        {
            if (mInitialising)
            {
                return;
            }
            Links.Clear();
            string text = mFormat;
            List<KeyValuePair<int, int>> spans = new List<KeyValuePair<int, int>>();
            foreach (KeyValuePair<int, KeyValuePair<ContextMenuStrip, string>> region in mRegions)
            {
                string placeholder = "{" + region.Key + "}";
                int at = text.IndexOf(placeholder, StringComparison.Ordinal);
                string shown = region.Value.Value.Length > 0 ? region.Value.Value : "(choose)";
                if (at < 0)
                {
                    at = text.Length;
                    text += (text.Length > 0 ? " " : string.Empty);
                    at = text.Length;
                    text += shown;
                }
                else
                {
                    text = text.Substring(0, at) + shown + text.Substring(at + placeholder.Length);
                }
                spans.Add(new KeyValuePair<int, int>(region.Key, at));
            }
            Text = text;
            foreach (KeyValuePair<int, int> span in spans)
            {
                KeyValuePair<ContextMenuStrip, string> region = mRegions[span.Key];
                string shown = region.Value.Length > 0 ? region.Value : "(choose)";
                int start = Text.IndexOf(shown, span.Value, StringComparison.Ordinal);
                if (start >= 0)
                {
                    LinkLabel.Link link = Links.Add(start, shown.Length, span.Key);
                    link.Name = span.Key.ToString();
                }
            }
        }

        private void RegionClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (!(e.Link.LinkData is int))
            {
                return;
            }
            KeyValuePair<ContextMenuStrip, string> region;
            if (mRegions.TryGetValue((int)e.Link.LinkData, out region) && region.Key != null)
            {
                region.Key.Show(this, new Point(0, Height));
            }
        }
    }
}
