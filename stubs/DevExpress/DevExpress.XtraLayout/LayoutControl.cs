// Stand-in for DevExpress XtraLayout: LayoutControl, which places its items' controls with their captions (flow or the items' Location/Size), with hidden items, a customization menu and layout saving.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Menu;
using DevExpress.XtraLayout.HitInfo;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout
{
    /// <summary>Display options of a layout control.</summary>
    public class LayoutControlOptionsView
    {
        public bool DrawItemBorders { get; set; }
        public bool AllowItemSkinning { get; set; } = true;
        public bool EnableIndentsInGroupsWithoutBorders { get; set; }
        public bool ShareLookAndFeelWithChildren { get; set; } = true;
        public bool HighlightFocusedItem { get; set; }
        public bool AllowHotTrack { get; set; } = true;
        public bool UseDefaultDragAndDropRendering { get; set; } = true;
    }

    /// <summary>The appearances of a layout control's parts.</summary>
    public class LayoutAppearanceCollection
    {
        public AppearanceObject Control { get; } = new AppearanceObject();
        public AppearanceObject ControlDisabled { get; } = new AppearanceObject();
        public AppearanceObject ControlFocused { get; } = new AppearanceObject();
        public AppearanceObject ControlReadOnly { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutItem { get; } = new AppearanceObject();
        public AppearanceObject DisabledLayoutGroupCaption { get; } = new AppearanceObject();
        public AppearanceObject ItemCaption { get; } = new AppearanceObject();
        public AppearanceObject ItemCaptionGroup { get; } = new AppearanceObject();
    }

    /// <summary>Arguments of the layout's context menu about to show.</summary>
    public class PopupMenuShowingEventArgs : EventArgs
    {
        public PopupMenuShowingEventArgs(DXPopupMenu menu, BaseLayoutItemHitInfo hitInfo, Point point) { Menu = menu; HitInfo = hitInfo; Point = point; Allow = true; }
        public DXPopupMenu Menu { get; set; }
        public BaseLayoutItemHitInfo HitInfo { get; private set; }
        public Point Point { get; private set; }
        public bool Allow { get; set; }
    }
    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>Scrolls an item into view and focuses its control.</summary>
    public class LayoutFocusHelper
    {
        private readonly LayoutControl mOwner;
        internal LayoutFocusHelper(LayoutControl owner) { mOwner = owner; }

        /// <summary>Makes the item visible (scrolling the layout's parent) and focuses its control.</summary>
        public void PlaceItemIntoView(BaseLayoutItem item)
        {
            if (item == null) return;
            for (LayoutGroup g = item.Parent; g != null; g = g.Parent) if (!g.Expanded) g.Expanded = true;
            LayoutControlItem ci = item as LayoutControlItem;
            if (ci != null && ci.Control != null)
            {
                // The layout has no scroll bars of its own here, so only an AutoScroll parent is
                // scrolled. A DevExpress LayoutControl scrolls its own content when its items do
                // not fit.
                ScrollableControl scroll = mOwner.Parent as ScrollableControl;
                if (scroll != null && scroll.AutoScroll) scroll.ScrollControlIntoView(ci.Control);
                if (ci.Control.CanFocus) ci.Control.Focus();
            }
            mOwner.Invalidate();
        }


        /// <summary>Focuses the first control of the layout that can take the focus.</summary>
        public void FocusFirst()
        {
            foreach (BaseLayoutItem item in mOwner.Items)
            {
                LayoutControlItem ci = item as LayoutControlItem;
                if (ci != null && ci.Control != null && !ci.IsHidden && ci.Control.CanFocus)
                {
                    ci.Control.Focus();
                    return;
                }
            }
        }
    }

    /// <summary>All the items of a layout control (read only).</summary>
    public class ReadOnlyItemCollection : ReadOnlyCollectionBase
    {
        internal ReadOnlyItemCollection(IEnumerable<BaseLayoutItem> items) { foreach (BaseLayoutItem i in items) InnerList.Add(i); }
        public BaseLayoutItem this[int index] { get { return (BaseLayoutItem)InnerList[index]; } }
        public BaseLayoutItem FindByName(string name) { foreach (BaseLayoutItem i in InnerList) if (i.Name == name) return i; return null; }
        public int IndexOf(BaseLayoutItem item) { return InnerList.IndexOf(item); }
    }

    /// <summary>The items hidden from a layout (shown in its customization list).</summary>
    public class HiddenItemsCollection : CollectionBase
    {
        private readonly LayoutControl mOwner;
        internal HiddenItemsCollection(LayoutControl owner) { mOwner = owner; }
        public BaseLayoutItem this[int index] { get { return (BaseLayoutItem)List[index]; } }
        public int IndexOf(BaseLayoutItem item) { return List.IndexOf(item); }
        public bool Contains(BaseLayoutItem item) { return List.Contains(item); }
        internal void AddItem(BaseLayoutItem item) { if (!List.Contains(item)) InnerList.Add(item); }
        internal void RemoveItem(BaseLayoutItem item) { InnerList.Remove(item); }
        /// <summary>A hidden item removed from the list leaves the layout altogether.</summary>
        protected override void OnRemoveComplete(int index, object value) { mOwner.UnregisterItem((BaseLayoutItem)value); }
        protected override void OnClear() { foreach (BaseLayoutItem i in InnerList) mOwner.UnregisterItem(i, false); }
    }

    /// <summary>
    /// A container that places controls with captions: its Root group holds items (controls with captions,
    /// empty space, groups) laid out at their Location/Size, or one under another when they have none.
    /// </summary>
    public class LayoutControl : Control, ISupportInitialize
    {
        private LayoutControlGroup mRoot;
        private readonly List<BaseLayoutItem> mItems = new List<BaseLayoutItem>();
        private readonly HiddenItemsCollection mHidden;
        private readonly Dictionary<BaseLayoutItem, Rectangle> mCaptions = new Dictionary<BaseLayoutItem, Rectangle>();
        private int mLock;
        private bool mPending;
        private bool mArranging;
        private Form mCustomizationForm;

        public LayoutControl()
        {
            mHidden = new HiddenItemsCollection(this);
            SetStyle(ControlStyles.OptimizedDoubleBuffer | ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.ContainerControl, true);
            OptionsView = new LayoutControlOptionsView();
            OptionsItemText = new OptionsItemText();
            Appearance = new LayoutAppearanceCollection();
            FocusHelper = new LayoutFocusHelper(this);
            LayoutControlGroup root = new LayoutControlGroup();
            root.Name = "Root";
            root.TextVisible = false;
            root.GroupBordersVisible = false;
            Root = root;
            Size = new Size(300, 200);
        }

        public event PopupMenuShowingEventHandler PopupMenuShowing;

        public LayoutControlOptionsView OptionsView { get; private set; }
        public OptionsItemText OptionsItemText { get; private set; }
        public LayoutAppearanceCollection Appearance { get; private set; }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel(null);
        public ToolTipController ToolTipController { get; set; }
        public LayoutFocusHelper FocusHelper { get; private set; }
        public bool AllowCustomizationMenu { get; set; } = true;
        public bool EnableCustomizationForm { get; set; } = true;
        public bool EnableCustomizationMode { get; set; }
        public bool AllowDrawBackground { get; set; } = true;

        /// <summary>The top group.</summary>
        public LayoutControlGroup Root
        {
            get { return mRoot; }
            set
            {
                if (value == null || value == mRoot) return;
                if (mRoot != null) UnregisterItem(mRoot, false);
                mRoot = value;
                mRoot.Parent = null;
                RegisterItem(mRoot);
                PerformItemsLayout();
            }
        }

        /// <summary>Every item of the layout (the root, groups, items and hidden items).</summary>
        public ReadOnlyItemCollection Items { get { return new ReadOnlyItemCollection(mItems); } }

        /// <summary>The items hidden from the layout.</summary>
        public HiddenItemsCollection HiddenItems { get { return mHidden; } }

        /// <summary>True while the customization list shows.</summary>
        public bool IsCustomizationMode { get { return mCustomizationForm != null && mCustomizationForm.Visible; } }
        public Form CustomizationForm { get { return mCustomizationForm; } }

        #region Items

        internal void RegisterItem(BaseLayoutItem item)
        {
            if (item.Owner != this) item.SetOwner(this);
            if (string.IsNullOrEmpty(item.Name)) item.Name = UniqueName(item);
            if (!mItems.Contains(item)) mItems.Add(item);
            LayoutGroup g = item as LayoutGroup;
            if (g != null) foreach (BaseLayoutItem child in g.Items) RegisterItem(child);
            LayoutControlItem ci = item as LayoutControlItem;
            if (ci != null) AdoptControl(ci);
        }

        /// <summary>A name not yet used in the layout ("emptySpaceItem3").</summary>
        private string UniqueName(BaseLayoutItem item)
        {
            string stem = char.ToLowerInvariant(item.GetType().Name[0]) + item.GetType().Name.Substring(1);
            for (int n = 1; ; n++)
            {
                string name = stem + n.ToString(CultureInfo.InvariantCulture);
                bool used = false;
                foreach (BaseLayoutItem i in mItems) if (i.Name == name) { used = true; break; }
                if (!used) return name;
            }
        }

        internal void UnregisterItem(BaseLayoutItem item) { UnregisterItem(item, true); }

        internal void UnregisterItem(BaseLayoutItem item, bool layout)
        {
            LayoutGroup g = item as LayoutGroup;
            if (g != null) foreach (BaseLayoutItem child in g.Items) UnregisterItem(child, false);
            mItems.Remove(item);
            mHidden.RemoveItem(item);
            LayoutControlItem ci = item as LayoutControlItem;
            if (ci != null && ci.Control != null) ReleaseControl(ci.Control);
            item.Owner = null;
            if (layout) PerformItemsLayout();
        }

        internal void AddHidden(BaseLayoutItem item)
        {
            RegisterItem(item);
            mHidden.AddItem(item);
            LayoutGroup g = item as LayoutGroup;
            HideControls(item);
        }

        internal void RemoveHidden(BaseLayoutItem item) { mHidden.RemoveItem(item); }

        private void HideControls(BaseLayoutItem item)
        {
            LayoutControlItem ci = item as LayoutControlItem;
            if (ci != null && ci.Control != null) ci.Control.Visible = false;
            LayoutGroup g = item as LayoutGroup;
            if (g != null) foreach (BaseLayoutItem child in g.Items) HideControls(child);
        }

        private readonly HashSet<Control> mHooked = new HashSet<Control>();

        /// <summary>In customization mode a press on an item's control acts as a press on the layout (selecting the item).</summary>
        private void HookControl(Control c)
        {
            if (!mHooked.Add(c)) return;
            HookDrag(c);
            c.MouseDown += delegate (object s, MouseEventArgs e)
            {
                if (EnableCustomizationMode && c.Parent == this) OnMouseDown(new MouseEventArgs(e.Button, e.Clicks, e.X + c.Left, e.Y + c.Top, e.Delta));
            };
            c.MouseUp += delegate (object s, MouseEventArgs e)
            {
                if (EnableCustomizationMode && c.Parent == this) OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, e.X + c.Left, e.Y + c.Top, e.Delta));
            };
        }

        /// <summary>Drag events over an item's control (or its parts) reach the layout's own drag handlers.</summary>
        private void HookDrag(Control c)
        {
            c.AllowDrop = AllowDrop;
            c.DragEnter += delegate (object s, DragEventArgs e) { if (AllowDrop) OnDragEnter(e); };
            c.DragOver += delegate (object s, DragEventArgs e) { if (AllowDrop) OnDragOver(e); };
            c.DragDrop += delegate (object s, DragEventArgs e) { if (AllowDrop) OnDragDrop(e); };
            c.DragLeave += delegate (object s, EventArgs e) { if (AllowDrop) OnDragLeave(e); };
            foreach (Control child in c.Controls) HookDrag(child);
        }

        /// <summary>True when the layout (and the controls it places) accept drops.</summary>
        public override bool AllowDrop
        {
            get { return base.AllowDrop; }
            set
            {
                base.AllowDrop = value;
                foreach (Control c in mHooked) SetAllowDrop(c, value);
            }
        }

        private static void SetAllowDrop(Control c, bool value)
        {
            c.AllowDrop = value;
            foreach (Control child in c.Controls) SetAllowDrop(child, value);
        }

        internal void AdoptControl(LayoutControlItem item)
        {
            Control c = item.Control;
            if (c == null) return;
            HookControl(c);
            if (c.Parent != this) Controls.Add(c);
            c.Visible = item.Visible && item.Parent != null;
        }

        internal void ReleaseControl(Control control)
        {
            if (control.Parent == this) Controls.Remove(control);
        }

        /// <summary>Adds an item to the root group.</summary>
        public BaseLayoutItem AddItem(BaseLayoutItem item) { return mRoot.AddItem(item); }

        /// <summary>Adds an item to the hidden items (it shows once dragged or restored into the layout).</summary>
        public void AddToHiddenItems(BaseLayoutItem item)
        {
            if (item.Parent != null) item.Parent.Items.Remove(item);
            item.IsHidden = true;
            AddHidden(item);
            PerformItemsLayout();
        }

        /// <summary>Removes every item but the root, and the controls they placed.</summary>
        public void Clear() { Clear(true, false); }

        public void Clear(bool clearHiddenItems, bool disposeControls)
        {
            List<BaseLayoutItem> all = new List<BaseLayoutItem>(mItems);
            mRoot.Items.Clear();
            foreach (BaseLayoutItem i in all)
            {
                if (i == mRoot) continue;
                if (!clearHiddenItems && i.IsHidden) continue;
                LayoutControlItem ci = i as LayoutControlItem;
                if (ci != null && ci.Control != null)
                {
                    ReleaseControl(ci.Control);
                    if (disposeControls) ci.Control.Dispose();
                }
                mItems.Remove(i);
                mHidden.RemoveItem(i);
                i.Owner = null;
                i.Parent = null;
            }
            PerformItemsLayout();
        }

        /// <summary>The item placing the control (null when none).</summary>
        public LayoutControlItem GetItemByControl(Control control)
        {
            foreach (BaseLayoutItem i in mItems)
            {
                LayoutControlItem ci = i as LayoutControlItem;
                if (ci != null && ci.Control == control) return ci;
            }
            return null;
        }

        /// <summary>The child control with the name (null when none).</summary>
        public Control GetControlByName(string name)
        {
            foreach (Control c in Controls) if (c.Name == name) return c;
            Control[] found = Controls.Find(name, true);
            return found.Length > 0 ? found[0] : null;
        }

        public void BeginUpdate() { mLock++; }
        public void EndUpdate() { if (mLock > 0) mLock--; if (mLock == 0 && mPending) PerformItemsLayout(); }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); PerformItemsLayout(); }

        #endregion

        #region Layout

        /// <summary>Places every item's control (deferred while updating).</summary>
        public void PerformItemsLayout()
        {
            if (mLock > 0 || mArranging)
            {
                mPending = true;
                return;
            }
            mPending = false;
            mArranging = true;
            try
            {
                mCaptions.Clear();
                SuspendLayout();
                Rectangle client = ClientRectangle;
                if (client.Width <= 0 || client.Height <= 0) client = new Rectangle(Point.Empty, Size);
                ArrangeGroup(mRoot, client, true);
                ResumeLayout(false);
            }
            finally
            {
                mArranging = false;
            }
            Invalidate();
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            if (!mArranging && (levent.AffectedControl == this || levent.AffectedControl == null)) PerformItemsLayout();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PerformItemsLayout();
        }

        private int CaptionHeight(LayoutGroup g, bool isRoot)
        {
            return !isRoot && g.GroupBordersVisible && g.TextVisible ? Font.Height + 8 : 0;
        }

        private void ArrangeGroup(LayoutGroup group, Rectangle bounds, bool isRoot)
        {
            group.SetComputedBounds(bounds);
            int caption = CaptionHeight(group, isRoot);
            Padding pad = isRoot && !group.GroupBordersVisible ? new Padding(2) : group.Padding;
            if (group is TabbedControlGroup) caption = Math.Max(caption, Font.Height + 8);
            Rectangle content = new Rectangle(bounds.X + pad.Left, bounds.Y + caption + pad.Top, Math.Max(0, bounds.Width - pad.Width), Math.Max(0, bounds.Height - caption - pad.Height));
            if (!group.Expanded)
            {
                foreach (BaseLayoutItem i in group.Items) HideControls(i);
                return;
            }
            TabbedControlGroup tabs = group as TabbedControlGroup;
            int designWidth = 0;
            int explicitBottom = content.Y;
            foreach (BaseLayoutItem i in group.Items)
            {
                if (i.Visible && i.HasExplicitBounds) designWidth = Math.Max(designWidth, i.Location.X + i.Size.Width);
            }
            int captionWidth = CommonCaptionWidth(group);
            int flowY = content.Y;
            foreach (BaseLayoutItem i in group.Items)
            {
                if (!i.Visible || tabs != null && tabs.SelectedTabPage != i)
                {
                    HideControls(i);
                    continue;
                }
                Rectangle r;
                if (tabs != null)
                {
                    r = content;
                }
                else if (i.HasExplicitBounds && i.Size.Width > 0 && i.Size.Height > 0)
                {
                    r = new Rectangle(content.X + i.Location.X, content.Y + i.Location.Y, i.Size.Width, i.Size.Height);
                    if (designWidth > 0 && i.Location.X + i.Size.Width >= designWidth && content.Width > designWidth) r.Width += content.Width - designWidth;
                    if (r.Right > content.Right && content.Width > 0) r.Width = Math.Max(10, content.Right - r.X);
                    explicitBottom = Math.Max(explicitBottom, r.Bottom);
                    flowY = Math.Max(flowY, r.Bottom);
                }
                else
                {
                    // Items without a design place are stacked one under another at the group's
                    // full width. DevExpress instead tiles items side by side in rows and columns
                    // that together fill the group.
                    r = new Rectangle(content.X, flowY, content.Width, i.PreferredHeight);
                    flowY = r.Bottom;
                }
                ArrangeItem(i, r, captionWidth);
            }
        }

        /// <summary>The caption width shared by a group's items (the widest caption unless custom sizes apply).</summary>
        private int CommonCaptionWidth(LayoutGroup group)
        {
            int w = 0;
            foreach (BaseLayoutItem i in group.Items)
            {
                if (i is LayoutControlItem && i.TextVisible && i.Text.Length > 0 && i.TextLocation != DevExpress.XtraLayout.Utils.Locations.Top)
                {
                    w = Math.Max(w, TextRenderer.MeasureText(i.Text.Replace("&&", "&"), CaptionFont(i)).Width + 2);
                }
            }
            return w;
        }

        private Font CaptionFont(BaseLayoutItem item)
        {
            return item.AppearanceItemCaption.Options.UseFont ? item.AppearanceItemCaption.Font : Font;
        }

        private void ArrangeItem(BaseLayoutItem item, Rectangle r, int captionWidth)
        {
            item.SetComputedBounds(r);
            LayoutGroup g = item as LayoutGroup;
            if (g != null)
            {
                ArrangeGroup(g, r, false);
                return;
            }
            Rectangle inner = new Rectangle(r.X + item.Spacing.Left + item.Padding.Left, r.Y + item.Spacing.Top + item.Padding.Top,
                Math.Max(0, r.Width - item.Spacing.Width - item.Padding.Width), Math.Max(0, r.Height - item.Spacing.Height - item.Padding.Height));
            LayoutControlItem ci = item as LayoutControlItem;
            if (ci == null)
            {
                if (item.TextVisible && item.Text.Length > 0) mCaptions[item] = inner;
                return;
            }
            Rectangle controlBounds = inner;
            if (item.TextVisible && item.Text.Length > 0)
            {
                // Only Top is handled separately, so Right, Bottom and Default captions all sit to
                // the left of the control here. DevExpress places Right and Bottom captions after
                // or under the control.
                if (item.TextLocation == DevExpress.XtraLayout.Utils.Locations.Top)
                {
                    int h = CaptionFont(item).Height + 2;
                    mCaptions[item] = new Rectangle(inner.X, inner.Y, inner.Width, h);
                    controlBounds = new Rectangle(inner.X, inner.Y + h + 2, inner.Width, Math.Max(0, inner.Height - h - 2));
                }
                else
                {
                    int w;
                    int distance = item.Parent != null ? item.Parent.OptionsItemText.TextToControlDistance : item.TextToControlDistance;
                    TextAlignMode parentMode = item.Parent != null && item.Parent.OptionsItemText.TextAlignMode != TextAlignMode.AlignInLayoutControl ? item.Parent.OptionsItemText.TextAlignMode : OptionsItemText.TextAlignMode;
                    if (ci.TextAlignMode == TextAlignModeItem.CustomSize)
                    {
                        w = item.TextSize.Width;
                        distance = item.TextToControlDistance;
                    }
                    else if (ci.TextAlignMode == TextAlignModeItem.AutoSize || parentMode == TextAlignMode.AutoSize)
                    {
                        w = item.NaturalTextSize.Width;
                    }
                    else if (parentMode == TextAlignMode.CustomSize)
                    {
                        w = item.TextSize.Width;
                    }
                    else
                    {
                        w = captionWidth;
                    }
                    w = Math.Min(w, inner.Width / 2);
                    mCaptions[item] = new Rectangle(inner.X, inner.Y, w, Math.Min(inner.Height, Math.Max(20, CaptionFont(item).Height + 4)));
                    controlBounds = new Rectangle(inner.X + w + distance, inner.Y, Math.Max(0, inner.Width - w - distance), inner.Height);
                }
            }
            if (ci.Control != null)
            {
                if (ci.Control.Parent != this) Controls.Add(ci.Control);
                ci.Control.Bounds = controlBounds;
                ci.Control.Visible = true;
            }
        }

        #endregion

        #region Painting and hit testing

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintGroup(e.Graphics, mRoot, true);
            foreach (KeyValuePair<BaseLayoutItem, Rectangle> caption in mCaptions)
            {
                BaseLayoutItem item = caption.Key;
                AppearanceObject a = item.AppearanceItemCaption;
                TextFormatFlags flags = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis;
                HorzAlignment h = a.TextOptions.HAlignment;
                flags |= h == HorzAlignment.Far ? TextFormatFlags.Right : h == HorzAlignment.Center ? TextFormatFlags.HorizontalCenter : TextFormatFlags.Left;
                Color fore = a.Options.UseForeColor && !a.ForeColor.IsEmpty ? a.ForeColor : ForeColor;
                TextRenderer.DrawText(e.Graphics, item.Text, CaptionFont(item), caption.Value, Enabled ? fore : SystemColors.GrayText, flags);
            }
            foreach (BaseLayoutItem item in mItems)
            {
                if (item.Owner != this || item.IsHidden || item.Parent == null && item != mRoot) continue;
                if (OptionsView.DrawItemBorders && EnableCustomizationMode && !item.IsGroup)
                {
                    using (Pen p = new Pen(SystemColors.ControlDark) { DashStyle = DashStyle.Dot })
                    {
                        Rectangle b = item.ViewBounds;
                        e.Graphics.DrawRectangle(p, b.X, b.Y, Math.Max(0, b.Width - 1), Math.Max(0, b.Height - 1));
                    }
                }
                if (item.Selected)
                {
                    Rectangle b = item.ViewBounds;
                    e.Graphics.DrawRectangle(SystemPens.Highlight, b.X, b.Y, Math.Max(0, b.Width - 1), Math.Max(0, b.Height - 1));
                }
            }
        }

        private void PaintGroup(Graphics g, LayoutGroup group, bool isRoot)
        {
            if (!group.Visible && !isRoot) return;
            Rectangle b = group.ViewBounds;
            int caption = CaptionHeight(group, isRoot);
            TabbedControlGroup tabs = group as TabbedControlGroup;
            // Tab headers and group frames are drawn with system colors whatever LookAndFeel
            // holds, whereas DevExpress paints them with the current skin.
            if (tabs != null)
            {
                int x = b.X + 2;
                for (int i = 0; i < tabs.Items.Count; i++)
                {
                    string text = tabs.Items[i].Text;
                    int w = TextRenderer.MeasureText(text, Font).Width + 12;
                    Rectangle tab = new Rectangle(x, b.Y, w, Font.Height + 6);
                    g.FillRectangle(i == tabs.SelectedTabPageIndex ? SystemBrushes.Window : SystemBrushes.Control, tab);
                    g.DrawRectangle(SystemPens.ControlDark, tab);
                    TextRenderer.DrawText(g, text, Font, tab, ForeColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
                    x += w;
                }
                g.DrawRectangle(SystemPens.ControlDark, b.X, b.Y + Font.Height + 6, Math.Max(0, b.Width - 1), Math.Max(0, b.Height - Font.Height - 7));
            }
            else if (!isRoot && group.GroupBordersVisible)
            {
                g.DrawRectangle(SystemPens.ControlDark, b.X, b.Y, Math.Max(0, b.Width - 1), Math.Max(0, b.Height - 1));
                if (caption > 0)
                {
                    Rectangle bar = new Rectangle(b.X + 1, b.Y + 1, Math.Max(0, b.Width - 2), caption - 2);
                    g.FillRectangle(SystemBrushes.ControlLight, bar);
                    string glyph = group.ExpandButtonVisible ? (group.Expanded ? "\u25BE " : "\u25B8 ") : string.Empty;
                    AppearanceObject a = group.AppearanceItemCaption;
                    Color fore = a.Options.UseForeColor && !a.ForeColor.IsEmpty ? a.ForeColor : ForeColor;
                    TextRenderer.DrawText(g, glyph + group.Text, BoldOf(Font), new Rectangle(bar.X + 4, bar.Y, bar.Width - 8, bar.Height), fore, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
                }
            }
            if (!group.Expanded) return;
            foreach (BaseLayoutItem i in group.Items)
            {
                LayoutGroup child = i as LayoutGroup;
                if (child != null && (tabs == null || tabs.SelectedTabPage == child)) PaintGroup(g, child, false);
            }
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

        /// <summary>The item (deepest) at a point of the layout control.</summary>
        public BaseLayoutItemHitInfo CalcHitInfo(Point point)
        {
            BaseLayoutItem hit = HitItem(mRoot, point) ?? mRoot;
            BaseLayoutItemHitInfo info = new BaseLayoutItemHitInfo(hit, point);
            LayoutGroup g = hit as LayoutGroup;
            if (g != null && point.Y < g.ViewBounds.Y + CaptionHeight(g, g == mRoot)) info.HitType = LayoutItemHitTest.TextArea;
            else if (mCaptions.ContainsKey(hit) && mCaptions[hit].Contains(point)) info.HitType = LayoutItemHitTest.TextArea;
            else info.HitType = g != null ? LayoutItemHitTest.Item : LayoutItemHitTest.ControlsArea;
            return info;
        }

        private BaseLayoutItem HitItem(LayoutGroup group, Point p)
        {
            if (!group.Expanded) return null;
            TabbedControlGroup tabs = group as TabbedControlGroup;
            foreach (BaseLayoutItem i in group.Items)
            {
                if (!i.Visible || tabs != null && tabs.SelectedTabPage != i || !i.ViewBounds.Contains(p)) continue;
                LayoutGroup g = i as LayoutGroup;
                if (g != null) return HitItem(g, p) ?? g;
                return i;
            }
            return null;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            BaseLayoutItemHitInfo hit = CalcHitInfo(e.Location);
            LayoutGroup g = hit.Item as LayoutGroup;
            if (e.Button == MouseButtons.Left && g != null && g.ExpandButtonVisible && hit.HitType == LayoutItemHitTest.TextArea)
            {
                g.Expanded = !g.Expanded;
                return;
            }
            TabbedControlGroup tabs = g as TabbedControlGroup;
            if (e.Button == MouseButtons.Left && tabs != null && e.Y < tabs.ViewBounds.Y + Font.Height + 6)
            {
                int x = tabs.ViewBounds.X + 2;
                for (int i = 0; i < tabs.Items.Count; i++)
                {
                    int w = TextRenderer.MeasureText(tabs.Items[i].Text, Font).Width + 12;
                    if (e.X >= x && e.X < x + w) { tabs.SelectedTabPageIndex = i; break; }
                    x += w;
                }
                return;
            }
            // Customization here only selects items, and Ctrl toggles an item into or out of the
            // selection. Items cannot be dragged to new places or resized, as the DevExpress
            // customization mode allows.
            if (EnableCustomizationMode && e.Button == MouseButtons.Left)
            {
                bool add = (ModifierKeys & Keys.Control) != 0;
                foreach (BaseLayoutItem i in mItems) if (!add) i.Selected = false;
                if (hit.Item != mRoot) hit.Item.Selected = !add || !hit.Item.Selected;
                Invalidate();
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (e.Button != MouseButtons.Right || !AllowCustomizationMenu) return;
            BaseLayoutItemHitInfo hit = CalcHitInfo(e.Location);
            DXPopupMenu menu = CreateDefaultMenu(hit);
            PopupMenuShowingEventArgs args = new PopupMenuShowingEventArgs(menu, hit, e.Location);
            PopupMenuShowing?.Invoke(this, args);
            if (args.Allow && args.Menu != null && args.Menu.Items.Count > 0) args.Menu.ShowPopup(this, e.Location);
        }

        /// <summary>The default context menu for an item: customization form, rename, caption, hide, new items.</summary>
        private DXPopupMenu CreateDefaultMenu(BaseLayoutItemHitInfo hit)
        {
            BaseLayoutItem item = hit.Item;
            DXPopupMenu menu = new DXPopupMenu();
            // The menu captions are fixed English strings, whereas DevExpress takes them from its
            // localizer.
            menu.Items.Add(new DXMenuItem(IsCustomizationMode ? "Hide Customization Form" : "Customize Layout", delegate { if (IsCustomizationMode) HideCustomizationForm(); else ShowCustomizationForm(); }));
            if (item != null && item != mRoot)
            {
                DXMenuItem rename = new DXMenuItem("Rename", delegate { RenameItem(item); });
                rename.BeginGroup = true;
                menu.Items.Add(rename);
                menu.Items.Add(new DXMenuItem(item.TextVisible ? "Hide Text" : "Show Text", delegate { item.TextVisible = !item.TextVisible; }));
                DXSubMenuItem position = new DXSubMenuItem("Text Position");
                position.Items.Add(new DXMenuItem("Left", delegate { item.TextLocation = DevExpress.XtraLayout.Utils.Locations.Left; PerformItemsLayout(); }));
                position.Items.Add(new DXMenuItem("Top", delegate { item.TextLocation = DevExpress.XtraLayout.Utils.Locations.Top; PerformItemsLayout(); }));
                menu.Items.Add(position);
                // The chosen constraint type is stored, but neither it nor MinSize is read by
                // ArrangeGroup or ArrangeItem, so placement does not change. DevExpress enforces
                // an item's minimum and maximum sizes in Custom mode.
                DXSubMenuItem constraints = new DXSubMenuItem("Size Constraints");
                constraints.Items.Add(new DXMenuItem("Default", delegate { item.SizeConstraintsType = SizeConstraintsType.Default; PerformItemsLayout(); }));
                constraints.Items.Add(new DXMenuItem("Custom", delegate { item.SizeConstraintsType = SizeConstraintsType.Custom; PerformItemsLayout(); }));
                menu.Items.Add(constraints);
                menu.Items.Add(new DXMenuItem("Hide Item", delegate { item.HideToCustomization(); }));
            }
            LayoutGroup target = item as LayoutGroup ?? (item == null ? mRoot : item.Parent) ?? mRoot;
            DXMenuItem empty = new DXMenuItem("Create EmptySpace Item", delegate { target.AddItem(new EmptySpaceItem()); });
            empty.BeginGroup = true;
            menu.Items.Add(empty);
            menu.Items.Add(new DXMenuItem("Create Tabbed Group", delegate { TabbedControlGroup t = new TabbedControlGroup(); target.AddItem(t); LayoutControlGroup page = new LayoutControlGroup(); page.Text = "Page 1"; t.AddItem(page); }));
            return menu;
        }

        private void RenameItem(BaseLayoutItem item)
        {
            using (Form f = new Form())
            {
                f.Text = "Rename";
                f.FormBorderStyle = FormBorderStyle.FixedDialog;
                f.StartPosition = FormStartPosition.CenterParent;
                f.ClientSize = new Size(260, 70);
                TextBox box = new TextBox { Text = item.Text, Bounds = new Rectangle(8, 8, 244, 20) };
                Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Bounds = new Rectangle(96, 38, 75, 23) };
                Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(177, 38, 75, 23) };
                f.Controls.AddRange(new Control[] { box, ok, cancel });
                f.AcceptButton = ok;
                f.CancelButton = cancel;
                if (f.ShowDialog(FindForm()) == DialogResult.OK) item.Text = box.Text;
            }
        }

        /// <summary>Shows the list of hidden items; double-clicking one puts it back into the layout.</summary>
        public void ShowCustomizationForm()
        {
            // The form here is only a list of hidden items restored by double-click. The
            // DevExpress customization form also offers a layout tree view, dragging items into
            // the layout, and undo and redo.
            if (IsCustomizationMode) return;
            Form form = new Form();
            form.Text = "Customization";
            form.FormBorderStyle = FormBorderStyle.SizableToolWindow;
            form.Size = new Size(220, 300);
            ListBox list = new ListBox { Dock = DockStyle.Fill };
            foreach (BaseLayoutItem i in mHidden) list.Items.Add(i);
            list.DoubleClick += delegate
            {
                BaseLayoutItem i = list.SelectedItem as BaseLayoutItem;
                if (i == null) return;
                i.RestoreFromCustomization();
                list.Items.Remove(i);
            };
            form.Controls.Add(list);
            form.FormClosed += delegate { mCustomizationForm = null; };
            mCustomizationForm = form;
            form.Show(FindForm());
        }

        public void HideCustomizationForm()
        {
            if (mCustomizationForm != null) mCustomizationForm.Close();
        }

        #endregion

        #region Layout persistence

        /// <summary>Writes the items (groups, places, captions, hidden state) as XML.</summary>
        public void SaveLayoutToStream(Stream stream)
        {
            // This XML has the stub's own shape: a LayoutControl root with flat Item elements that
            // name their parent. It is not the XtraSerializer format DevExpress writes, so a
            // layout saved by one cannot be restored by the other.
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("LayoutControl");
            doc.AppendChild(root);
            WriteItem(root, mRoot, null);
            foreach (BaseLayoutItem hidden in mHidden) WriteItem(root, hidden, null);
            doc.Save(stream);
        }

        private static void WriteItem(XmlElement root, BaseLayoutItem item, LayoutGroup parent)
        {
            XmlElement e = root.OwnerDocument.CreateElement("Item");
            e.SetAttribute("Type", item.GetType().Name);
            e.SetAttribute("Name", item.Name);
            e.SetAttribute("Parent", parent == null ? string.Empty : parent.Name);
            e.SetAttribute("Hidden", item.IsHidden ? "true" : "false");
            e.SetAttribute("Text", item.Text);
            e.SetAttribute("TextVisible", item.TextVisible ? "true" : "false");
            e.SetAttribute("Explicit", item.HasExplicitBounds ? "true" : "false");
            e.SetAttribute("Bounds", string.Format(CultureInfo.InvariantCulture, "{0},{1},{2},{3}", item.Location.X, item.Location.Y, item.Size.Width, item.Size.Height));
            e.SetAttribute("TextSize", item.TextSizeSet ? string.Format(CultureInfo.InvariantCulture, "{0},{1}", item.TextSize.Width, item.TextSize.Height) : string.Empty);
            e.SetAttribute("TextLocation", item.TextLocation.ToString());
            e.SetAttribute("Visibility", item.Visibility.ToString());
            e.SetAttribute("Spacing", item.Spacing.ToString());
            e.SetAttribute("SizeConstraints", item.SizeConstraintsType.ToString());
            e.SetAttribute("MinSize", string.Format(CultureInfo.InvariantCulture, "{0},{1}", item.MinSize.Width, item.MinSize.Height));
            e.SetAttribute("HAlignment", item.AppearanceItemCaption.TextOptions.HAlignment.ToString());
            e.SetAttribute("ToolTip", item.OptionsToolTip.ToolTip ?? string.Empty);
            LayoutControlItem ci = item as LayoutControlItem;
            if (ci != null)
            {
                e.SetAttribute("Control", ci.Control == null ? string.Empty : ci.Control.Name);
                e.SetAttribute("TextAlignMode", ci.TextAlignMode.ToString());
            }
            LayoutGroup g = item as LayoutGroup;
            if (g != null)
            {
                e.SetAttribute("Expanded", g.Expanded ? "true" : "false");
                e.SetAttribute("ExpandButtonVisible", g.ExpandButtonVisible ? "true" : "false");
                e.SetAttribute("GroupBordersVisible", g.GroupBordersVisible ? "true" : "false");
                TabbedControlGroup t = g as TabbedControlGroup;
                if (t != null) e.SetAttribute("SelectedTab", t.SelectedTabPageIndex.ToString(CultureInfo.InvariantCulture));
            }
            root.AppendChild(e);
            if (g != null) foreach (BaseLayoutItem child in g.Items) WriteItem(root, child, g);
        }

        /// <summary>Rebuilds the layout from XML written by SaveLayoutToStream, matching items by name; items not named stay hidden.</summary>
        public void RestoreLayoutFromStream(Stream stream)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stream);
            if (doc.DocumentElement == null) return;
            BeginUpdate();
            try
            {
                Dictionary<string, BaseLayoutItem> byName = new Dictionary<string, BaseLayoutItem>();
                foreach (BaseLayoutItem i in mItems) if (i.Name.Length > 0 && !byName.ContainsKey(i.Name)) byName[i.Name] = i;
                List<BaseLayoutItem> previous = new List<BaseLayoutItem>(mItems);
                foreach (BaseLayoutItem i in previous)
                {
                    LayoutGroup g = i as LayoutGroup;
                    if (g != null) { foreach (BaseLayoutItem child in new List<BaseLayoutItem>(ItemsOf(g))) { g.Items.Remove(child); child.IsHidden = true; mHidden.AddItem(child); } }
                }
                mHidden.RemoveItem(mRoot);
                mRoot.IsHidden = false;
                bool first = true;
                foreach (XmlElement e in doc.DocumentElement.GetElementsByTagName("Item"))
                {
                    string name = e.GetAttribute("Name");
                    BaseLayoutItem item;
                    if (first)
                    {
                        item = mRoot;
                        first = false;
                    }
                    else if (name.Length == 0 || !byName.TryGetValue(name, out item) || item == mRoot)
                    {
                        item = CreateItem(e);
                        if (item == null) continue;
                        item.Name = name;
                        byName[name] = item;
                    }
                    ReadItem(e, item);
                    string parentName = e.GetAttribute("Parent");
                    BaseLayoutItem parent;
                    if (e.GetAttribute("Hidden") == "true" || item == mRoot)
                    {
                        if (item != mRoot) AddToHiddenItems(item);
                    }
                    else if (parentName.Length > 0 && byName.TryGetValue(parentName, out parent) && parent is LayoutGroup)
                    {
                        ((LayoutGroup)parent).AddItem(item);
                    }
                    else if (parentName == mRoot.Name || parentName.Length > 0)
                    {
                        mRoot.AddItem(item);
                    }
                }
            }
            finally
            {
                EndUpdate();
            }
            PerformItemsLayout();
        }

        private static IEnumerable<BaseLayoutItem> ItemsOf(LayoutGroup g)
        {
            foreach (BaseLayoutItem i in g.Items) yield return i;
        }

        private BaseLayoutItem CreateItem(XmlElement e)
        {
            switch (e.GetAttribute("Type"))
            {
                case "LayoutControlGroup": return new LayoutControlGroup();
                case "TabbedControlGroup": return new TabbedControlGroup();
                case "EmptySpaceItem": return new EmptySpaceItem();
                case "SplitterItem": return new SplitterItem();
                case "LayoutControlItem":
                    Control c = GetControlByName(e.GetAttribute("Control"));
                    if (c == null) return null;
                    LayoutControlItem ci = GetItemByControl(c) ?? new LayoutControlItem();
                    ci.Control = c;
                    return ci;
                default: return null;
            }
        }

        private static void ReadItem(XmlElement e, BaseLayoutItem item)
        {
            item.Text = e.GetAttribute("Text");
            item.TextVisible = e.GetAttribute("TextVisible") != "false";
            string[] b = e.GetAttribute("Bounds").Split(',');
            if (e.GetAttribute("Explicit") == "true" && b.Length == 4)
            {
                item.Location = new Point(int.Parse(b[0], CultureInfo.InvariantCulture), int.Parse(b[1], CultureInfo.InvariantCulture));
                item.Size = new Size(int.Parse(b[2], CultureInfo.InvariantCulture), int.Parse(b[3], CultureInfo.InvariantCulture));
            }
            string[] ts = e.GetAttribute("TextSize").Split(',');
            if (ts.Length == 2) item.TextSize = new Size(int.Parse(ts[0], CultureInfo.InvariantCulture), int.Parse(ts[1], CultureInfo.InvariantCulture));
            item.TextLocation = ParseEnum(e.GetAttribute("TextLocation"), DevExpress.XtraLayout.Utils.Locations.Default);
            item.Visibility = ParseEnum(e.GetAttribute("Visibility"), LayoutVisibility.Always);
            item.Spacing = DevExpress.XtraLayout.Utils.Padding.Parse(e.GetAttribute("Spacing"));
            item.SizeConstraintsType = ParseEnum(e.GetAttribute("SizeConstraints"), SizeConstraintsType.Default);
            string[] ms = e.GetAttribute("MinSize").Split(',');
            if (ms.Length == 2 && !item.IsGroup) item.MinSize = new Size(int.Parse(ms[0], CultureInfo.InvariantCulture), int.Parse(ms[1], CultureInfo.InvariantCulture));
            item.AppearanceItemCaption.TextOptions.HAlignment = ParseEnum(e.GetAttribute("HAlignment"), HorzAlignment.Default);
            item.OptionsToolTip.ToolTip = e.GetAttribute("ToolTip");
            LayoutControlItem ci = item as LayoutControlItem;
            if (ci != null) ci.TextAlignMode = ParseEnum(e.GetAttribute("TextAlignMode"), TextAlignModeItem.UseParentOptions);
            LayoutGroup g = item as LayoutGroup;
            if (g != null)
            {
                g.Expanded = e.GetAttribute("Expanded") != "false";
                g.ExpandButtonVisible = e.GetAttribute("ExpandButtonVisible") == "true";
                g.GroupBordersVisible = e.GetAttribute("GroupBordersVisible") != "false";
                TabbedControlGroup t = g as TabbedControlGroup;
                int sel;
                if (t != null && int.TryParse(e.GetAttribute("SelectedTab"), out sel)) t.SelectedTabPageIndex = sel;
            }
        }

        private static T ParseEnum<T>(string text, T fallback) where T : struct
        {
            T value;
            return Enum.TryParse(text, out value) ? value : fallback;
        }

        #endregion
    }
}
