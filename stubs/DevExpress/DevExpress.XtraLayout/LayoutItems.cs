// Stand-in for DevExpress XtraLayout: the layout items (control items with captions, empty space, splitters, groups, tabbed groups).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;
using Padding = DevExpress.XtraLayout.Utils.Padding;

namespace DevExpress.XtraLayout
{
    /// <summary>How item captions get their width.</summary>
    public enum TextAlignMode { AlignInLayoutControl, AlignInGroups, AlignInGroupsRecursive, AutoSize, CustomSize }

    /// <summary>How one item's caption gets its width.</summary>
    public enum TextAlignModeItem { UseParentOptions, AutoSize, CustomSize }

    /// <summary>How a group aligns its items' captions.</summary>
    public enum TextAlignModeGroup { UseParentOptions, AlignLocal, AlignWithChildren, AutoSize, CustomSize }

    /// <summary>Which size limits an item honours.</summary>
    public enum SizeConstraintsType { Default, SupportHorzAlignment, Custom }

    /// <summary>The tool tip of a layout item.</summary>
    public class BaseLayoutItemOptionsToolTip
    {
        public string ToolTip { get; set; } = string.Empty;
        public string ToolTipTitle { get; set; } = string.Empty;
        public ToolTipIconType ToolTipIconType { get; set; }
    }

    /// <summary>Icon of a tool tip.</summary>
    public enum ToolTipIconType { None, Application, Asterisk, Error, Exclamation, Hand, Information, Question, Warning, WindLogo }

    /// <summary>The caption options of a group or layout control.</summary>
    public class OptionsItemText
    {
        public TextAlignMode TextAlignMode { get; set; }
        public int TextToControlDistance { get; set; } = 5;
    }

    /// <summary>
    /// An item of a layout: its caption (Text), its place (Location/Size in its group) and whether it shows.
    /// </summary>
    public abstract class BaseLayoutItem : Component, ISupportInitialize
    {
        private string mText = string.Empty;
        private bool mTextVisible = true;
        private Point mLocation;
        private Size mSize;
        private LayoutVisibility mVisibility = LayoutVisibility.Always;
        private Size mTextSize = new Size(50, 20);
        private bool mTextSizeSet;

        protected BaseLayoutItem()
        {
            Name = string.Empty;
            CustomizationFormText = string.Empty;
            AppearanceItemCaption = new AppearanceObject();
            PaintAppearanceItemCaption = AppearanceItemCaption;
            OptionsToolTip = new BaseLayoutItemOptionsToolTip();
        }

        public event EventHandler TextChanged;

        public string Name { get; set; }
        public object Tag { get; set; }
        public string CustomizationFormText { get; set; }
        public AppearanceObject AppearanceItemCaption { get; private set; }
        public AppearanceObject PaintAppearanceItemCaption { get; private set; }
        public BaseLayoutItemOptionsToolTip OptionsToolTip { get; private set; }
        public Padding Spacing { get; set; }
        public Padding Padding { get; set; } = new Padding(2);
        public SizeConstraintsType SizeConstraintsType { get; set; }
        public virtual Size MinSize { get; set; }
        public Size MaxSize { get; set; }
        public DevExpress.XtraLayout.Utils.Locations TextLocation { get; set; }
        public int TextToControlDistance { get; set; } = 5;
        public bool AllowHotTrack { get; set; } = true;
        public bool AllowHide { get; set; } = true;
        public bool ShowInCustomizationForm { get; set; } = true;

        /// <summary>True for groups.</summary>
        public virtual bool IsGroup { get { return false; } }

        /// <summary>The group holding the item (null for a root or hidden item).</summary>
        public LayoutGroup Parent { get; internal set; }

        /// <summary>The layout control the item belongs to.</summary>
        public LayoutControl Owner { get; internal set; }

        /// <summary>True when the item was hidden to the customization list.</summary>
        public bool IsHidden { get; internal set; }

        /// <summary>True when the item is selected in the layout's customization.</summary>
        public bool Selected { get; set; }

        /// <summary>True once Location or Size were set (the item keeps its place; otherwise it flows).</summary>
        internal bool HasExplicitBounds { get; set; }

        /// <summary>The caption.</summary>
        public string Text
        {
            get { return mText; }
            set
            {
                mText = value ?? string.Empty;
                TextChanged?.Invoke(this, EventArgs.Empty);
                Changed();
            }
        }

        public bool TextVisible
        {
            get { return mTextVisible; }
            set { mTextVisible = value; Changed(); }
        }

