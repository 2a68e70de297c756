// Stand-in for the host application's custom editors: the multi-select list editor and the check-box array.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.Common.UI.DevX;

namespace OblaVo.XtraControls
{
    /// <summary>
    /// A list of check boxes over DataSource; EditValue is the list of the values (ValueMember) of
    /// the items checked, and changes raise EditValueChanged.
    /// </summary>
    public class MultiSelectListEdit : UserControl, IMultiSelectListEdit
    {
        private readonly ToolTip mToolTipProvider = new ToolTip();
        private string mToolTip = string.Empty;

        /// <summary>The hint shown over the editor.</summary>
        public string ToolTip
        {
            get { return mToolTip; }
            set
            {
                mToolTip = value ?? string.Empty;
                mToolTipProvider.SetToolTip(this, mToolTip);
            }
        }

        private readonly CheckedListBox mList;
        private readonly List<KeyValuePair<string, string>> mColumns = new List<KeyValuePair<string, string>>();
        private IList mDataSource;
        private bool mUpdating;

        public MultiSelectListEdit()
        {
            mList = new CheckedListBox();
            mList.Dock = DockStyle.Fill;
            mList.CheckOnClick = true;
            mList.ItemCheck += delegate { BeginInvokeIfCreated(RaiseChanged); };
            Controls.Add(mList);
            ValueMember = "ID";
            Size = new Size(200, 80);
        }

        public event EventHandler EditValueChanged;

        public string ValueMember { get; set; }

        public IList DataSource
        {
            get { return mDataSource; }
            set
            {
                IList checkedValues = (IList)EditValue;
                mDataSource = value;
                Fill(checkedValues);
            }
        }

        /// <summary>The values of the checked items.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object EditValue
        {
            get
            {
                ArrayList values = new ArrayList();
                if (mDataSource != null)
                {
                    foreach (int index in mList.CheckedIndices)
                    {
                        values.Add(BarListItemAdapter.MemberValue(mDataSource[index], ValueMember));
                    }
                }
                return values;
            }
            set
            {
                Fill(value as IList);
                RaiseChanged();
            }
        }

        public void AddColumn(string caption, string fieldName)
        {
            mColumns.Add(new KeyValuePair<string, string>(caption, fieldName));
            Fill((IList)EditValue);
        }

        private void Fill(IList checkedValues)
        {
            mUpdating = true;
            try
            {
                mList.Items.Clear();
                if (mDataSource == null)
                {
                    return;
                }
                foreach (object item in mDataSource)
                {
                    object value = BarListItemAdapter.MemberValue(item, ValueMember);
                    bool isChecked = false;
                    if (checkedValues != null)
                    {
                        foreach (object v in checkedValues)
                        {
                            if (Equals(v, value) || (v != null && value != null && v.ToString() == value.ToString()))
                            {
                                isChecked = true;
                                break;
                            }
                        }
                    }
                    mList.Items.Add(Describe(item), isChecked);
                }
            }
            finally
            {
                mUpdating = false;
            }
        }

        private string Describe(object item)
        {
            if (mColumns.Count == 0)
            {
                return Convert.ToString(item);
            }
            StringBuilder text = new StringBuilder();
            foreach (KeyValuePair<string, string> column in mColumns)
            {
                if (text.Length > 0)
                {
                    text.Append(" | ");
                }
                text.Append(Convert.ToString(BarListItemAdapter.MemberValue(item, column.Value)));
            }
            return text.ToString();
        }

        private void BeginInvokeIfCreated(MethodInvoker action)
        {
            if (IsHandleCreated)
            {
                BeginInvoke(action);
            }
            else
            {
                action();
            }
        }

        private void RaiseChanged()
        {
            if (mUpdating)
            {
                return;
            }
            EventHandler handler = EditValueChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
