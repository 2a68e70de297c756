// Stand-in for the host application's framework: the dialog that chooses and sets up a validator of a form field.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.Rules
{
    /// <summary>
    /// Chooses the kind of check a field gets (Required always; Range for numbers and dates;
    /// MaxLength for text) and its limits and message; OK writes them to the validator.
    /// </summary>
    public class ValidatorSelectDialog : BaseDialog
    {
        private readonly string mDataType;
        private readonly string mControlType;
        private readonly ComboBox mKindCombo;
        private readonly TextBox mMinimumTextBox;
        private readonly TextBox mMaximumTextBox;
        private readonly TextBox mMessageTextBox;
        private Validator mDataSource;

        public ValidatorSelectDialog(string dataType, string controlType)
        {
            mDataType = dataType ?? string.Empty;
            mControlType = controlType ?? string.Empty;
            Text = "Validator";
            ClientSize = new Size(360, 190);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            Controls.Add(new Label { Text = "&Check:", Location = new Point(12, 14), AutoSize = true });
            mKindCombo = new ComboBox { Name = "mKindCombo", DropDownStyle = ComboBoxStyle.DropDownList, Location = new Point(110, 10), Width = 238 };
            mKindCombo.Items.AddRange(AvailableKinds(mDataType).ToArray());
            Controls.Add(new Label { Text = "M&inimum:", Location = new Point(12, 42), AutoSize = true });
            mMinimumTextBox = new TextBox { Name = "mMinimumTextBox", Location = new Point(110, 38), Width = 120 };
            Controls.Add(new Label { Text = "M&aximum:", Location = new Point(12, 70), AutoSize = true });
            mMaximumTextBox = new TextBox { Name = "mMaximumTextBox", Location = new Point(110, 66), Width = 120 };
            Controls.Add(new Label { Text = "&Message:", Location = new Point(12, 98), AutoSize = true });
            mMessageTextBox = new TextBox { Name = "mMessageTextBox", Location = new Point(110, 94), Width = 238 };
            Controls.AddRange(new Control[] { mKindCombo, mMinimumTextBox, mMaximumTextBox, mMessageTextBox });
            mKindCombo.SelectedIndexChanged += delegate { UpdateLimits(); };
            mKindCombo.SelectedIndex = 0;
        }

        /// <summary>The data type of the field checked.</summary>
        public string DataType
        {
            get { return mDataType; }
        }

        /// <summary>The control type of the field checked.</summary>
        public string ControlType
        {
            get { return mControlType; }
        }

        /// <summary>The validator edited.</summary>
        public Validator DataSource
        {
            get { return mDataSource; }
            set
            {
                mDataSource = value;
                if (value != null)
                {
                    int index = mKindCombo.Items.IndexOf(value.ValidatorName);
                    mKindCombo.SelectedIndex = index >= 0 ? index : 0;
                    mMinimumTextBox.Text = value.Minimum;
                    mMaximumTextBox.Text = value.Maximum;
                    mMessageTextBox.Text = value.Message;
                }
            }
        }

        /// <summary>The kinds of check a field of the data type can get.</summary>
        public static List<string> AvailableKinds(string dataType)
        {
            List<string> kinds = new List<string> { "Required" };
            string type = (dataType ?? string.Empty).ToLowerInvariant();
            if (type.Contains("num") || type.Contains("int") || type.Contains("decimal") || type.Contains("date") || type.Contains("time"))
            {
                kinds.Add("Range");
            }
            if (type.Length == 0 || type.Contains("text") || type.Contains("string") || type.Contains("memo"))
            {
                kinds.Add("MaxLength");
            }
            return kinds;
        }

        protected override void OnDialogClosing(DialogClosingEventArgs e)
        {
            if (e.Result == DialogResult.OK && mDataSource != null)
            {
                string kind = (string)mKindCombo.SelectedItem;
                string problem = null;
                decimal number;
                if (kind == "Range" && !(Decimal.TryParse(mMinimumTextBox.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out number) || Decimal.TryParse(mMaximumTextBox.Text, NumberStyles.Any, CultureInfo.CurrentCulture, out number)))
                {
                    problem = "Enter a minimum or a maximum.";
                }
                int length;
                if (kind == "MaxLength" && !(Int32.TryParse(mMaximumTextBox.Text, out length) && length > 0))
                {
                    problem = "Enter the maximum length.";
                }
                if (problem != null)
                {
                    MessageBox.Show(this, problem, Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    e.Cancel = true;
                    return;
                }
                mDataSource.ValidatorName = kind;
                mDataSource.Minimum = kind == "Range" ? mMinimumTextBox.Text : string.Empty;
                mDataSource.Maximum = kind == "Required" ? string.Empty : mMaximumTextBox.Text;
                mDataSource.Message = mMessageTextBox.Text;
            }
            base.OnDialogClosing(e);
        }

        private void UpdateLimits()
        {
            string kind = (string)mKindCombo.SelectedItem;
            mMinimumTextBox.Enabled = kind == "Range";
            mMaximumTextBox.Enabled = kind != "Required";
        }
    }
}