        /// <summary>The caption area's size: the size set for a custom-sized caption, else the caption's natural size.</summary>
        public Size TextSize
        {
            get
            {
                LayoutControlItem ci = this as LayoutControlItem;
                if (mTextSizeSet && (ci == null || ci.TextAlignMode != TextAlignModeItem.AutoSize)) return mTextSize;
                return NaturalTextSize;
            }
            set { mTextSize = value; mTextSizeSet = true; Changed(); }
        }

        /// <summary>The size the caption needs (0 wide when it shows no text).</summary>
        internal Size NaturalTextSize
        {
            get
            {
                System.Drawing.Font font = AppearanceItemCaption.Options.UseFont ? AppearanceItemCaption.Font : (Owner != null ? Owner.Font : System.Windows.Forms.Control.DefaultFont);
                if (!TextVisible || mText.Length == 0) return new Size(0, font.Height + 4);
                Size measured = System.Windows.Forms.TextRenderer.MeasureText(mText.Replace("&&", "&"), font);
                return new Size(measured.Width + 2, Math.Max(measured.Height, font.Height) + 4);
            }
        }

        internal bool TextSizeSet { get { return mTextSizeSet; } }

        public LayoutVisibility Visibility
        {
            get { return mVisibility; }
            set { mVisibility = value; Changed(); }
        }

        /// <summary>True when the item takes part in the layout at run time.</summary>
        public bool Visible { get { return !IsHidden && (mVisibility == LayoutVisibility.Always || mVisibility == LayoutVisibility.OnlyInRuntime); } }

        public Point Location
        {
            get { return mLocation; }
            set { mLocation = value; HasExplicitBounds = true; Changed(); }
        }

        public Size Size
        {
            get { return mSize; }
            set { mSize = value; HasExplicitBounds = true; Changed(); }
        }

        public int Width { get { return mSize.Width; } set { Size = new Size(value, mSize.Height); } }
        public int Height { get { return mSize.Height; } set { Size = new Size(mSize.Width, value); } }
        public int X { get { return mLocation.X; } set { Location = new Point(value, mLocation.Y); } }
        public int Y { get { return mLocation.Y; } set { Location = new Point(mLocation.X, value); } }
        public Rectangle Bounds { get { return new Rectangle(mLocation, mSize); } }

        /// <summary>Where the item was last laid out, in layout control coordinates.</summary>
        public Rectangle ViewBounds { get; internal set; }

        /// <summary>Sets the place without marking it as explicit (used by the layout pass).</summary>
        internal void SetComputedBounds(Rectangle bounds)
        {
            ViewBounds = bounds;
        }

        /// <summary>Moves the item out of the layout into the hidden items.</summary>
        public void HideToCustomization()
        {
            LayoutControl owner = Owner;
            if (Parent != null) Parent.Items.Remove(this);
            IsHidden = true;
            if (owner != null) owner.AddHidden(this);
            OnHiddenChanged();
            if (owner != null) owner.PerformItemsLayout();
        }

        /// <summary>Puts a hidden item back at the end of the root group.</summary>
        internal void RestoreFromCustomization()
        {
            LayoutControl owner = Owner;
            if (owner == null || !IsHidden) return;
            owner.Root.AddItem(this);
        }

        protected virtual void OnHiddenChanged() { }

        /// <summary>Holds the owner's layout until EndInit.</summary>
        public void BeginInit() { if (Owner != null) Owner.BeginUpdate(); mInitOwner = Owner; }

        public void EndInit()
        {
            if (mInitOwner != null) mInitOwner.EndUpdate();
            mInitOwner = null;
            if (Owner != null) Owner.PerformItemsLayout();
        }

        private LayoutControl mInitOwner;

        /// <summary>The height the item wants when it flows.</summary>
        internal virtual int PreferredHeight { get { return Math.Max(MinSize.Height, 24); } }

        protected void Changed()
        {
            if (Owner != null) Owner.PerformItemsLayout();
        }

        internal virtual void SetOwner(LayoutControl owner) { Owner = owner; }

        public override string ToString() { return mText.Length > 0 ? mText : Name; }
    }

    /// <summary>An item showing a control with a caption beside it.</summary>
    public class LayoutControlItem : BaseLayoutItem
    {
        private Control mControl;

        public LayoutControlItem() { }
        public LayoutControlItem(LayoutControl layoutControl, Control control) : this()
        {
            mControl = control;
            if (layoutControl != null) layoutControl.Root.AddItem(this);
        }

        /// <summary>How the caption width is found (own size, natural size or the parent's options).</summary>
        public TextAlignModeItem TextAlignMode
        {
            get { return mTextAlignMode; }
            set { mTextAlignMode = value; Changed(); }
        }
        private TextAlignModeItem mTextAlignMode;

        public bool ControlAlignment { get; set; }
        public bool FillControlToClientArea { get; set; } = true;

