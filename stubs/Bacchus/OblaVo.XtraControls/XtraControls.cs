// Stand-in for the host application's custom editors: date-and-time, tree lookup, search and time editors.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace OblaVo.XtraControls
{
    /// <summary>A date editor that can also edit the time: DateButtonPressed shows the date part, TimeButtonPressed the time part.</summary>
    public class DateTimeEdit : DateEdit
    {
        private bool mDateButtonPressed = true;
        private bool mTimeButtonPressed;

        public DateTimeEdit()
        {
            ApplyFormat();
        }

        /// <summary>True when the date part is edited.</summary>
        [DefaultValue(true)]
        public bool DateButtonPressed
        {
            get { return mDateButtonPressed; }
            set
            {
                mDateButtonPressed = value;
                ApplyFormat();
            }
        }

        /// <summary>True when the time part is edited.</summary>
        [DefaultValue(false)]
        public bool TimeButtonPressed
        {
            get { return mTimeButtonPressed; }
            set
            {
                mTimeButtonPressed = value;
                ApplyFormat();
            }
        }

        private void ApplyFormat()
        {
            if (Picker == null)
            {
                return;
            }
            System.Globalization.DateTimeFormatInfo info = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat;
            string date = info.ShortDatePattern;
            string time = info.ShortTimePattern;
            Picker.Format = DateTimePickerFormat.Custom;
            if (mTimeButtonPressed && mDateButtonPressed)
            {
                Picker.CustomFormat = date + " " + time;
            }
            else if (mTimeButtonPressed)
            {
                Picker.CustomFormat = time;
                Picker.ShowUpDown = true;
            }
            else
            {
                Picker.CustomFormat = date;
            }
            // With no date the editor shows no text in the new format either.
            UpdateInnerFromValue();
        }
    }

    /// <summary>
    /// A lookup over a hierarchical list (ParentMember links an item to its parent): the drop-down
    /// lists the items in tree order; with MultiSelect several items can be chosen (EditObjects).
    /// </summary>
    public class TreeViewLookupEdit : LookUpEditBase
    {
        private IList mEditObjects = new ArrayList();

        public TreeViewLookupEdit()
        {
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTreeViewLookUpEdit();
        }

        /// <summary>The settings of the editor.</summary>
        public new RepositoryItemTreeViewLookUpEdit Properties
        {
            get { return (RepositoryItemTreeViewLookUpEdit)base.Properties; }
        }

        /// <summary>The member that holds the value of an item's parent.</summary>
        [DefaultValue("ParentID")]
        public string ParentMember
        {
            get { return Properties.ParentMember; }
            set { Properties.ParentMember = value; }
        }

        /// <summary>True when several items can be chosen.</summary>
        [DefaultValue(false)]
        public bool MultiSelect { get; set; }

        /// <summary>The items chosen (with MultiSelect), or the item of the value.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList EditObjects
        {
            get
            {
                if (!MultiSelect)
                {
                    ArrayList single = new ArrayList();
                    object row = Properties.GetDataSourceRowByKeyValue(EditValue);
                    if (row != null)
                    {
                        single.Add(row);
                    }
                    return single;
                }
                return mEditObjects;
            }
            set
            {
                mEditObjects = value ?? new ArrayList();
                if (!MultiSelect && mEditObjects.Count > 0)
                {
                    EditValue = RepositoryItemLookUpEditBase.GetMemberValue(mEditObjects[0], Properties.ValueMember);
                }
            }
        }

        /// <summary>The rows in tree order: each item followed by its children.</summary>
        protected override IList GetPopupRows()
        {
            IList rows = base.GetPopupRows();
            if (rows == null || string.IsNullOrEmpty(ParentMember) || string.IsNullOrEmpty(Properties.ValueMember))
            {
                return rows;
            }
            Dictionary<object, List<object>> children = new Dictionary<object, List<object>>();
            List<object> roots = new List<object>();
            HashSet<object> values = new HashSet<object>();
            foreach (object row in rows)
            {
                values.Add(RepositoryItemLookUpEditBase.GetMemberValue(row, Properties.ValueMember) ?? DBNull.Value);
            }
            foreach (object row in rows)
            {
                object parent = RepositoryItemLookUpEditBase.GetMemberValue(row, ParentMember);
                if (parent == null || !values.Contains(parent))
                {
                    roots.Add(row);
                    continue;
                }
                List<object> list;
                if (!children.TryGetValue(parent, out list))
                {
                    list = new List<object>();
                    children[parent] = list;
                }
                list.Add(row);
            }
            ArrayList ordered = new ArrayList();
            foreach (object root in roots)
            {
                AddWithChildren(root, children, ordered);
            }
            return ordered;
        }

        private void AddWithChildren(object row, Dictionary<object, List<object>> children, ArrayList ordered)
        {
            if (ordered.Contains(row))
            {
                return;
            }
            ordered.Add(row);
            object value = RepositoryItemLookUpEditBase.GetMemberValue(row, Properties.ValueMember);
            List<object> list;
            if (value != null && children.TryGetValue(value, out list))
            {
                foreach (object child in list)
                {
                    AddWithChildren(child, children, ordered);
                }
            }
        }
    }

    /// <summary>The settings of a tree lookup: the parent member and how typing searches.</summary>
    public class RepositoryItemTreeViewLookUpEdit : RepositoryItemLookUpEditBase
    {
        private string mParentMember = "ParentID";

        public string ParentMember
        {
            get { return mParentMember; }
            set { mParentMember = value ?? string.Empty; }
        }

        public SearchMode SearchMode { get; set; }
    }

    /// <summary>A button editor whose text is given by the DisplayValue event (for a value chosen by a search dialog).</summary>
    public class SearchEdit : ButtonEdit
    {
        /// <summary>Asks for the text of the value.</summary>
        public event QueryDisplayTextEventHandler DisplayValue;

        public override string GetDisplayText()
        {
            string text = base.GetDisplayText();
            QueryDisplayTextEventHandler handler = DisplayValue;
            if (handler != null)
            {
                QueryDisplayTextEventArgs e = new QueryDisplayTextEventArgs(EditValue, text);
                handler(this, e);
                text = e.DisplayText;
            }
            return text ?? string.Empty;
        }

        protected override bool TextEditorDisabled
        {
            get { return true; }
        }
    }

    /// <summary>A time editor (hours and minutes).</summary>
    public class GaelTimeEdit : TimeEdit
    {
    }
}

namespace OblaVo.XtraControls
{
    /// <summary>A date editor for the form designer's date fields.</summary>
    public class GaelDateEdit : DevExpress.XtraEditors.DateEdit
    {
    }
}
