// Stand-in for DevExpress XtraEditors: labels, buttons, panels, group boxes, split containers, forms, user controls, scrollable panels and XtraMessageBox over WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors
{
    /// <summary>How a label control sizes itself to its text.</summary>
    public enum LabelAutoSizeMode { Default, None, Horizontal, Vertical }

    /// <summary>Which panels of a split container show.</summary>
    public enum SplitPanelVisibility { Both, Panel1, Panel2 }

    /// <summary>Which panel of a split container keeps its size.</summary>
    public enum SplitFixedPanel { None, Panel1, Panel2 }

    /// <summary>A text label; its Appearance sets font, colours and alignment.</summary>
    public class LabelControl : Label, ISupportInitialize
    {
        private LabelAutoSizeMode mAutoSizeMode = LabelAutoSizeMode.Default;
        private readonly AppearanceObject mAppearance = new AppearanceObject();

        public LabelControl()
        {
            mAppearance.Changed += delegate { ApplyAppearance(); };
            AutoSize = true;
            BackColor = Color.Transparent;
        }

        public AppearanceObject Appearance { get { return mAppearance; } }
        /// <summary>
        /// Neither this nor AppearanceHovered is ever applied, so a disabled or hovered label keeps
        /// its normal look, unlike DevExpress, which switches to these appearances in those states.
        /// </summary>
        public AppearanceObject AppearanceDisabled { get; } = new AppearanceObject();
        public AppearanceObject AppearanceHovered { get; } = new AppearanceObject();
        /// <summary>
        /// Only stored: no look-and-feel or skin is applied, here or on the other controls of this
        /// file, unlike DevExpress, which paints its controls with the chosen skin.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        /// <summary>
        /// LineOrientation and LineVisible are ignored and no line is ever drawn, unlike
        /// DevExpress, which draws a line beside the text when LineVisible is true.
        /// </summary>
        public LabelLineOrientation LineOrientation { get; set; }
        public bool LineVisible { get; set; }
        /// <summary>
        /// Ignored: the text is drawn as it stands, tags included, unlike DevExpress, which renders
        /// its supported HTML tags when this is true.
        /// </summary>
        public bool AllowHtmlString { get; set; }
        public ToolTipController ToolTipController { get; set; }
        /// <summary>
        /// ToolTip and ToolTipController are only stored, as are the button's ToolTip and SuperTip,
        /// so no tip ever shows, unlike DevExpress, which shows the tip when the pointer rests on
        /// the control.
        /// </summary>
        public string ToolTip { get; set; }

        /// <summary>How the label grows with its text: Vertical wraps at its width and grows in height.</summary>
        public LabelAutoSizeMode AutoSizeMode
        {
            get { return mAutoSizeMode; }
            set
            {
                mAutoSizeMode = value;
                AutoSize = value == LabelAutoSizeMode.Default || value == LabelAutoSizeMode.Horizontal;
                FitHeight();
            }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            int right = Right;
            base.OnTextChanged(e);
            KeepRightEdge(right);
            FitHeight();
        }

        protected override void OnParentChanged(EventArgs e)
        {
            int right = Right;
            base.OnParentChanged(e);
            KeepRightEdge(right);
        }

        protected override void ScaleControl(SizeF factor, BoundsSpecified specified)
        {
            int right = (int)Math.Round(Right * factor.Width);
            base.ScaleControl(factor, specified);
            KeepRightEdge(right);
        }

        /// <summary>
        /// Anchored right only, the label sized to its text keeps its right edge, also when its form is scaled, as a control sized to its content does in
        /// the WinForms layout (Mono's label keeps its left edge), so a text wider in Mono's font stays clear of the editor beside it.
        /// </summary>
        private void KeepRightEdge(int right)
        {
            if (AutoSize && (Anchor & (AnchorStyles.Left | AnchorStyles.Right)) == AnchorStyles.Right)
            {
                Left = right - Width;
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
            FitHeight();
        }

        private bool mFitting;

        private void FitHeight()
        {
            if (mAutoSizeMode != LabelAutoSizeMode.Vertical || mFitting || Width <= 0)
            {
                return;
            }
            mFitting = true;
            Size needed = TextRenderer.MeasureText(Text, Font, new Size(Width, int.MaxValue), TextFormatFlags.WordBreak);
            Height = Math.Max(needed.Height, Font.Height);
            mFitting = false;
        }

        private void ApplyAppearance()
        {
            mAppearance.ApplyTo(this);
            if (mAppearance.Options.UseTextOptions)
            {
                TextAlign = mAppearance.TextOptions.GetContentAlignment();
            }
            FitHeight();
        }

        /// <summary>A label lower than its line shows the line clipped, as the DevExpress label does (the Mono label leaves it out).</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            if (ClientSize.Height > Font.Height)
            {
                base.OnPaint(e);
                return;
            }
            string align = TextAlign.ToString();
            TextFormatFlags flags = align.EndsWith("Right") ? TextFormatFlags.Right : align.EndsWith("Center") ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
            TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, flags);
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); ApplyAppearance(); }
    }

    /// <summary>Orientation of a label's line.</summary>
    public enum LabelLineOrientation { Default, Horizontal, Vertical }

    /// <summary>A push button with Appearance, look-and-feel and an image list.</summary>
    public class SimpleButton : Button
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();

        public SimpleButton()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            mAppearance.Changed += delegate { mAppearance.ApplyTo(this); };
            UseVisualStyleBackColor = true;
        }

        public AppearanceObject Appearance { get { return mAppearance; } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public ToolTipController ToolTipController { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public string ToolTip { get; set; }
        public bool AllowFocus { get { return TabStop; } set { TabStop = value; SetStyle(ControlStyles.Selectable, value); } }
        /// <summary>
        /// ButtonStyle and AllowHtmlDraw are ignored: the button keeps the WinForms border and
        /// draws its caption as plain text, unlike DevExpress, which applies the border style and
        /// renders HTML tags.
        /// </summary>
        public BorderStyles ButtonStyle { get; set; }
        public bool AllowHtmlDraw { get; set; }

        /// <summary>The button's picture.</summary>
        public new Image Image
        {
            get { return base.Image; }
            set { base.Image = value; if (value != null) ImageAlign = ContentAlignment.MiddleLeft; if (value != null) TextImageRelation = TextImageRelation.ImageBeforeText; }
        }


        private ImageList mImageList;
        private int mImageIndex = -1;

        /// <summary>The image list the ImageIndex picks from.</summary>
        public new ImageList ImageList
        {
            get { return mImageList; }
            set { mImageList = value; ApplyListImage(); }
        }

        /// <summary>The index of the picture in ImageList (no picture when out of range).</summary>
        public new int ImageIndex
        {
            get { return mImageIndex; }
            set { mImageIndex = value; ApplyListImage(); }
        }

        /// <summary>The picture is taken again when the button is made, as the designer may fill the list after naming it.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ApplyListImage();
        }

        private string mPlaceholderName;

        private void ApplyListImage()
        {
            mPlaceholderName = null;
            if (mImageList != null && mImageIndex >= 0 && mImageIndex < mImageList.Images.Count)
            {
                Image image = mImageList.Images[mImageIndex];
                if (DevExpress.XtraBars.BarItem.IsBlank(image))
                {
                    // A blank placeholder picture: its name (the key without the file's code and extension) shows instead.
                    mPlaceholderName = System.Text.RegularExpressions.Regex.Replace(System.IO.Path.GetFileNameWithoutExtension(mImageList.Images.Keys[mImageIndex]), @"^\S*\d\S*\s+", "");
                    image = null;
                }
                Image = image;
                Invalidate();
            }
            else if (mImageList != null)
            {
                base.Image = null;
            }
        }

        /// <summary>A button without a caption whose picture is a blank placeholder shows the picture's name.</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mPlaceholderName != null && Text.Length == 0)
            {
                // Leading words give way first, as the last tells the buttons apart ("...Item Down").
                string shown = mPlaceholderName;
                while (shown.IndexOf(' ') > 0 && TextRenderer.MeasureText(shown, Font).Width > ClientSize.Width - 4)
                {
                    shown = "\u2026" + shown.Substring(shown.IndexOf(' ') + 1);
                }
                TextRenderer.DrawText(e.Graphics, shown, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
        }
    }

    /// <summary>A button with an arrow that opens its DropDownControl (a popup menu).</summary>
    public class DropDownButton : SimpleButton
    {
        /// <summary>The menu shown below the button when it is clicked.</summary>
        public DevExpress.XtraBars.PopupMenu DropDownControl { get; set; }
        public bool ActAsDropDown { get; set; } = true;

        public DropDownButton()
        {
            Text = string.Empty;
        }

        protected override void OnClick(EventArgs e)
        {
            base.OnClick(e);
            if (ActAsDropDown || DropDownControl != null)
            {
                ShowDropDown();
            }
        }

        /// <summary>Shows the drop-down menu under the button.</summary>
        public void ShowDropDown()
        {
            if (DropDownControl != null)
            {
                DropDownControl.ShowPopup(PointToScreen(new Point(0, Height)));
            }
        }

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            int x = Width - 12;
            int y = Height / 2 - 1;
            using (Brush b = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                pevent.Graphics.FillPolygon(b, new[] { new Point(x, y), new Point(x + 7, y), new Point(x + 3, y + 4) });
            }
        }
    }

    /// <summary>A panel with an Appearance and a DevExpress border style.</summary>
    public class PanelControl : Panel, ISupportInitialize
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();
        private BorderStyles mBorderStyle = BorderStyles.Default;

        public PanelControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            mAppearance.Changed += delegate { mAppearance.ApplyTo(this); };
            base.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
        }

        public AppearanceObject Appearance { get { return mAppearance; } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public Padding ContentPadding { get { return Padding; } set { Padding = value; } }

        /// <summary>The border: NoBorder draws none, any other style a single line.</summary>
        public new BorderStyles BorderStyle
        {
            get { return mBorderStyle; }
            set
            {
                mBorderStyle = value;
                base.BorderStyle = value == BorderStyles.NoBorder ? System.Windows.Forms.BorderStyle.None : value == BorderStyles.Style3D ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
            }
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }
    }

    /// <summary>A panel with a caption bar (its Text) above its controls.</summary>
    public class GroupControl : PanelControl
    {
        private bool mShowCaption = true;

        public GroupControl()
        {
            base.BorderStyle = BorderStyles.Simple;
            SetStyle(ControlStyles.ResizeRedraw | ControlStyles.OptimizedDoubleBuffer, true);
            UpdatePadding();
        }

        public AppearanceObject AppearanceCaption { get; } = new AppearanceObject();
        /// <summary>
        /// Ignored: the caption bar is always drawn at the top, unlike DevExpress, which places it
        /// on the side CaptionLocation names.
        /// </summary>
        public Locations CaptionLocation { get; set; }

        public bool ShowCaption
        {
            get { return mShowCaption; }
            set { mShowCaption = value; UpdatePadding(); Invalidate(); }
        }

        private Font mBoldFont;
        private Font mBoldBase;

        /// <summary>The bold variant of a font (kept until the base font changes).</summary>
        private Font BoldOf(Font font)
        {
            if (mBoldFont == null || mBoldBase != font)
            {
                if (mBoldFont != null) mBoldFont.Dispose();
                mBoldBase = font;
                mBoldFont = new Font(font, FontStyle.Bold);
            }
            return mBoldFont;
        }

        /// <summary>The height of the caption bar.</summary>
        protected int CaptionHeight { get { return mShowCaption ? Font.Height + 6 : 0; } }

        private void UpdatePadding()
        {
            Padding = new Padding(2, CaptionHeight + 2, 2, 2);
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            UpdatePadding();
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (!mShowCaption)
            {
                return;
            }
            Rectangle caption = new Rectangle(0, 0, Width, CaptionHeight);
            using (Brush back = new SolidBrush(AppearanceCaption.Options.UseBackColor ? AppearanceCaption.BackColor : SystemColors.ControlLight))
            {
                e.Graphics.FillRectangle(back, caption);
            }
            Font font = AppearanceCaption.Options.UseFont ? AppearanceCaption.Font : BoldOf(Font);
            TextRenderer.DrawText(e.Graphics, Text, font, new Rectangle(4, 0, Width - 8, CaptionHeight), AppearanceCaption.Options.UseForeColor ? AppearanceCaption.ForeColor : ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.EndEllipsis);
        }
    }

    /// <summary>Where a caption sits.</summary>
    public enum Locations { Default, Top, Bottom, Left, Right }

    /// <summary>One panel of a split container.</summary>
    public class SplitGroupPanel : PanelControl
    {
        public SplitGroupPanel()
        {
            base.BorderStyle = BorderStyles.NoBorder;
        }
    }

    /// <summary>Two panels (Panel1, Panel2) with a splitter between them, over a SplitContainer.</summary>
    public class SplitContainerControl : Control, ISupportInitialize
    {
        private readonly SplitContainer mSplit;
        private readonly SplitGroupPanel mPanel1;
        private readonly SplitGroupPanel mPanel2;
        private SplitPanelVisibility mPanelVisibility;
        private SplitFixedPanel mFixedPanel = SplitFixedPanel.Panel1;
        private int mSplitterPosition = 100;
        private bool mHorizontal = true;

        public SplitContainerControl()
        {
            mSplit = new SplitContainer();
            mSplit.Dock = DockStyle.Fill;
            mPanel1 = new SplitGroupPanel();
            mPanel1.Dock = DockStyle.Fill;
            mPanel2 = new SplitGroupPanel();
            mPanel2.Dock = DockStyle.Fill;
            mSplit.Panel1.Controls.Add(mPanel1);
            mSplit.Panel2.Controls.Add(mPanel2);
            Controls.Add(mSplit);
            mSplit.SplitterMoved += delegate { mSplitterPosition = mFixedPanel == SplitFixedPanel.Panel2 ? PanelSize(false) : mSplit.SplitterDistance; };
            Size = new Size(400, 300);
        }


        public SplitGroupPanel Panel1 { get { return mPanel1; } }
        public SplitGroupPanel Panel2 { get { return mPanel2; } }
        /// <summary>
        /// This Appearance has no Changed handler, so setting it changes nothing on the container,
        /// unlike DevExpress, which applies it.
        /// </summary>
        public AppearanceObject Appearance { get; } = new AppearanceObject();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        /// <summary>
        /// Ignored: no panel captions are drawn, unlike DevExpress, which shows them when this is
        /// true.
        /// </summary>
        public bool ShowCaption { get; set; }
        public bool IsSplitterFixed { get { return mSplit.IsSplitterFixed; } set { mSplit.IsSplitterFixed = value; } }

        /// <summary>True for side-by-side panels, false for one above the other.</summary>
        public bool Horizontal
        {
            get { return mHorizontal; }
            set { mHorizontal = value; mSplit.Orientation = value ? Orientation.Vertical : Orientation.Horizontal; ApplySplitter(); }
        }

        /// <summary>The size of the fixed panel.</summary>
        public int SplitterPosition
        {
            get { return mSplitterPosition; }
            set { mSplitterPosition = value; ApplySplitter(); }
        }

        public SplitFixedPanel FixedPanel
        {
            get { return mFixedPanel; }
            set { mFixedPanel = value; mSplit.FixedPanel = value == SplitFixedPanel.Panel1 ? System.Windows.Forms.FixedPanel.Panel1 : value == SplitFixedPanel.Panel2 ? System.Windows.Forms.FixedPanel.Panel2 : System.Windows.Forms.FixedPanel.None; ApplySplitter(); }
        }

        /// <summary>Which panels show.</summary>
        public SplitPanelVisibility PanelVisibility
        {
            get { return mPanelVisibility; }
            set
            {
                mPanelVisibility = value;
                mSplit.Panel1Collapsed = value == SplitPanelVisibility.Panel2;
                mSplit.Panel2Collapsed = value == SplitPanelVisibility.Panel1;
            }
        }

        /// <summary>True when one panel is hidden.</summary>
        public bool Collapsed
        {
            get { return mPanelVisibility != SplitPanelVisibility.Both; }
            // Collapsing hides Panel1, or Panel2 when FixedPanel is Panel2, and CollapsePanel
            // below is only stored, unlike DevExpress, which hides the panel that CollapsePanel
            // names.
            set { PanelVisibility = value ? (mFixedPanel == SplitFixedPanel.Panel2 ? SplitPanelVisibility.Panel1 : SplitPanelVisibility.Panel2) : SplitPanelVisibility.Both; }
        }

        public SplitFixedPanel CollapsePanel { get; set; }

        private int PanelSize(bool first)
        {
            int total = mHorizontal ? mSplit.Width : mSplit.Height;
            return first ? mSplit.SplitterDistance : total - mSplit.SplitterDistance - mSplit.SplitterWidth;
        }

        private void ApplySplitter()
        {
            int total = mHorizontal ? mSplit.Width : mSplit.Height;
            if (total <= mSplit.SplitterWidth + 2)
            {
                return;
            }
            int distance = mFixedPanel == SplitFixedPanel.Panel2 ? total - mSplitterPosition - mSplit.SplitterWidth : mSplitterPosition;
            distance = Math.Max(mSplit.Panel1MinSize, Math.Min(distance, total - mSplit.Panel2MinSize - mSplit.SplitterWidth));
            if (distance > 0 && distance != mSplit.SplitterDistance)
            {
                try { mSplit.SplitterDistance = distance; }
                catch (InvalidOperationException) { }
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            ApplySplitter();
        }

        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); ApplySplitter(); }
    }

    /// <summary>A form with Appearance and look-and-feel settings.</summary>
    public class XtraForm : Form
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();

        public XtraForm()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            mAppearance.Changed += delegate { mAppearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get { return mAppearance; } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        /// <summary>
        /// Ignored: the form always keeps the system window frame, whereas DevExpress can draw a
        /// skinned frame when this is on.
        /// </summary>
        public bool AllowFormSkin { get; set; }

        /// <summary>A form centred on its parent stays inside the screen's working area, as WinForms keeps it on Windows.</summary>
        protected override void OnShown(EventArgs e)
        {
            if (StartPosition == FormStartPosition.CenterParent)
            {
                Rectangle area = Screen.FromControl(this).WorkingArea;
                Location = new Point(Math.Max(area.Left, Math.Min(Left, area.Right - Width)), Math.Max(area.Top, Math.Min(Top, area.Bottom - Height)));
            }
            base.OnShown(e);
        }
    }

    /// <summary>A user control with Appearance and look-and-feel settings.</summary>
    public class XtraUserControl : UserControl
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();

        public XtraUserControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            mAppearance.Changed += delegate { mAppearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get { return mAppearance; } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
    }

    /// <summary>A panel that scrolls its controls.</summary>
    public class XtraScrollableControl : Panel
    {
        private readonly AppearanceObject mAppearance = new AppearanceObject();

        public XtraScrollableControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            AutoScroll = true;
            mAppearance.Changed += delegate { mAppearance.ApplyTo(this); };
        }

        public AppearanceObject Appearance { get { return mAppearance; } }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        /// <summary>
        /// Ignored: wheel scrolling raises no Scroll event from this property, unlike DevExpress,
        /// which raises Scroll on wheel scrolling when this is true.
        /// </summary>
        public bool FireScrollEventOnMouseWheel { get; set; }
    }

    /// <summary>Message boxes: each call shows MessageBox.Show with the same arguments and returns its result.</summary>
    public static class XtraMessageBox
    {
        /// <summary>
        /// Only stored: every box is a plain MessageBox whatever this holds, unlike DevExpress,
        /// which draws its message boxes with the application's skin when this is true.
        /// </summary>
        public static bool AllowCustomLookAndFeel { get; set; }

        public static DialogResult Show(string text) { return MessageBox.Show(text); }
        public static DialogResult Show(string text, string caption) { return MessageBox.Show(text, caption); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(text, caption, buttons); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(text, caption, buttons, icon, defaultButton); }
        public static DialogResult Show(IWin32Window owner, string text) { return MessageBox.Show(owner, text); }
        public static DialogResult Show(IWin32Window owner, string text, string caption) { return MessageBox.Show(owner, text, caption); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons) { return MessageBox.Show(owner, text, caption, buttons); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defaultButton) { return MessageBox.Show(owner, text, caption, buttons, icon, defaultButton); }
        /// <summary>
        /// The look-and-feel argument is ignored, here and in the two overloads below, while
        /// DevExpress paints the box with it.
        /// </summary>
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text) { return MessageBox.Show(text); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(text, caption, buttons, icon); }
        public static DialogResult Show(UserLookAndFeel lookAndFeel, IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon) { return MessageBox.Show(owner, text, caption, buttons, icon); }
    }
}