        /// <summary>The control the item places.</summary>
        public Control Control
        {
            get { return mControl; }
            set
            {
                if (mControl != null && Owner != null) Owner.ReleaseControl(mControl);
                mControl = value;
                if (Owner != null) Owner.AdoptControl(this);
                Changed();
            }
        }

        protected override void OnHiddenChanged()
        {
            if (mControl != null) mControl.Visible = !IsHidden && Visible;
        }

        internal override int PreferredHeight
        {
            get
            {
                int h = mControl == null ? 20 : (mControl is DevExpress.XtraEditors.MemoEdit || mControl.Height > 60 ? mControl.Height : mControl.Height);
                if (TextVisible && TextLocation == DevExpress.XtraLayout.Utils.Locations.Top) h += 18;
                return Math.Max(MinSize.Height, h + Padding.Height + Spacing.Height);
            }
        }

        internal override void SetOwner(LayoutControl owner)
        {
            base.SetOwner(owner);
            if (owner != null) owner.AdoptControl(this);
        }
    }

    /// <summary>An empty area (or, with TextVisible, a label) in a layout.</summary>
    public class EmptySpaceItem : BaseLayoutItem
    {
        public EmptySpaceItem() { TextVisible = false; }
        public EmptySpaceItem(LayoutControlGroup parent) : this() { if (parent != null) parent.AddItem(this); }
        internal override int PreferredHeight { get { return Math.Max(MinSize.Height, TextVisible ? 20 : 10); } }
    }

    /// <summary>A splitter between layout items.</summary>
    public class SplitterItem : BaseLayoutItem
    {
        public SplitterItem() { TextVisible = false; }
        public bool IsVertical { get; set; }
        internal override int PreferredHeight { get { return 6; } }
    }

    /// <summary>The items of a group.</summary>
    public class LayoutGroupItemCollection : CollectionBase
    {
        private readonly LayoutGroup mGroup;
        internal LayoutGroupItemCollection(LayoutGroup group) { mGroup = group; }
        public BaseLayoutItem this[int index] { get { return (BaseLayoutItem)List[index]; } }
        public int Add(BaseLayoutItem item) { return List.Contains(item) ? List.IndexOf(item) : List.Add(item); }
        public void AddRange(BaseLayoutItem[] items) { foreach (BaseLayoutItem i in items) Add(i); }
        public void Insert(int index, BaseLayoutItem item) { if (!List.Contains(item)) List.Insert(Math.Max(0, Math.Min(index, List.Count)), item); }
        public void Remove(BaseLayoutItem item) { List.Remove(item); }
        public bool Contains(BaseLayoutItem item) { return List.Contains(item); }
        public int IndexOf(BaseLayoutItem item) { return List.IndexOf(item); }
        public BaseLayoutItem FindByName(string name) { foreach (BaseLayoutItem i in List) if (i.Name == name) return i; return null; }

        protected override void OnInsertComplete(int index, object value)
        {
            BaseLayoutItem item = (BaseLayoutItem)value;
            if (item.Parent != null && item.Parent != mGroup) item.Parent.Items.Remove(item);
            item.Parent = mGroup;
            if (item.IsHidden && item.Owner != null) item.Owner.RemoveHidden(item);
            item.IsHidden = false;
            LayoutControl owner = mGroup.Owner;
            if (owner != null) owner.RegisterItem(item);
            if (item is LayoutControlItem && ((LayoutControlItem)item).Control != null) ((LayoutControlItem)item).Control.Visible = true;
            if (owner != null) owner.PerformItemsLayout();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            BaseLayoutItem item = (BaseLayoutItem)value;
            if (item.Parent == mGroup) item.Parent = null;
            if (mGroup.Owner != null) mGroup.Owner.PerformItemsLayout();
        }

        protected override void OnClear()
        {
            foreach (BaseLayoutItem item in List) item.Parent = null;
        }

        protected override void OnClearComplete()
        {
            if (mGroup.Owner != null) mGroup.Owner.PerformItemsLayout();
        }
    }

    /// <summary>A group of layout items (optionally with a caption and border).</summary>
    public class LayoutGroup : BaseLayoutItem
    {
        private bool mExpanded = true;

        public LayoutGroup()
        {
            Items = new LayoutGroupItemCollection(this);
            OptionsItemText = new OptionsItemText();
            GroupBordersVisible = true;
            Padding = new Padding(5);
        }

        public LayoutGroupItemCollection Items { get; private set; }
        public OptionsItemText OptionsItemText { get; private set; }
        public bool GroupBordersVisible { get; set; }
        public bool ExpandButtonVisible { get; set; }
        public LayoutType DefaultLayoutType { get; set; }
        public bool AllowDrawBackground { get; set; } = true;
        public TextAlignModeGroup TextAlignMode { get; set; }
        public override bool IsGroup { get { return true; } }

