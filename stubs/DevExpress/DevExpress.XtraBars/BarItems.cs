// Stand-in for DevExpress XtraBars: the kinds of bar item (buttons, sub menus, check, static, list, edit and link container items).
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraBars
{
    /// <summary>A button: a toolbar button or menu item; Check style toggles Down, DropDown style opens its DropDownControl.</summary>
    public class BarButtonItem : BarItem
    {
        private BarButtonStyle mButtonStyle = BarButtonStyle.Default;
        private bool mDown;
        private PopupMenu mDropDownControl;
        private bool mActAsDropDown;

        public BarButtonItem()
        {
        }

        public BarButtonStyle ButtonStyle
        {
            get { return mButtonStyle; }
            set { mButtonStyle = value; RefreshViews(); }
        }

        /// <summary>Whether a Check-style button is pressed.</summary>
        public bool Down
        {
            get { return mDown; }
            // Setting Down here only refreshes the views, unlike the DevExpress BarButtonItem,
            // which also raises DownChanged.
            set { mDown = value; RefreshViews(); }
        }

        /// <summary>The popup menu a DropDown-style button opens.</summary>
        public PopupMenu DropDownControl
        {
            get { return mDropDownControl; }
            set { mDropDownControl = value; RefreshViews(); }
        }

        /// <summary>When true, a click on a drop-down button only opens the drop-down.</summary>
        public bool ActAsDropDown
        {
            get { return mActAsDropDown; }
            set { mActAsDropDown = value; RefreshViews(); }
        }

        private bool HasDropDown
        {
            get { return (mButtonStyle == BarButtonStyle.DropDown || mButtonStyle == BarButtonStyle.CheckDropDown) && mDropDownControl != null; }
        }

        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled)
            {
                return;
            }
            if (mButtonStyle == BarButtonStyle.Check || mButtonStyle == BarButtonStyle.CheckDropDown)
            {
                Down = !mDown;
            }
            RaiseItemClick(link);
        }

        protected override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            if (!HasDropDown)
            {
                return base.CreateView(link, inMenu);
            }
            ToolStripDropDownItem view;
            if (inMenu)
            {
                view = new ToolStripMenuItem();
                if (!mActAsDropDown)
                {
                    view.Click += OnViewClick;
                }
            }
            else if (mActAsDropDown)
            {
                view = new ToolStripDropDownButton();
            }
            else
            {
                ToolStripSplitButton split = new ToolStripSplitButton();
                split.ButtonClick += OnViewClick;
                view = split;
            }
            // Each time the drop-down opens, it is rebuilt from the popup menu's links as
            // ToolStrip menu items, whereas DevExpress opens the PopupMenu itself.
            view.DropDownOpening += delegate
            {
                if (mDropDownControl == null || mDropDownControl.RaiseBeforePopup())
                {
                    FillDropDown(view);
                }
            };
            return view;
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            ToolStripButton button = view as ToolStripButton;
            if (button != null)
            {
                button.Checked = mDown;
            }
            ToolStripMenuItem menuItem = view as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = mDown && mButtonStyle == BarButtonStyle.Check;
            }
            ToolStripDropDownItem dropDown = view as ToolStripDropDownItem;
            if (dropDown != null && HasDropDown)
            {
                FillDropDown(dropDown);
            }
        }

        private void FillDropDown(ToolStripDropDownItem view)
        {
            BarItemView info = (BarItemView)view.Tag;
            BarViewBuilder.Release(view.DropDownItems);
            if (mDropDownControl != null)
            {
                BarViewBuilder.Build(mDropDownControl.ItemLinks, view.DropDownItems, true, info.Depth + 1);
            }
        }
    }

    /// <summary>A large toolbar button showing its large image with the caption below it.</summary>
    public class BarLargeButtonItem : BarButtonItem
    {
        private bool mShowCaptionOnBar = true;

        public BarLargeButtonItem()
        {
        }

        public bool ShowCaptionOnBar
        {
            get { return mShowCaptionOnBar; }
            set { mShowCaptionOnBar = value; RefreshViews(); }
        }

        protected override bool UsesLargeImage
        {
            get { return true; }
        }

        protected override ToolStripItemDisplayStyle GetDisplayStyle(BarItemLink link, Image image)
        {
            if (image == null)
            {
                return ToolStripItemDisplayStyle.Text;
            }
            return mShowCaptionOnBar || link.PaintStyle == BarItemPaintStyle.Caption || link.PaintStyle == BarItemPaintStyle.CaptionGlyph
                ? ToolStripItemDisplayStyle.ImageAndText : ToolStripItemDisplayStyle.Image;
        }
    }

    /// <summary>A sub menu: a menu item (or a toolbar drop-down button) opening its own links.</summary>
    public class BarSubItem : BarLinkContainerItem
    {
        /// <summary>Raised before the sub menu opens.</summary>
        public event EventHandler Popup;

        /// <summary>A sub menu is one item opening its links, not links standing inline.</summary>
        protected override bool LinksInline
        {
            get { return false; }
        }

        protected override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripDropDownItem view = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            view.DropDownOpening += delegate
            {
                if (Popup != null)
                {
                    Popup(this, EventArgs.Empty);
                }
                FillDropDown(view);
            };
            return view;
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            view.ToolTipText = Hint;
            if (!((BarItemView)view.Tag).InMenu)
            {
                view.DisplayStyle = view.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            }
            FillDropDown((ToolStripDropDownItem)view);
        }

        private void FillDropDown(ToolStripDropDownItem view)
        {
            BarItemView info = (BarItemView)view.Tag;
            BarViewBuilder.Release(view.DropDownItems);
            BarViewBuilder.Build(ItemLinks, view.DropDownItems, true, info.Depth + 1);
        }
    }

    /// <summary>An item whose links stand inline in a menu (a drop-down on a toolbar).</summary>
    public class BarLinkContainerItem : BarItem, IBarLinksHolder
    {
        private readonly BarItemLinkCollection mItemLinks;
        private readonly LinksInfo mLinksPersistInfo;

        public BarLinkContainerItem()
        {
            mItemLinks = new BarItemLinkCollection(this);
            mLinksPersistInfo = new LinksInfo(this);
        }

        public BarItemLinkCollection ItemLinks
        {
            get { return mItemLinks; }
        }

        public LinksInfo LinksPersistInfo
        {
            get { return mLinksPersistInfo; }
        }

        void IBarLinksHolder.OnLinksChanged()
        {
            RefreshViews();
        }

        /// <summary>True when the links stand inline in a menu.</summary>
        protected virtual bool LinksInline
        {
            get { return true; }
        }

        protected override void AddViews(List<ToolStripItem> views, BarItemLink link, bool inMenu, int depth)
        {
            if (!LinksInline)
            {
                base.AddViews(views, link, inMenu, depth);
                return;
            }
            if (!inMenu)
            {
                ToolStripDropDownButton button = new ToolStripDropDownButton();
                RegisterView(button, link, false, -1, depth);
                button.DropDownOpening += delegate { UpdateView(button); };
                views.Add(button);
                return;
            }
            if (!IsVisible || !link.Visible)
            {
                return;
            }
            ToolStrip holder = new ToolStrip();
            BarViewBuilder.Build(mItemLinks, holder.Items, true, depth + 1);
            ToolStripItem[] made = new ToolStripItem[holder.Items.Count];
            holder.Items.CopyTo(made, 0);
            holder.Items.Clear();
            holder.Dispose();
            views.AddRange(made);
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            ToolStripDropDownItem dropDown = view as ToolStripDropDownItem;
            if (dropDown != null)
            {
                view.DisplayStyle = ToolStripItemDisplayStyle.Text;
                BarViewBuilder.Release(dropDown.DropDownItems);
                BarViewBuilder.Build(mItemLinks, dropDown.DropDownItems, true, ((BarItemView)view.Tag).Depth + 1);
            }
        }
    }

    /// <summary>An item with a check mark; a click toggles Checked and raises CheckedChanged.</summary>
    public class BarCheckItem : BarItem
    {
        private bool mChecked;

        /// <summary>Raised when Checked changes.</summary>
        public event ItemClickEventHandler CheckedChanged;

        public BarCheckItem()
        {
        }

        public bool Checked
        {
            get { return mChecked; }
            set
            {
                if (mChecked == value)
                {
                    return;
                }
                mChecked = value;
                RefreshViews();
                if (CheckedChanged != null)
                {
                    CheckedChanged(this, new ItemClickEventArgs(this, Links.Count > 0 ? Links[0] : null));
                }
            }
        }

        protected internal override void OnClick(BarItemLink link)
        {
            if (!Enabled)
            {
                return;
            }
            Checked = !mChecked;
            RaiseItemClick(link);
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            ToolStripButton button = view as ToolStripButton;
            if (button != null)
            {
                button.Checked = mChecked;
            }
            ToolStripMenuItem menuItem = view as ToolStripMenuItem;
            if (menuItem != null)
            {
                menuItem.Checked = mChecked;
            }
        }
    }

    /// <summary>A text shown on a bar (a label).</summary>
    public class BarStaticItem : BarItem
    {
        private StringAlignment mTextAlignment = StringAlignment.Near;

        public BarStaticItem()
        {
        }

        public StringAlignment TextAlignment
        {
            get { return mTextAlignment; }
            set { mTextAlignment = value; RefreshViews(); }
        }

        protected override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            ToolStripLabel label = new ToolStripLabel();
            label.Click += OnViewClick;
            return label;
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            view.DisplayStyle = view.Image == null ? ToolStripItemDisplayStyle.Text : ToolStripItemDisplayStyle.ImageAndText;
            view.TextAlign = TextAlignment == StringAlignment.Center ? ContentAlignment.MiddleCenter
                : TextAlignment == StringAlignment.Far ? ContentAlignment.MiddleRight : ContentAlignment.MiddleLeft;
        }
    }

    /// <summary>
    /// A list of strings: in a menu each string is a menu item, on a toolbar a drop-down shows them. A click on
    /// string i sets ItemIndex to i and raises ListItemClick, then ItemClick.
    /// </summary>
    public class BarListItem : BarItem
    {
        private readonly StringCollection mStrings = new StringCollection();
        private int mItemIndex = -1;

        /// <summary>Raised when one of the strings is clicked, with its index.</summary>
        public event ListItemClickEventHandler ListItemClick;

        public BarListItem()
        {
        }

        public StringCollection Strings
        {
            get { return mStrings; }
        }

        /// <summary>The index of the string last clicked (-1 before any).</summary>
        public int ItemIndex
        {
            get { return mItemIndex; }
            set { mItemIndex = value; }
        }

        /// <summary>When true, each string is shown with its number (1, 2, ...).</summary>
        public bool ShowNumbers { get; set; }

        private void OnListItemClick(BarItemLink link, int index)
        {
            if (!Enabled || index < 0 || index >= mStrings.Count)
            {
                return;
            }
            mItemIndex = index;
            if (ListItemClick != null)
            {
                ListItemClick(this, new ListItemClickEventArgs(this, index));
            }
            RaiseItemClick(link);
        }

        protected override void AddViews(List<ToolStripItem> views, BarItemLink link, bool inMenu, int depth)
        {
            if (!inMenu)
            {
                ToolStripDropDownButton button = new ToolStripDropDownButton();
                RegisterView(button, link, false, -1, depth);
                button.DropDownOpening += delegate { FillDropDown(button, link, depth); };
                views.Add(button);
                return;
            }
            for (int i = 0; i < mStrings.Count; i++)
            {
                ToolStripMenuItem view = new ToolStripMenuItem();
                view.Click += OnStringClick;
                RegisterView(view, link, true, i, depth);
                views.Add(view);
            }
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            BarItemView info = (BarItemView)view.Tag;
            if (info.Index >= 0)
            {
                string text = info.Index < mStrings.Count ? mStrings[info.Index] : string.Empty;
                view.Text = ShowNumbers ? "&" + (info.Index + 1) + " " + text : text;
                view.Image = null;
            }
            else
            {
                view.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                FillDropDown((ToolStripDropDownItem)view, info.Link, info.Depth);
            }
        }

        private void FillDropDown(ToolStripDropDownItem button, BarItemLink link, int depth)
        {
            BarViewBuilder.Release(button.DropDownItems);
            for (int i = 0; i < mStrings.Count; i++)
            {
                ToolStripMenuItem view = new ToolStripMenuItem();
                view.Click += OnStringClick;
                RegisterView(view, link, true, i, depth + 1);
                button.DropDownItems.Add(view);
            }
        }

        private void OnStringClick(object sender, EventArgs e)
        {
            BarItemView info = (BarItemView)((ToolStripItem)sender).Tag;
            OnListItemClick(info.Link, info.Index);
        }
    }

    /// <summary>An item hosting the editor of its repository item (Edit); EditValue follows the editor.</summary>
    public class BarEditItem : BarItem
    {
        private RepositoryItem mEdit;
        private object mEditValue;
        private int mWidth = 100;
        private bool mSettingValue;

        /// <summary>Raised when EditValue changes (in code or in the editor).</summary>
        public event EventHandler EditValueChanged;

        public BarEditItem()
        {
        }

        /// <summary>The repository item whose editor the item shows.</summary>
        public RepositoryItem Edit
        {
            get { return mEdit; }
            set { mEdit = value; RecreateEditors(); }
        }

        public object EditValue
        {
            get { return mEditValue; }
            set
            {
                if (Equals(mEditValue, value))
                {
                    return;
                }
                mEditValue = value;
                PushValueToEditors();
                if (EditValueChanged != null)
                {
                    EditValueChanged(this, EventArgs.Empty);
                }
            }
        }

        public int Width
        {
            get { return mWidth; }
            set { mWidth = value; RefreshViews(); }
        }

        /// <summary>The editor's height; 0 or less keeps the editor's own.</summary>
        public int EditHeight { get; set; }

        protected override ToolStripItem CreateView(BarItemLink link, bool inMenu)
        {
            Control editor = CreateEditor();
            Control content = editor;
            BarItemPaintStyle style = link.PaintStyle;
            if (Caption.Length > 0 && (inMenu || style == BarItemPaintStyle.Caption || style == BarItemPaintStyle.CaptionGlyph))
            {
                // The caption stands left of the editor, as a label.
                Panel panel = new Panel();
                Label label = new Label();
                label.Text = Caption;
                label.AutoSize = true;
                label.Dock = DockStyle.Left;
                label.TextAlign = ContentAlignment.MiddleLeft;
                editor.Dock = DockStyle.Fill;
                panel.Controls.Add(editor);
                panel.Controls.Add(label);
                content = panel;
            }
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.AutoSize = false;
            return host;
        }

        /// <summary>The editor inside a view (alone, or beside its caption label).</summary>
        private static Control EditorOf(ToolStripControlHost host)
        {
            Control control = host.Control;
            if (control is Panel && control.Controls.Count > 0)
            {
                return control.Controls[0];
            }
            return control;
        }

        private Control CreateEditor()
        {
            Control editor;
            if (mEdit != null)
            {
                BaseEdit edit = mEdit.CreateEditor();
                edit.EditValue = mEditValue;
                edit.EditValueChanged += OnEditorValueChanged;
                editor = edit;
            }
            else
            {
                TextBox box = new TextBox();
                box.Text = Convert.ToString(mEditValue);
                box.TextChanged += OnTextBoxChanged;
                editor = box;
            }
            return editor;
        }

        protected override void UpdateView(ToolStripItem view)
        {
            base.UpdateView(view);
            ToolStripControlHost host = (ToolStripControlHost)view;
            BarItemView info = (BarItemView)view.Tag;
            Control editor = EditorOf(host);
            int width = info.Link.Width > 0 ? info.Link.Width : mWidth;
            int height = EditHeight > 0 ? Math.Max(EditHeight, 10) : Math.Max(editor.PreferredSize.Height, 20);
            if (editor != host.Control)
            {
                Label label = (Label)host.Control.Controls[1];
                label.Text = Caption.Replace("&", string.Empty);
                width += label.PreferredWidth + 4;
            }
            host.Size = new Size(width, height);
            // The hosted control keeps its own size in a host: it is given the host's.
            host.Control.Size = host.Size;
            host.ToolTipText = Hint.Length > 0 ? Hint : Caption.Replace("&", string.Empty);
        }

        private void RecreateEditors()
        {
            foreach (ToolStripItem view in Views)
            {
                ToolStripControlHost host = view as ToolStripControlHost;
                if (host == null)
                {
                    continue;
                }
                ToolStrip owner = host.Owner;
                if (owner == null)
                {
                    continue;
                }
                int index = owner.Items.IndexOf(host);
                BarItemView info = (BarItemView)host.Tag;
                ForgetView(host);
                owner.Items.Remove(host);
                ToolStripItem replacement = CreateView(info.Link, info.InMenu);
                RegisterView(replacement, info.Link, info.InMenu, info.Index, info.Depth);
                owner.Items.Insert(index, replacement);
                host.Dispose();
            }
        }

        private void PushValueToEditors()
        {
            mSettingValue = true;
            try
            {
                foreach (ToolStripItem view in Views)
                {
                    ToolStripControlHost host = view as ToolStripControlHost;
                    if (host == null)
                    {
                        continue;
                    }
                    Control editor = EditorOf(host);
                    BaseEdit edit = editor as BaseEdit;
                    if (edit != null)
                    {
                        edit.EditValue = mEditValue;
                    }
                    else
                    {
                        editor.Text = Convert.ToString(mEditValue);
                    }
                }
            }
            finally
            {
                mSettingValue = false;
            }
        }

        private void OnEditorValueChanged(object sender, EventArgs e)
        {
            if (!mSettingValue)
            {
                EditValue = ((BaseEdit)sender).EditValue;
            }
        }

        private void OnTextBoxChanged(object sender, EventArgs e)
        {
            if (!mSettingValue)
            {
                EditValue = ((TextBox)sender).Text;
            }
        }
    }
}
