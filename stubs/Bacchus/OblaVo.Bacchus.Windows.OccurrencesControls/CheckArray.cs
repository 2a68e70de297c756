// Stand-in for the host application's custom editors: a row of check boxes, one per item of a list.
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using OblaVo.Bacchus.Common.UI.DevX;

namespace OblaVo.Bacchus.Windows.OccurrencesControls
{
    /// <summary>One check box per item of a list; EditValue is the list of the values of the checked items.</summary>
    public class CheckArray : FlowLayoutPanel
    {
        private IList mItems;
        private string mValueMember = "ID";

        public CheckArray()
        {
            AutoScroll = true;
            FlowDirection = FlowDirection.TopDown;
            WrapContents = false;
        }

        public event EventHandler EditValueChanged;

        /// <summary>True when several boxes may be checked; false keeps at most one checked.</summary>
        [DefaultValue(true)]
        public bool MultiSelect { get; set; } = true;

        /// <summary>True: the check boxes are laid out on one line.</summary>
        public bool UseSingleLine
        {
            get { return FlowDirection == FlowDirection.LeftToRight; }
            set { FlowDirection = value ? FlowDirection.LeftToRight : FlowDirection.TopDown; }
        }

        /// <summary>The items offered (captioned by Name, valued by ID).</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IList DataSource
        {
            get { return mItems; }
            set { SetItems(value, "Name", "ID"); }
        }

        /// <summary>Shows a check box for each item (captioned by displayMember).</summary>
        public void SetItems(IList items, string displayMember, string valueMember)
        {
            IList selected = (IList)EditValue;
            mItems = items;
            mValueMember = valueMember;
            Controls.Clear();
            if (items == null)
            {
                return;
            }
            foreach (object item in items)
            {
                CheckBox box = new CheckBox();
                box.AutoSize = true;
                box.Text = Convert.ToString(BarListItemAdapter.MemberValue(item, displayMember));
                object value = BarListItemAdapter.MemberValue(item, valueMember);
                box.Tag = value;
                box.Checked = selected.Contains(value);
                box.CheckedChanged += delegate
                {
                    if (!MultiSelect && box.Checked)
                    {
                        foreach (Control other in Controls)
                        {
                            CheckBox otherBox = other as CheckBox;
                            if (otherBox != null && otherBox != box)
                            {
                                otherBox.Checked = false;
                            }
                        }
                    }
                    OnEditValueChanged();
                };
                Controls.Add(box);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get
            {
                ArrayList values = new ArrayList();
                foreach (Control control in Controls)
                {
                    CheckBox box = control as CheckBox;
                    if (box != null && box.Checked)
                    {
                        values.Add(box.Tag);
                    }
                }
                return values;
            }
            set
            {
                IList values = value as IList;
                foreach (Control control in Controls)
                {
                    CheckBox box = control as CheckBox;
                    if (box != null)
                    {
                        box.Checked = values != null && values.Contains(box.Tag);
                    }
                }
            }
        }

        private void OnEditValueChanged()
        {
            EventHandler handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
