// Stand-in for DevExpress XtraBars: BarItem, the base of bar commands, shown as WinForms ToolStrip items.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars
{
    /// <summary>
    /// A bar command. Each link of the item is shown as a ToolStrip item (a button on a toolbar, a menu item
    /// in a menu); changes of Caption, Enabled, Visibility, Glyph and Hint show at once; a click raises ItemClick.
    /// </summary>
    public class BarItem : Component
    {
        private string mCaption = string.Empty;
        private bool mEnabled = true;
        private BarItemVisibility mVisibility = BarItemVisibility.Always;
        private string mHint = string.Empty;
        private SuperToolTip mSuperTip;
        private Image mGlyph;
        private int mImageIndex = -1;
        private int mLargeImageIndex = -1;
        private BarShortcut mItemShortcut = new BarShortcut();
        private BarItemPaintStyle mPaintStyle = BarItemPaintStyle.Standard;
        private BarItemLinkAlignment mAlignment = BarItemLinkAlignment.Default;
        private BarManager mManager;
        private readonly List<BarItemLink> mLinks = new List<BarItemLink>();
        private readonly List<ToolStripItem> mViews = new List<ToolStripItem>();
        private static readonly ConditionalWeakTable<Image, object> sBlankImages = new ConditionalWeakTable<Image, object>();

        /// <summary>Raised when the item is clicked (through any of its links).</summary>
        public event ItemClickEventHandler ItemClick;

        public BarItem()
        {
            Name = string.Empty;
        }

        public BarManager Manager
        {
            get { return mManager; }
            set
            {
                if (mManager == value)
                {
                    return;
                }
                if (mManager != null)
                {
                    mManager.Items.Remove(this);
                }
                mManager = value;
                if (value != null && !value.Items.Contains(this))
                {
                    value.Items.Add(this);
                }
            }
        }

        internal void SetManager(BarManager manager)
        {
            mManager = manager;
            RefreshViews();
        }

        public string Name { get; set; }
        public int Id { get; set; }
        public object Tag { get; set; }
        public Guid CategoryGuid { get; set; }

        public string Caption
        {
            get { return mCaption; }
            set { mCaption = value ?? string.Empty; RefreshViews(); }
        }

        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; RefreshViews(); }
        }

        public BarItemVisibility Visibility
        {
            get { return mVisibility; }
            set { mVisibility = value; RefreshViews(); }
        }

        /// <summary>True when the item shows at run time.</summary>
        internal bool IsVisible
        {
            get { return mVisibility == BarItemVisibility.Always || mVisibility == BarItemVisibility.OnlyInRuntime; }
        }

        public string Hint
        {
            get { return mHint; }
            set { mHint = value ?? string.Empty; RefreshViews(); }
        }

        public SuperToolTip SuperTip
        {
            get { return mSuperTip; }
            set { mSuperTip = value; RefreshViews(); }
        }

        public Image Glyph
        {
            get { return mGlyph; }
            set { mGlyph = value; RefreshViews(); }
        }

        public int ImageIndex
        {
            get { return mImageIndex; }
            set { mImageIndex = value; RefreshViews(); }
        }

        public int LargeImageIndex
        {
            get { return mLargeImageIndex; }
            set { mLargeImageIndex = value; RefreshViews(); }
        }

        public BarShortcut ItemShortcut
        {
            get { return mItemShortcut; }
            set { mItemShortcut = value ?? new BarShortcut(); RefreshViews(); }
        }

        public BarItemPaintStyle PaintStyle
        {
            get { return mPaintStyle; }
            set { mPaintStyle = value; RefreshViews(); }
        }

        public BarItemLinkAlignment Alignment
        {
            get { return mAlignment; }
            set { mAlignment = value; RefreshViews(); }
        }

        /// <summary>The links placing this item in bars and menus.</summary>
        public ReadOnlyCollection<BarItemLink> Links
        {
            get { return mLinks.AsReadOnly(); }
        }

        /// <summary>The ToolStrip items now showing this item.</summary>
        internal ReadOnlyCollection<ToolStripItem> Views
        {
            get { return mViews.AsReadOnly(); }
        }

        /// <summary>Clicks the item, as a click on its first link does.</summary>
        public virtual void PerformClick()
        {
            OnClick(mLinks.Count > 0 ? mLinks[0] : null);
        }

        /// <summary>Shows the item's current state in all its views.</summary>
        public void Refresh()
        {
            RefreshViews();
        }

        /// <summary>Raises ItemClick (and the manager's ItemClick) when the item is enabled.</summary>
        protected internal virtual void OnClick(BarItemLink link)
        {
            if (!mEnabled)
            {
                return;
            }
            RaiseItemClick(link);
        }

        protected void RaiseItemClick(BarItemLink link)
        {
            ItemClickEventArgs e = new ItemClickEventArgs(this, link);
            if (ItemClick != null)
            {
                ItemClick(this, e);
            }
            if (mManager != null)
            {
                mManager.RaiseItemClick(e);
            }
        }

        internal void AddLink(BarItemLink link)
        {
            mLinks.Add(link);
        }

        internal void RemoveLink(BarItemLink link)
        {
            mLinks.Remove(link);
        }

        internal void ForgetView(ToolStripItem view)
        {
            mViews.Remove(view);
        }

        /// <summary>Makes the views of one link (most items make one; list items make one per string in a menu).</summary>
        internal List<ToolStripItem> CreateViews(BarItemLink link, bool inMenu, int depth)
        {
            List<ToolStripItem> views = new List<ToolStripItem>();
            AddViews(views, link, inMenu, depth);
            return views;
        }

        protected virtual void AddViews(List<ToolStripItem> views, BarItemLink link, bool inMenu, int depth)
        {
            ToolStripItem view = CreateView(link, inMenu);
            RegisterView(view, link, inMenu, -1, depth);
            views.Add(view);
        }

        /// <summary>Remembers a view so later changes show in it, and shows the current state in it.</summary>
        protected void RegisterView(ToolStripItem view, BarItemLink link, bool inMenu, int index, int depth)
        {
            view.Tag = new BarItemView(link, inMenu, index, depth);
            view.Name = Name;
            mViews.Add(view);
            UpdateView(view);
        }

        /// <summary>Makes the ToolStrip item for a link: a menu item in a menu, a button on a toolbar.</summary>
        protected virtual ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripItem view = inMenu ? (ToolStripItem)new ToolStripMenuItem() : new ToolStripButton();
            view.Click += OnViewClick;
            return view;
        }

        protected void OnViewClick(object sender, EventArgs e)
        {
            BarItemView info = ((ToolStripItem)sender).Tag as BarItemView;
            OnClick(info == null ? null : info.Link);
        }

        /// <summary>Shows the item's state in each of its views.</summary>
        internal void RefreshViews()
        {
            foreach (ToolStripItem view in mViews.ToArray())
            {
                UpdateView(view);
            }
        }

        /// <summary>Shows caption, image, state, shortcut and tip in one view.</summary>
        protected virtual void UpdateView(ToolStripItem view)
        {
            BarItemView info = (BarItemView)view.Tag;
            BarItemLink link = info.Link;
            if (!(view is ToolStripControlHost))
            {
                // A host's Text is its control's text, which is the editor's value, not the caption.
                view.Text = link.Caption;
            }
            view.Enabled = mEnabled;
            view.Available = IsVisible && link.Visible;
            ToolStripControlHost host = view as ToolStripControlHost;
            if (host != null && host.Control != null)
            {
                // A hidden host must hide its control too (the control stays drawn in the bar otherwise).
                host.Control.Visible = view.Available;
            }
            if (info.Separator != null)
            {
                info.Separator.Available = view.Available;
            }
            Image image = GetImage(link, !info.InMenu && UsesLargeImage);
            view.Image = image;
            view.ToolTipText = GetToolTipText();
            if (!info.InMenu)
            {
                view.DisplayStyle = GetDisplayStyle(link, image);
                view.TextImageRelation = UsesLargeImage ? TextImageRelation.ImageAboveText : TextImageRelation.ImageBeforeText;
                if (link.Width > 0 && (link.UserDefines & BarLinkUserDefines.Width) != 0)
                {
                    view.AutoSize = false;
                    view.Width = link.Width;
                }
            }
            if (mAlignment == BarItemLinkAlignment.Right)
            {
                view.Alignment = ToolStripItemAlignment.Right;
            }
            ToolStripMenuItem menuItem = view as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.ShortcutKeyDisplayString = mItemShortcut.IsExist ? mItemShortcut.ToString() : null;
            }
        }

        /// <summary>True for items that show their large image on toolbars.</summary>
        protected virtual bool UsesLargeImage
        {
            get { return false; }
        }

        /// <summary>What a toolbar view shows: the image alone when there is one, unless the paint style asks for the caption.</summary>
        protected virtual ToolStripItemDisplayStyle GetDisplayStyle(BarItemLink link, Image image)
        {
            if (image == null)
            {
                return ToolStripItemDisplayStyle.Text;
            }
            BarItemPaintStyle style = link.PaintStyle;
            return style == BarItemPaintStyle.Caption || style == BarItemPaintStyle.CaptionGlyph ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
        }

        /// <summary>The tool tip text: the hint, else the super tip's text, else the caption; with the shortcut.</summary>
        protected string GetToolTipText()
        {
            string text = mHint.Length > 0 ? mHint : mSuperTip != null && !mSuperTip.IsEmpty ? mSuperTip.ToString() : mCaption.Replace("&", string.Empty);
            if (mItemShortcut.IsExist && (mManager == null || mManager.ShowShortcutInScreenTips))
            {
                text += " (" + mItemShortcut + ")";
            }
            return text;
        }

        /// <summary>
        /// The image for a link: the glyph, else the manager's image at the index. An image of one colour only
        /// (a blank placeholder) counts as none, so the caption shows instead.
        /// </summary>
        protected Image GetImage(BarItemLink link, bool large)
        {
            Image image = null;
            if (link != null && link.UserGlyph != null)
            {
                image = link.UserGlyph;
            }
            else if (large && mManager != null && mManager.GetImage(mLargeImageIndex, true) != null)
            {
                image = mManager.GetImage(mLargeImageIndex, true);
            }
            else if (mGlyph != null)
            {
                image = mGlyph;
            }
            else if (mManager != null)
            {
                image = mManager.GetImage(mImageIndex, false);
            }
            return image == null || IsBlank(image) ? null : image;
        }

        internal static bool IsBlank(Image image)
        {
            object known;
            if (sBlankImages.TryGetValue(image, out known))
            {
                return (bool)known;
            }
            bool blank = true;
            Bitmap bitmap = image as Bitmap;
            if (bitmap != null)
            {
                Color first = bitmap.GetPixel(0, 0);
                for (int y = 0; y < bitmap.Height && blank; y++)
                {
                    for (int x = 0; x < bitmap.Width && blank; x++)
                    {
                        blank = bitmap.GetPixel(x, y).ToArgb() == first.ToArgb();
                    }
                }
            }
            else
            {
                blank = false;
            }
            sBlankImages.Add(image, blank);
            return blank;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mViews.Clear();
            }
            base.Dispose(disposing);
        }

        public override string ToString()
        {
            return mCaption;
        }
    }
}