        /// <summary>False when the group shows only its caption.</summary>
        public bool Expanded
        {
            get { return mExpanded; }
            set { mExpanded = value; Changed(); }
        }

        /// <summary>The smallest size that shows every item (the extent of the items' places), at least the size set.</summary>
        public override Size MinSize
        {
            get { Size calc = CalcMinSize(); Size set = base.MinSize; return new Size(Math.Max(calc.Width, set.Width), Math.Max(calc.Height, set.Height)); }
            set { base.MinSize = value; }
        }

        internal Size CalcMinSize()
        {
            int w = 0, h = 0;
            foreach (BaseLayoutItem i in Items)
            {
                if (!i.Visible) continue;
                Rectangle b = i.ViewBounds;
                Rectangle own = ViewBounds;
                w = Math.Max(w, b.Right - own.X);
                h = Math.Max(h, b.Bottom - own.Y);
            }
            return new Size(w + Padding.Right, h + Padding.Bottom);
        }

        /// <summary>Adds an item at the end of the group.</summary>
        public BaseLayoutItem AddItem(BaseLayoutItem item)
        {
            if (Owner != null && item.Owner == null) item.SetOwner(Owner);
            Items.Add(item);
            return item;
        }

        /// <summary>Adds an item next to another (insertion order decides the flow).</summary>
        public BaseLayoutItem AddItem(BaseLayoutItem item, BaseLayoutItem baseItem, DevExpress.XtraLayout.Utils.InsertType insertType)
        {
            if (Owner != null && item.Owner == null) item.SetOwner(Owner);
            int index = baseItem == null ? Items.Count : Items.IndexOf(baseItem);
            if (index < 0) index = Items.Count;
            if (insertType == DevExpress.XtraLayout.Utils.InsertType.Bottom || insertType == DevExpress.XtraLayout.Utils.InsertType.Right) index++;
            Items.Insert(index, item);
            return item;
        }

        /// <summary>Removes every item.</summary>
        public void Clear()
        {
            List<BaseLayoutItem> items = new List<BaseLayoutItem>();
            foreach (BaseLayoutItem i in Items) items.Add(i);
            Items.Clear();
            if (Owner != null)
            {
                foreach (BaseLayoutItem i in items) Owner.UnregisterItem(i);
                Owner.PerformItemsLayout();
            }
        }

        public void Remove(BaseLayoutItem item) { Items.Remove(item); }

        /// <summary>Deselects the group's items (and the group).</summary>
        public void ClearSelection()
        {
            Selected = false;
            foreach (BaseLayoutItem i in Items)
            {
                i.Selected = false;
                LayoutGroup g = i as LayoutGroup;
                if (g != null) g.ClearSelection();
            }
            if (Owner != null) Owner.Invalidate();
        }

        internal override void SetOwner(LayoutControl owner)
        {
            base.SetOwner(owner);
            foreach (BaseLayoutItem i in Items) if (i.Owner != owner) i.SetOwner(owner);
        }

        internal override int PreferredHeight
        {
            get
            {
                int h = (TextVisible && GroupBordersVisible ? 22 : 0) + Padding.Height;
                if (!mExpanded) return Math.Max(h, 24);
                int flow = 0, explicitBottom = 0;
                foreach (BaseLayoutItem i in Items)
                {
                    if (!i.Visible) continue;
                    if (i.HasExplicitBounds) explicitBottom = Math.Max(explicitBottom, i.Location.Y + Math.Max(i.Size.Height, 20));
                    else flow += i.PreferredHeight;
                }
                return Math.Max(base.MinSize.Height, h + explicitBottom + flow);
            }
        }
    }

    /// <summary>A group of a layout control.</summary>
    public class LayoutControlGroup : LayoutGroup
    {
        public LayoutControlGroup() { }
        public LayoutControlGroup(LayoutControl owner) : this() { if (owner != null) SetOwner(owner); }
    }

    /// <summary>A set of groups shown as tab pages.</summary>
    public class TabbedControlGroup : LayoutGroup
    {
        private int mSelectedTabPageIndex;

        /// <summary>The pages (the groups of this tabbed group).</summary>
        public LayoutGroupItemCollection TabPages { get { return Items; } }

        public int SelectedTabPageIndex
        {
            get { return mSelectedTabPageIndex; }
            set { mSelectedTabPageIndex = value; Changed(); }
        }

        public LayoutGroup SelectedTabPage
        {
            get { return mSelectedTabPageIndex >= 0 && mSelectedTabPageIndex < Items.Count ? Items[mSelectedTabPageIndex] as LayoutGroup : null; }
            set { int i = Items.IndexOf(value); if (i >= 0) SelectedTabPageIndex = i; }
        }
    }
}
