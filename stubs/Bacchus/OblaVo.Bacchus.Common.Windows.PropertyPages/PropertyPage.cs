// Stand-in for the host application's framework: property pages and the tabbed properties dialog.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.PropertyPages
{
    /// <summary>
    /// One page of a properties dialog: binds its controls to Data in SetBindings, releases them in
    /// ClearBindings, and can be made read-only.
    /// </summary>
    public class PropertyPage : DevExpress.XtraEditors.XtraUserControl
    {
        private IBacchusGenericBusinessBase mData;
        private readonly List<Control> mLockedControls = new List<Control>();

        public PropertyPage()
            : this(string.Empty, string.Empty, null)
        {
        }

        /// <summary>Creates a page with a tab title and the name of its image in the resources.</summary>
        public PropertyPage(string title, string imageName, ResourceManager resources)
        {
            Title = title;
            ImageName = imageName;
            if (resources != null && !string.IsNullOrEmpty(imageName))
            {
                try
                {
                    PageImage = resources.GetObject(imageName) as Image;
                }
                catch (MissingManifestResourceException)
                {
                    PageImage = null;
                }
            }
            Dock = DockStyle.Fill;
        }

        /// <summary>The tab title.</summary>
        public string Title { get; set; }

        /// <summary>The name of the tab image.</summary>
        public string ImageName { get; private set; }

        /// <summary>The tab image, if found.</summary>
        public Image PageImage { get; private set; }

        /// <summary>The help page of this page.</summary>
        public string FormHelpTopicPath { get; set; }

        /// <summary>The business object the page edits.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IBacchusGenericBusinessBase Data
        {
            get { return mData; }
            set { mData = value; }
        }

        /// <summary>Whether SetBindings has run since the last ClearBindings.</summary>
        public bool IsBound { get; private set; }

        /// <summary>Binds the page's controls to Data.</summary>
        public virtual void SetBindings()
        {
            IsBound = true;
        }

        /// <summary>Releases the page's bindings.</summary>
        public virtual void ClearBindings()
        {
            IsBound = false;
        }

        /// <summary>Disables what the signed-in user may not do.</summary>
        public virtual void CheckSecurity()
        {
        }

        /// <summary>Makes the page's editors read-only, or gives back what an earlier read-only call took away.</summary>
        public virtual void UpdateControls(bool readOnly)
        {
            if (readOnly)
            {
                LockControls(this);
                return;
            }
            foreach (Control control in mLockedControls)
            {
                TextBoxBase text = control as TextBoxBase;
                if (text != null)
                {
                    text.ReadOnly = false;
                }
                else
                {
                    control.Enabled = true;
                }
            }
            mLockedControls.Clear();
        }

        private void LockControls(Control parent)
        {
            foreach (Control control in parent.Controls)
            {
                TextBoxBase text = control as TextBoxBase;
                if (text != null)
                {
                    if (!text.ReadOnly)
                    {
                        text.ReadOnly = true;
                        mLockedControls.Add(text);
                    }
                }
                else if ((control is ButtonBase || control is ListControl || control is DateTimePicker || control is NumericUpDown) && control.Enabled)
                {
                    control.Enabled = false;
                    mLockedControls.Add(control);
                }
                LockControls(control);
            }
        }

        public override string ToString()
        {
            return Title;
        }
    }

    /// <summary>The tabs of a properties dialog, one PropertyPage each.</summary>
    public class PropertyPagesControl : TabControl
    {
        private readonly List<PropertyPage> mPages = new List<PropertyPage>();

        public PropertyPagesControl()
        {
            Name = "mPropertiesPages";
            Dock = DockStyle.Fill;
        }

        /// <summary>The pages, in tab order.</summary>
        public IList<PropertyPage> Pages
        {
            get { return mPages.AsReadOnly(); }
        }

        /// <summary>The page on the selected tab.</summary>
        public PropertyPage ActivePage
        {
            get { return SelectedIndex >= 0 && SelectedIndex < mPages.Count ? mPages[SelectedIndex] : null; }
        }

        /// <summary>Adds a page on a new tab.</summary>
        public void AddPage(PropertyPage page)
        {
            TabPage tab = new TabPage(page.Title);
            tab.Name = string.IsNullOrEmpty(page.Name) ? page.Title : page.Name;
            page.Dock = DockStyle.Fill;
            tab.Controls.Add(page);
            mPages.Add(page);
            TabPages.Add(tab);
        }

        /// <summary>Selects the page at an index (ignored when out of range).</summary>
        public void Select(int index)
        {
            if (index >= 0 && index < TabPages.Count)
            {
                SelectedIndex = index;
            }
        }

        /// <summary>Selects the page with a name or title; returns whether one was found.</summary>
        public bool Select(string pageName)
        {
            for (int i = 0; i < mPages.Count; i++)
            {
                if (string.Equals(mPages[i].Name, pageName, StringComparison.OrdinalIgnoreCase) || string.Equals(mPages[i].Title, pageName, StringComparison.OrdinalIgnoreCase))
                {
                    SelectedIndex = i;
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>
    /// A dialog that edits a business object on several pages (GetPropertyPages). The pages are
    /// bound when the dialog opens, checked against security, and released when it closes.
    /// </summary>
    public class BasePropertiesDialog : BaseDialog
    {
        protected PropertyPagesControl mPropertiesPages;
        protected bool mReadOnly;
        private readonly IBacchusGenericBusinessBase mEditObject;
        private readonly string mSelectPage;
        private readonly int mSelectIndex;
        private bool mPagesLoaded;

        public BasePropertiesDialog()
            : this(null, false)
        {
        }

        public BasePropertiesDialog(IBacchusGenericBusinessBase data, bool readOnly)
        {
            mEditObject = data;
            mReadOnly = readOnly;
            mPropertiesPages = new PropertyPagesControl();
            mPropertiesPages.SelectedIndexChanged += delegate { if (mPagesLoaded) { UpdateControls(); } };
            Controls.Add(mPropertiesPages);
            mPropertiesPages.BringToFront();
            ClientSize = new Size(592, 546);
        }

        /// <summary>Opens the dialog on the page with this name or title.</summary>
        public BasePropertiesDialog(IBacchusGenericBusinessBase data, string selectPage)
            : this(data, false)
        {
            mSelectPage = selectPage;
        }

        /// <summary>Opens the dialog on the page at this index.</summary>
        public BasePropertiesDialog(IBacchusGenericBusinessBase data, int index)
            : this(data, false)
        {
            mSelectIndex = index;
        }

        /// <summary>The business object edited.</summary>
        public IBacchusGenericBusinessBase EditObject
        {
            get { return mEditObject; }
        }

        /// <summary>The page shown.</summary>
        public PropertyPage ActivePage
        {
            get { return mPropertiesPages.ActivePage; }
        }

        /// <summary>Whether nothing can be changed.</summary>
        public bool ReadOnly
        {
            get { return mReadOnly; }
        }

        /// <summary>The pages of the dialog, in order.</summary>
        protected virtual ArrayList GetPropertyPages()
        {
            return new ArrayList();
        }

        /// <summary>Brings the pages' controls up to date (read-only state and so on).</summary>
        protected virtual void UpdateControls()
        {
            foreach (PropertyPage page in mPropertiesPages.Pages)
            {
                page.UpdateControls(mReadOnly);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            LoadPages();
            base.OnLoad(e);
        }

        /// <summary>Creates, binds and secures the pages (once).</summary>
        protected void LoadPages()
        {
            if (mPagesLoaded || mEditObject == null)
            {
                return;
            }
            foreach (object item in GetPropertyPages())
            {
                PropertyPage page = item as PropertyPage;
                if (page != null)
                {
                    mPropertiesPages.AddPage(page);
                }
            }
            foreach (PropertyPage page in mPropertiesPages.Pages)
            {
                page.SetBindings();
                page.CheckSecurity();
            }
            if (string.IsNullOrEmpty(mSelectPage) || !mPropertiesPages.Select(mSelectPage))
            {
                mPropertiesPages.Select(mSelectIndex);
            }
            mPagesLoaded = true;
            UpdateControls();
            if (mReadOnly)
            {
                mOkButton.Enabled = false;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            foreach (PropertyPage page in mPropertiesPages.Pages)
            {
                page.ClearBindings();
            }
            base.OnFormClosed(e);
        }
    }
}
