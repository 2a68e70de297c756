// Stand-in for the host application's custom controls: panels with a header that collapse, stacked in a group.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace OblaVo.CustomControls
{
    /// <summary>A panel added to (or removed from) a group.</summary>
    public class CollapsablePanelEventArgs : EventArgs
    {
        public CollapsablePanelEventArgs(CollapsablePanel panel)
        {
            Panel = panel;
        }

        public CollapsablePanel Panel { get; private set; }
    }

    /// <summary>
    /// A panel with a header (text and image) that collapses to its header and expands again when the
    /// header is clicked; its expanded height fits its content.
    /// </summary>
    public class CollapsablePanel : Panel, ISupportInitialize
    {
        protected string mTooltipText = string.Empty;
        private readonly ToolTip mToolTip = new ToolTip();
        private bool mIsCollapsed;
        private readonly Dictionary<Control, int> mContentHeights = new Dictionary<Control, int>();
        private int mHeaderHeight = 30;
        private int mExpandedHeight = 100;
        private int mInitLevel;

        public CollapsablePanel()
        {
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint, true);
            HeaderGradientStartColor = SystemColors.ControlLightLight;
            HeaderGradientEndColor = SystemColors.ControlDark;
            BorderWidth = 1;
            ImageIndex = -1;
        }

        /// <summary>Raised after the panel collapsed or expanded.</summary>
        public event EventHandler CollapsedChanged;

        public int HeaderHeight
        {
            get { return mHeaderHeight; }
            set
            {
                mHeaderHeight = Math.Max(0, value);
                PerformLayout();
                InvalidateHeader();
            }
        }

        public Color HeaderGradientStartColor { get; set; }

        public Color HeaderGradientEndColor { get; set; }

        public int BorderWidth { get; set; }

        public ImageList ImageList { get; set; }

        /// <summary>The header image (-1: none).</summary>
        public int ImageIndex { get; set; }

        /// <summary>True for a panel a group never collapses with the others.</summary>
        public bool IsSpecialPanel { get; set; }

        /// <summary>The group that holds the panel.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public CollapsablePanelGroup PanelGroup { get; set; }

        /// <summary>The height of the expanded panel.</summary>
        [Browsable(false)]
        public int ExpandedHeight
        {
            get { return mExpandedHeight; }
        }

        public bool IsCollapsed
        {
            get { return mIsCollapsed; }
            set
            {
                if (mIsCollapsed == value)
                {
                    return;
                }
                if (value)
                {
                    Collapse();
                }
                else
                {
                    Expand();
                }
            }
        }

        public void BeginInit()
        {
            mInitLevel++;
        }

        public void EndInit()
        {
            if (mInitLevel > 0)
            {
                mInitLevel--;
            }
            if (mInitLevel == 0)
            {
                CalculateExpandedHeight();
                DoLayout();
            }
        }

        /// <summary>Collapses the panel to its header.</summary>
        protected virtual void Collapse()
        {
            mIsCollapsed = true;
            DoLayout();
            OnCollapsedChanged();
        }

        /// <summary>Expands the panel to its content.</summary>
        protected virtual void Expand()
        {
            mIsCollapsed = false;
            CalculateExpandedHeight();
            DoLayout();
            OnCollapsedChanged();
        }

        /// <summary>Sets mTooltipText for the header's tooltip.</summary>
        protected virtual void OnPanelStateTooltip()
        {
            mTooltipText = mIsCollapsed ? "Click to expand" : "Click to collapse";
        }

        /// <summary>
        /// The area below the header: docked content fills it, never the header. A collapsed panel keeps
        /// the expanded area, so docked content is hidden rather than shrunk to nothing (which would lose
        /// the places of its anchored children).
        /// </summary>
        public override Rectangle DisplayRectangle
        {
            get
            {
                Rectangle area = base.DisplayRectangle;
                int height = mIsCollapsed ? Math.Max(area.Height, mExpandedHeight) : area.Height;
                return new Rectangle(area.X, area.Y + mHeaderHeight, area.Width, Math.Max(0, height - mHeaderHeight));
            }
        }

        /// <summary>Measures the height the content needs below the header (docked content: the height it was added with).</summary>
        protected void CalculateExpandedHeight()
        {
            int bottom = mHeaderHeight;
            foreach (Control child in Controls)
            {
                if (!child.Visible)
                {
                    continue;
                }
                int height;
                if (child.Dock != DockStyle.None && mContentHeights.TryGetValue(child, out height))
                {
                    bottom = Math.Max(bottom, mHeaderHeight + height);
                }
                else
                {
                    bottom = Math.Max(bottom, child.Bottom);
                }
            }
            mExpandedHeight = bottom + BorderWidth + 2;
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            mContentHeights[e.Control] = e.Control.Height;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            mContentHeights.Remove(e.Control);
        }

        /// <summary>Sizes the panel for its state and lets the group restack its panels.</summary>
        protected void DoLayout()
        {
            if (mInitLevel > 0)
            {
                return;
            }
            int height = mIsCollapsed ? mHeaderHeight : mExpandedHeight;
            if (Height != height)
            {
                Height = height;
            }
            if (PanelGroup != null)
            {
                PanelGroup.ArrangePanels();
            }
        }

        /// <summary>Repaints the header.</summary>
        protected void InvalidateHeader()
        {
            Invalidate(new Rectangle(0, 0, Width, mHeaderHeight));
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle header = new Rectangle(0, 0, Width, mHeaderHeight);
            if (header.Width > 0 && header.Height > 0)
            {
                using (LinearGradientBrush brush = new LinearGradientBrush(header, HeaderGradientStartColor, HeaderGradientEndColor, LinearGradientMode.Vertical))
                {
                    e.Graphics.FillRectangle(brush, header);
                }
            }
            // The caption is the header's own labels (the panel's Text is only its designer name).
            if (ImageList != null && ImageIndex >= 0 && ImageIndex < ImageList.Images.Count)
            {
                Image image = ImageList.Images[ImageIndex];
                e.Graphics.DrawImage(image, 8, Math.Max(0, (Math.Min(mHeaderHeight, 32) - image.Height) / 2));
            }
            TextRenderer.DrawText(e.Graphics, mIsCollapsed ? "+" : "-", Font, new Rectangle(Width - 18, 0, 16, mHeaderHeight), ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.HorizontalCenter);
            if (BorderWidth > 0)
            {
                using (Pen pen = new Pen(SystemColors.ControlDark, BorderWidth))
                {
                    e.Graphics.DrawRectangle(pen, 0, 0, Width - 1, Height - 1);
                }
            }
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (e.Y <= mHeaderHeight && e.Button == MouseButtons.Left)
            {
                IsCollapsed = !IsCollapsed;
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (e.Y <= mHeaderHeight)
            {
                OnPanelStateTooltip();
                if (mToolTip.GetToolTip(this) != mTooltipText)
                {
                    mToolTip.SetToolTip(this, mTooltipText);
                }
            }
        }

        private void OnCollapsedChanged()
        {
            InvalidateHeader();
            EventHandler handler = CollapsedChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>The panels of a group, in display order.</summary>
    public class CollapsablePanelCollection : Collection<CollapsablePanel>
    {
        private readonly CollapsablePanelGroup mGroup;

        public CollapsablePanelCollection(CollapsablePanelGroup group)
        {
            mGroup = group;
        }

        public void AddRange(CollapsablePanel[] panels)
        {
            foreach (CollapsablePanel panel in panels)
            {
                Add(panel);
            }
        }

        /// <summary>Inserts the panel at the position.</summary>
        public void Insert(CollapsablePanel panel, int index)
        {
            Insert(Math.Max(0, Math.Min(index, Count)), panel);
        }

        protected override void InsertItem(int index, CollapsablePanel item)
        {
            base.InsertItem(index, item);
            mGroup.PanelAdded(item);
        }

        protected override void RemoveItem(int index)
        {
            CollapsablePanel panel = this[index];
            base.RemoveItem(index);
            mGroup.PanelRemoved(panel);
        }

        protected override void ClearItems()
        {
            List<CollapsablePanel> panels = new List<CollapsablePanel>(this);
            base.ClearItems();
            foreach (CollapsablePanel panel in panels)
            {
                mGroup.PanelRemoved(panel);
            }
        }
    }

    /// <summary>Stacks collapsable panels from the top, each as wide as the group.</summary>
    public class CollapsablePanelGroup : Panel, ISupportInitialize
    {
        private readonly CollapsablePanelCollection mPanels;
        private bool mArranging;
        private int mInitCount;

        public CollapsablePanelGroup()
        {
            mPanels = new CollapsablePanelCollection(this);
            AutoScroll = true;
            GradientStartColor = SystemColors.Window;
            GradientEndColor = SystemColors.Control;
        }

        public Color GradientStartColor { get; set; }

        public Color GradientEndColor { get; set; }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public CollapsablePanelCollection CollapsablePanels
        {
            get { return mPanels; }
        }

        public void CollapseAll()
        {
            foreach (CollapsablePanel panel in mPanels)
            {
                if (!panel.IsSpecialPanel)
                {
                    panel.IsCollapsed = true;
                }
            }
        }

        public void ExpandAll()
        {
            foreach (CollapsablePanel panel in mPanels)
            {
                panel.IsCollapsed = false;
            }
        }

        /// <summary>Expands the panel and collapses the others.</summary>
        public void CollapseAllButOne(CollapsablePanel panel)
        {
            foreach (CollapsablePanel other in mPanels)
            {
                if (other != panel && !other.IsSpecialPanel)
                {
                    other.IsCollapsed = true;
                }
            }
            if (panel != null)
            {
                panel.IsCollapsed = false;
                ScrollControlIntoView(panel);
            }
        }

        /// <summary>Called after a panel was added.</summary>
        protected virtual void OnCollapsablePanelAdded(CollapsablePanelEventArgs e)
        {
            ArrangePanels();
        }

        /// <summary>Called after a panel was removed.</summary>
        protected virtual void OnCollapsablePanelRemoved(CollapsablePanelEventArgs e)
        {
            ArrangePanels();
        }

        internal void PanelAdded(CollapsablePanel panel)
        {
            panel.PanelGroup = this;
            if (!Controls.Contains(panel))
            {
                Controls.Add(panel);
            }
            OnCollapsablePanelAdded(new CollapsablePanelEventArgs(panel));
        }

        internal void PanelRemoved(CollapsablePanel panel)
        {
            panel.PanelGroup = null;
            Controls.Remove(panel);
            OnCollapsablePanelRemoved(new CollapsablePanelEventArgs(panel));
        }

        /// <summary>Stacks the panels from the top.</summary>
        /// <summary>Panels are not arranged while the designer code initialises the group.</summary>
        public void BeginInit()
        {
            mInitCount++;
        }

        public void EndInit()
        {
            if (mInitCount > 0 && --mInitCount == 0)
            {
                ArrangePanels();
            }
        }

        public void ArrangePanels()
        {
            if (mArranging || mInitCount > 0)
            {
                return;
            }
            mArranging = true;
            try
            {
                int y = AutoScrollPosition.Y + Padding.Top;
                int width = (VerticalScroll.Visible ? Math.Min(ClientSize.Width, Width - SystemInformation.VerticalScrollBarWidth) : ClientSize.Width) - Padding.Horizontal;
                foreach (CollapsablePanel panel in mPanels)
                {
                    if (!panel.Visible)
                    {
                        continue;
                    }
                    panel.SetBounds(Padding.Left, y, Math.Max(0, width), panel.Height);
                    y += panel.Height + 2;
                }
            }
            finally
            {
                mArranging = false;
            }
        }

        protected override void OnResize(EventArgs eventargs)
        {
            base.OnResize(eventargs);
            ArrangePanels();
        }

        /// <summary>The panels are stacked again when the vertical scroll bar comes or goes (the group keeps its size).</summary>
        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            ArrangePanels();
        }
    }
}
