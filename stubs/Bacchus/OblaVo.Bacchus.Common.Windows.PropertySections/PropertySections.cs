// Stand-in for the host application's framework: the properties side panel and its sections.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.Common.Windows.PropertySections
{
    /// <summary>One labelled property of a business object, read when asked.</summary>
    public class PropertyListItem
    {
        private readonly PropertyFieldsList mOwner;

        public PropertyListItem(PropertyFieldsList owner, string displayName, string propertyName)
        {
            mOwner = owner;
            DisplayName = displayName;
            PropertyName = propertyName;
        }

        /// <summary>The label shown.</summary>
        public string DisplayName { get; private set; }

        /// <summary>The business object property read.</summary>
        public string PropertyName { get; private set; }

        /// <summary>The property's current value on the list's data source, or null.</summary>
        public object EditValue
        {
            get
            {
                object source = mOwner.DataSource;
                if (source == null)
                {
                    return null;
                }
                PropertyInfo property = source.GetType().GetProperty(PropertyName, BindingFlags.Instance | BindingFlags.Public);
                return property != null && property.GetIndexParameters().Length == 0 ? property.GetValue(source, null) : null;
            }
        }
    }

    /// <summary>The properties a PropertyFieldsList shows.</summary>
    public class PropertyItemCollection : List<PropertyListItem>
    {
        private readonly PropertyFieldsList mOwner;

        public PropertyItemCollection(PropertyFieldsList owner)
        {
            mOwner = owner;
        }

        /// <summary>Adds a property shown with the given label.</summary>
        public PropertyListItem AddPropertyItem(string displayName, string propertyName)
        {
            PropertyListItem item = new PropertyListItem(mOwner, displayName, propertyName);
            Add(item);
            return item;
        }
    }

    /// <summary>A list of labelled properties of one business object; subclasses name them in PopulatePropertyLists.</summary>
    public class PropertyFieldsList : IEnumerable
    {
        protected PropertyItemCollection mProperties;
        private IBacchusGenericBusinessBase mDataSource;

        public PropertyFieldsList()
        {
            mProperties = new PropertyItemCollection(this);
        }

        /// <summary>The business object the properties are read from.</summary>
        public IBacchusGenericBusinessBase DataSource
        {
            get { return mDataSource; }
            set
            {
                mDataSource = value;
                mProperties.Clear();
                if (value != null)
                {
                    PopulatePropertyLists();
                }
            }
        }

        /// <summary>The properties shown.</summary>
        public int Count
        {
            get { return mProperties.Count; }
        }

        /// <summary>Adds the properties to show to mProperties.</summary>
        protected virtual void PopulatePropertyLists()
        {
        }

        public IEnumerator GetEnumerator()
        {
            return mProperties.GetEnumerator();
        }
    }

    /// <summary>
    /// A titled, collapsible section of the properties panel that draws one row per item of its
    /// data. Subclasses say how many rows there are and what each shows.
    /// </summary>
    public class PropertySectionControl : UserControl
    {
        protected const int HeaderHeight = 26;
        protected IBacchusGenericBusinessBase mDataSource;
        protected IList mItemList;
        protected PictureBox pictExpand;
        private int mSelectedIndex = -1;
        private bool mExpanded = true;
        private readonly StringFormat mFormat;

        public PropertySectionControl()
        {
            mFormat = new StringFormat(StringFormatFlags.NoWrap) { Trimming = StringTrimming.EllipsisCharacter };
            pictExpand = new PictureBox();
            pictExpand.Name = "pictExpand";
            pictExpand.Size = new Size(12, 12);
            pictExpand.Location = new Point(4, 7);
            pictExpand.Cursor = Cursors.Hand;
            pictExpand.Click += delegate { Expanded = !Expanded; };
            pictExpand.Paint += PaintExpandGlyph;
            Controls.Add(pictExpand);
            ItemHeight = Math.Max(20, Font.Height + 8);
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
        }

        /// <summary>Raised when the user clicks a row.</summary>
        public event EventHandler SelectedIndexChanged;

        /// <summary>The business object the section shows.</summary>
        public virtual IBacchusGenericBusinessBase DataSource
        {
            get { return mDataSource; }
            set
            {
                mDataSource = value;
                UpdateHeight();
                Invalidate();
            }
        }

        /// <summary>The height of one row.</summary>
        public int ItemHeight { get; set; }

        /// <summary>The clicked row, or -1.</summary>
        public int SelectedIndex
        {
            get { return mSelectedIndex; }
            set
            {
                mSelectedIndex = value;
                Invalidate();
            }
        }

        /// <summary>Whether the rows are shown.</summary>
        public bool Expanded
        {
            get { return mExpanded; }
            set
            {
                mExpanded = value;
                UpdateHeight();
                pictExpand.Invalidate();
                Invalidate();
            }
        }

        /// <summary>How row text is laid out.</summary>
        protected StringFormat Format
        {
            get { return mFormat; }
        }

        /// <summary>The number of rows.</summary>
        protected virtual int GetCount()
        {
            return mItemList != null ? mItemList.Count : 0;
        }

        /// <summary>The text of a row.</summary>
        protected virtual string GetDisplayString(int rowIndex)
        {
            if (mItemList == null || rowIndex < 0 || rowIndex >= mItemList.Count)
            {
                return string.Empty;
            }
            object item = mItemList[rowIndex];
            IBacchusGenericBusinessBase bo = item as IBacchusGenericBusinessBase;
            return bo != null ? bo.FriendlyName : Convert.ToString(item);
        }

        /// <summary>Draws the rows below the header.</summary>
        protected virtual void DrawItems(PaintEventArgs e)
        {
            int top = HeaderHeight + 4;
            int count = SafeCount();
            for (int i = 0; i < count; i++)
            {
                Rectangle bounds = new Rectangle(0, top, Width, ItemHeight);
                bool selected = i == mSelectedIndex && Focused;
                e.Graphics.FillRectangle(selected ? SystemBrushes.Highlight : SystemBrushes.Window, bounds);
                RectangleF textBounds = new RectangleF(bounds.X + 22, bounds.Y + 4, bounds.Width - 26, Font.Height);
                e.Graphics.DrawString(GetDisplayString(i), Font, selected ? SystemBrushes.HighlightText : SystemBrushes.WindowText, textBounds, mFormat);
                top += ItemHeight + 1;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Rectangle header = new Rectangle(0, 0, Width, HeaderHeight);
            e.Graphics.FillRectangle(SystemBrushes.Control, header);
            using (Font bold = new Font(Font, FontStyle.Bold))
            {
                e.Graphics.DrawString(Text, bold, SystemBrushes.ControlText, new RectangleF(20, 6, Width - 24, HeaderHeight - 6), mFormat);
            }
            if (mExpanded && mDataSource != null)
            {
                DrawItems(e);
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            Focus();
            int index = HitRow(e.Y);
            if (index != mSelectedIndex)
            {
                SelectedIndex = index;
                EventHandler handler = SelectedIndexChanged;
                if (handler != null)
                {
                    handler(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>The row at a height in the control, or -1.</summary>
        protected int HitRow(int y)
        {
            if (!mExpanded || mDataSource == null || y < HeaderHeight + 4)
            {
                return -1;
            }
            int index = (y - HeaderHeight - 4) / (ItemHeight + 1);
            return index < SafeCount() ? index : -1;
        }

        protected override void OnInvalidated(InvalidateEventArgs e)
        {
            base.OnInvalidated(e);
            UpdateHeight();
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ItemHeight = Math.Max(20, Font.Height + 8);
            UpdateHeight();
        }

        /// <summary>Resizes the section to its rows.</summary>
        protected void UpdateHeight()
        {
            int rows = mExpanded && mDataSource != null ? SafeCount() : 0;
            Height = HeaderHeight + 8 + rows * (ItemHeight + 1);
        }

        private int SafeCount()
        {
            try
            {
                return GetCount();
            }
            catch (NullReferenceException)
            {
                return 0;
            }
        }

        private void PaintExpandGlyph(object sender, PaintEventArgs e)
        {
            Rectangle box = new Rectangle(0, 0, pictExpand.Width - 1, pictExpand.Height - 1);
            e.Graphics.DrawRectangle(SystemPens.ControlDark, box);
            int middle = box.Height / 2;
            e.Graphics.DrawLine(SystemPens.ControlText, 2, middle, box.Width - 2, middle);
            if (!mExpanded)
            {
                e.Graphics.DrawLine(SystemPens.ControlText, box.Width / 2, 2, box.Width / 2, box.Height - 2);
            }
        }
    }

    /// <summary>
    /// The properties side panel of a list or details form: a stack of sections showing one business
    /// object, or a message when there is nothing to show.
    /// </summary>
    public class PropertiesList : DevExpress.XtraEditors.XtraUserControl
    {
        protected Label mEmptyTextLabel;
        private IBacchusGenericBusinessBase mDataSource;

        public PropertiesList()
        {
            mEmptyTextLabel = new Label();
            mEmptyTextLabel.Name = "mEmptyTextLabel";
            mEmptyTextLabel.Dock = DockStyle.Fill;
            mEmptyTextLabel.TextAlign = ContentAlignment.MiddleCenter;
            mEmptyTextLabel.BackColor = SystemColors.Window;
            Controls.Add(mEmptyTextLabel);
            UpdateEmptyText();
        }

        /// <summary>The business object shown.</summary>
        public IBacchusGenericBusinessBase DataSource
        {
            get { return mDataSource; }
            set
            {
                mDataSource = value;
                RefreshData();
            }
        }

        /// <summary>The message shown when there is nothing to show.</summary>
        protected virtual string EmptyText
        {
            get { return "There are no properties to show."; }
        }

        /// <summary>Passes the data source to every section again so they show its current values.</summary>
        public virtual void RefreshData()
        {
            foreach (Control control in Controls)
            {
                PropertySectionControl section = control as PropertySectionControl;
                if (section != null)
                {
                    section.DataSource = mDataSource;
                    section.Visible = mDataSource != null;
                    section.Invalidate();
                }
            }
            UpdateEmptyText();
        }

        private void UpdateEmptyText()
        {
            mEmptyTextLabel.Text = EmptyText;
            mEmptyTextLabel.Visible = mDataSource == null;
            if (mEmptyTextLabel.Visible)
            {
                mEmptyTextLabel.BringToFront();
            }
        }
    }
}
