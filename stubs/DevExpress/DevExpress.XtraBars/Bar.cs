// Stand-in for DevExpress XtraBars: Bar (a ToolStrip, MenuStrip or StatusStrip) and its options.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>Behaviour options of a bar (plain properties; MultiLine lets the items wrap).</summary>
    public class BarOptions
    {
        private readonly Bar mBar;
        private bool mMultiLine;

        internal BarOptions(Bar bar)
        {
            mBar = bar;
            AllowQuickCustomization = true;
            DrawDragBorder = true;
        }

        /// <summary>
        /// Of the bar options, only MultiLine changes what is shown; the rest are only stored. In
        /// DevExpress they govern quick customization, renaming, the drag border, the size grip and
        /// whole-row layout.
        /// </summary>
        public bool AllowQuickCustomization { get; set; }
        public bool AllowRename { get; set; }
        public bool DisableCustomization { get; set; }
        public bool DrawDragBorder { get; set; }
        public bool DrawSizeGrip { get; set; }
        public bool UseWholeRow { get; set; }

        public bool MultiLine
        {
            get { return mMultiLine; }
            set { mMultiLine = value; mBar.Changed(); }
        }
    }

    /// <summary>
    /// A toolbar, menu bar or status bar: its item links shown in a ToolStrip placed in the dock control of its
    /// DockStyle, ordered by DockRow and DockCol.
    /// </summary>
    public class Bar : IBarLinksHolder, IDisposable
    {
        private readonly BarItemLinkCollection mItemLinks;
        private readonly LinksInfo mLinksPersistInfo;
        private readonly BarOptions mOptionsBar;
        private readonly AppearanceObject mAppearance = new AppearanceObject();
        private BarManager mManager;
        private BarDockStyle mDockStyle = BarDockStyle.Top;
        private StandaloneBarDockControl mStandaloneBarDockControl;
        private int mDockRow;
        private int mDockCol;
        private bool mVisible = true;
        private string mText = string.Empty;
        private ToolStrip mStrip;

        public Bar()
        {
            mItemLinks = new BarItemLinkCollection(this);
            mLinksPersistInfo = new LinksInfo(this);
            mOptionsBar = new BarOptions(this);
            BarName = string.Empty;
            CanDockStyle = BarCanDockStyle.All;
            mAppearance.Changed += delegate { ApplyAppearance(); };
        }

        public BarManager Manager
        {
            get { return mManager; }
        }

        public string BarName { get; set; }

        public string Text
        {
            get { return mText; }
            set
            {
                mText = value ?? string.Empty;
                if (mStrip != null)
                {
                    mStrip.Text = mText;
                }
            }
        }

        public BarDockStyle DockStyle
        {
            get { return mDockStyle; }
            set { mDockStyle = value; Changed(); }
        }

        public int DockRow
        {
            get { return mDockRow; }
            set { mDockRow = value; Changed(); }
        }

        public int DockCol
        {
            get { return mDockCol; }
            set { mDockCol = value; Changed(); }
        }

        public StandaloneBarDockControl StandaloneBarDockControl
        {
            get { return mStandaloneBarDockControl; }
            set { mStandaloneBarDockControl = value; Changed(); }
        }

        public bool Visible
        {
            get { return mVisible; }
            set { mVisible = value; Changed(); }
        }

        /// <summary>
        /// These four are only stored: the bar never floats and never uses Offset or CanDockStyle.
        /// DevExpress bars use them for the floating window, the place within the dock row and
        /// where the user may dock the bar.
        /// </summary>
        public Point FloatLocation { get; set; }
        public Size FloatSize { get; set; }
        public int Offset { get; set; }
        public BarCanDockStyle CanDockStyle { get; set; }

        public BarOptions OptionsBar
        {
            get { return mOptionsBar; }
        }

        public AppearanceObject Appearance
        {
            get { return mAppearance; }
        }

        public BarItemLinkCollection ItemLinks
        {
            get { return mItemLinks; }
        }

        public LinksInfo LinksPersistInfo
        {
            get { return mLinksPersistInfo; }
        }

        /// <summary>True when the bar is the manager's main menu.</summary>
        internal bool IsMainMenu
        {
            get { return mManager != null && mManager.MainMenu == this; }
        }

        /// <summary>True when the bar is the manager's status bar.</summary>
        internal bool IsStatusBar
        {
            get { return mManager != null && mManager.StatusBar == this; }
        }

        /// <summary>True when the bar stands upright (docked left or right, or in an upright standalone dock control).</summary>
        internal bool IsVertical
        {
            get
            {
                return mDockStyle == BarDockStyle.Left || mDockStyle == BarDockStyle.Right
                    || (mDockStyle == BarDockStyle.Standalone && mStandaloneBarDockControl != null && mStandaloneBarDockControl.IsVertical);
            }
        }

        /// <summary>The ToolStrip showing the bar (built by the manager).</summary>
        internal ToolStrip ToolStrip
        {
            get { return mStrip; }
        }

        internal BarDockControl DockControl { get; set; }

        void IBarLinksHolder.OnLinksChanged()
        {
            Changed();
        }

        internal void SetManager(BarManager manager)
        {
            mManager = manager;
        }

        internal void Changed()
        {
            if (mManager != null)
            {
                mManager.RebuildBar(this);
            }
        }

        /// <summary>Makes the strip of the right kind and fills it with the links' views.</summary>
        internal void BuildStrip()
        {
            Type wanted = IsMainMenu ? typeof(MenuStrip) : IsStatusBar ? typeof(StatusStrip) : typeof(ToolStrip);
            if (mStrip != null && mStrip.GetType() != wanted)
            {
                DisposeStrip();
            }
            if (mStrip == null)
            {
                mStrip = (ToolStrip)Activator.CreateInstance(wanted);
                mStrip.Dock = System.Windows.Forms.DockStyle.None;
                mStrip.AutoSize = false;
                mStrip.GripStyle = ToolStripGripStyle.Hidden;
                mStrip.Font = mAppearance.Font;
                mStrip.Tag = this;
                StatusStrip status = mStrip as StatusStrip;
                if (status != null)
                {
                    status.SizingGrip = false;
                }
            }
            mStrip.Text = mText;
            mStrip.Name = BarName;
            mStrip.Visible = mVisible;
            mStrip.LayoutStyle = mOptionsBar.MultiLine && !IsVertical ? ToolStripLayoutStyle.Flow
                : IsVertical ? ToolStripLayoutStyle.VerticalStackWithOverflow : ToolStripLayoutStyle.HorizontalStackWithOverflow;
            ApplyAppearance();
            mStrip.SuspendLayout();
            BarViewBuilder.Release(mStrip.Items);
            if (Compact)
            {
                // The bar's items as a menu under one button of three dots alone: the place the bar was given is too small for them.
                ToolStripDropDownButton button = new ToolStripDropDownButton("...") { ShowDropDownArrow = false };
                mStrip.Padding = Padding.Empty;
                List<string> captions = new List<string>();
                foreach (BarItemLink link in mItemLinks)
                {
                    if (link.Item.IsVisible && link.Visible && link.Caption.Length > 0)
                    {
                        captions.Add(link.Caption.Replace("&", string.Empty));
                    }
                }
                button.ToolTipText = string.Join(", ", captions.ToArray());
                BarViewBuilder.Build(mItemLinks, button.DropDownItems, true, 1);
                button.DropDownOpening += delegate
                {
                    BarViewBuilder.Release(button.DropDownItems);
                    BarViewBuilder.Build(mItemLinks, button.DropDownItems, true, 1);
                };
                mStrip.Items.Add(button);
            }
            else
            {
                BarViewBuilder.Build(mItemLinks, mStrip.Items, IsMainMenu, 0);
            }
            mStrip.ResumeLayout(true);
        }

        /// <summary>True when the bar shows its items as a menu under one button (its place is too small for them).</summary>
        internal bool Compact { get; set; }

        internal void Detach()
        {
            if (DockControl != null)
            {
                DockControl.RemoveBar(this);
                DockControl.ArrangeBars();
                DockControl = null;
            }
            mManager = null;
        }

        /// <summary>
        /// Only a back color is applied, and the font only when the strip is first made. DevExpress
        /// bar appearance also covers the fore color and later font changes.
        /// </summary>
        private void ApplyAppearance()
        {
            if (mStrip != null && mAppearance.Options.UseBackColor && !mAppearance.BackColor.IsEmpty && mAppearance.BackColor != Color.Transparent)
            {
                mStrip.BackColor = mAppearance.BackColor;
            }
        }

        private void DisposeStrip()
        {
            if (DockControl != null)
            {
                DockControl.RemoveBar(this);
                DockControl = null;
            }
            BarViewBuilder.Release(mStrip.Items);
            mStrip.Dispose();
            mStrip = null;
        }

        public void Dispose()
        {
            if (mManager != null)
            {
                mManager.Bars.Remove(this);
            }
            if (mStrip != null)
            {
                DisposeStrip();
            }
        }

        public override string ToString()
        {
            return mText;
        }
    }
}
