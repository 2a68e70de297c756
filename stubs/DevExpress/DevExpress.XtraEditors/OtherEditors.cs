// Stand-in for DevExpress XtraEditors: check box, date, time, radio group, hyperlink and progress bar editors over WinForms controls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A check box editor; the value is Properties.ValueChecked / ValueUnchecked (true/false).</summary>
    public class CheckEdit : BaseEdit
    {
        private readonly CheckBox mCheck;

        public CheckEdit()
        {
            mCheck = new CheckBox();
            mCheck.Dock = DockStyle.Fill;
            mCheck.AutoCheck = true;
            Controls.Add(mCheck);
            HookInner(mCheck);
            mCheck.CheckStateChanged += delegate { OnInnerCheckChanged(); };
            mCheck.CheckedChanged += delegate { OnInnerCheckChanged(); };
            Size = new Size(75, 19);
            base.EditValue = false;
            ApplyProperties();
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemCheckEdit();
        }

        public new RepositoryItemCheckEdit Properties { get { return (RepositoryItemCheckEdit)base.Properties; } }

        public event EventHandler CheckedChanged { add { Properties.CheckedChanged += value; } remove { Properties.CheckedChanged -= value; } }
        public event EventHandler CheckStateChanged { add { Properties.CheckStateChanged += value; } remove { Properties.CheckStateChanged -= value; } }

        private void OnInnerCheckChanged()
        {
            if (!IsUpdatingInner && Properties.GetCheckState(EditValue) != mCheck.CheckState)
            {
                SetEditValue(Properties.GetValue(mCheck.CheckState), true);
            }
        }

        /// <summary>True when checked.</summary>
        [Bindable(true)]
        public bool Checked
        {
            get { return CheckState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public CheckState CheckState
        {
            get { return Properties.GetCheckState(EditValue); }
            set { EditValue = Properties.GetValue(value); }
        }

        /// <summary>The caption beside the box (Properties.Caption).</summary>
        public override string Text
        {
            get { return Properties.Caption; }
            set { Properties.Caption = value; }
        }

        /// <summary>Sizes the editor to its caption when placed by a layout control.</summary>
        public bool AutoSizeInLayoutControl { get; set; }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseCheckedChanged(this);
        }

        protected override void OnPropertiesChanged()
        {
            ApplyProperties();
            base.OnPropertiesChanged();
        }

        private void ApplyProperties()
        {
            mCheck.Text = Properties.Caption;
            mCheck.ThreeState = Properties.AllowGrayed;
            mCheck.AutoCheck = !Properties.ReadOnly;
            if (Properties.Appearance.Options.UseForeColor) mCheck.ForeColor = Properties.Appearance.ForeColor;
            if (Properties.Appearance.Options.UseFont && Properties.Appearance.Font != null) mCheck.Font = Properties.Appearance.Font;
            if (Properties.CheckStyle == CheckStyles.Radio) mCheck.Appearance = System.Windows.Forms.Appearance.Normal;
        }

        protected override void UpdateInner()
        {
            CheckState state = Properties.GetCheckState(EditValue);
            if (mCheck.CheckState != state) mCheck.CheckState = state;
        }

    }

    /// <summary>A date editor over a DateTimePicker; an unticked box means no date (null).</summary>
    public class DateEdit : PopupBaseEdit
    {
        private const string NoDateFormat = " ";
        private readonly DateTimePicker mPicker;
        private DateTimePickerFormat mDateFormat;
        private string mDateCustomFormat;

        public DateEdit()
        {
            TextBox.Visible = false;
            mPicker = new DatePicker(this);
            mPicker.Dock = DockStyle.Fill;
            mPicker.Format = DateTimePickerFormat.Short;
            // Having no date is shown by the picker's own tick box, which the DevExpress date
            // editor does not have.
            mPicker.ShowCheckBox = true;
            mPicker.Checked = false;
            Controls.Add(mPicker);
            mPicker.BringToFront();
            HookInner(mPicker);
            mPicker.ValueChanged += delegate { if (!IsUpdatingInner) OnPickerChanged(); };
            // The picker does not report ticking or unticking its box (nor the tick of opening its calendar) as a change.
            // Clicked, it takes the focus itself: Mono's click leaves the focus where it was when the editor sits in a
            // user control other than the one holding the focus (a stage panel), so typed keys went there.
            mPicker.MouseDown += delegate
            {
                if (!mPicker.Focused) mPicker.Focus();
                if (mPicker.Checked == (mPicker.CustomFormat == NoDateFormat)) OnPickerChanged();
            };
            mPicker.KeyPress += delegate { if (mPicker.Checked == (mPicker.CustomFormat == NoDateFormat)) OnPickerChanged(); };
            // Mono's calendar makes its day rows Font.Height high and draws no text taller than its row: the calendar
            // takes the largest font size whose text fits its row, so that its days show.
            Font calendarFont = mPicker.CalendarFont;
            while (TextRenderer.MeasureText("30", calendarFont).Height > calendarFont.Height && calendarFont.Size > 6)
            {
                calendarFont = new Font(calendarFont.FontFamily, calendarFont.Size - 0.25f);
            }
            mPicker.CalendarFont = calendarFont;
            Size = new Size(100, 20);
            ApplyPickerProperties();
            UpdateInnerFromValue();
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemDateEdit();
        }

        public new RepositoryItemDateEdit Properties { get { return (RepositoryItemDateEdit)base.Properties; } }

        /// <summary>The hosted picker.</summary>
        protected DateTimePicker Picker { get { return mPicker; } }

        /// <summary>
        /// The DevExpress date editor shows its own drop-down button that opens a calendar; here
        /// that button is hidden and only the hosted picker's drop-down opens one.
        /// </summary>
        protected override bool HasImplicitDropDownButton { get { return false; } }
        protected override bool HidesDropDownButtons { get { return true; } }

        /// <summary>The date (DateTime.MinValue for none).</summary>
        public DateTime DateTime
        {
            get { object v = ShownValue(); return v is DateTime ? (DateTime)v : DateTime.MinValue; }
            set { EditValue = value; }
        }

        /// <summary>The value as a date when it is one or is text that reads as one (an object may keep a date as text).</summary>
        private object ShownValue()
        {
            DateTime parsed;
            return EditValue is string && DateTime.TryParse((string)EditValue, out parsed) ? parsed : EditValue;
        }

        /// <summary>The value the picker shows, as a DateTime or null.</summary>
        protected virtual object GetPickerValue()
        {
            return mPicker.Checked ? (object)mPicker.Value : null;
        }

        private void OnPickerChanged()
        {
            object value = GetPickerValue();
            if (value == null && Properties.NullDate != null && !(Properties.NullDate is DateTime && (DateTime)Properties.NullDate == DateTime.MinValue))
            {
                value = Properties.NullDate;
            }
            SetEditValue(value, true);
        }

        protected override void OnPropertiesChanged()
        {
            ApplyPickerProperties();
            base.OnPropertiesChanged();
        }

        private void ApplyPickerProperties()
        {
            if (mPicker == null) return;
            mPicker.Enabled = !Properties.ReadOnly;
            if (!Properties.DisplayFormat.IsEmpty && Properties.DisplayFormat.FormatString.Length > 1)
            {
                mPicker.Format = DateTimePickerFormat.Custom;
                mPicker.CustomFormat = Properties.DisplayFormat.FormatString;
            }
            else if (Properties.Mask.EditMask.Length > 1)
            {
                mPicker.Format = DateTimePickerFormat.Custom;
                mPicker.CustomFormat = Properties.Mask.EditMask;
            }
        }

        protected override void UpdateInner()
        {
            base.UpdateInner();
            if (mPicker == null) return;
            object v = ShownValue();
            if (Properties.IsNullDate(v) || !(v is DateTime))
            {
                // No date shows no text; a date picked then starts from today.
                if (mPicker.CustomFormat != NoDateFormat)
                {
                    mDateFormat = mPicker.Format;
                    mDateCustomFormat = mPicker.CustomFormat;
                }
                mPicker.Format = DateTimePickerFormat.Custom;
                mPicker.CustomFormat = NoDateFormat;
                mPicker.Value = DateTime.Today;
                mPicker.Checked = false;
            }
            else
            {
                if (mPicker.CustomFormat == NoDateFormat)
                {
                    mPicker.Format = mDateFormat;
                    mPicker.CustomFormat = mDateCustomFormat;
                }
                DateTime d = (DateTime)v;
                if (d < mPicker.MinDate) d = mPicker.MinDate;
                if (d > mPicker.MaxDate) d = mPicker.MaxDate;
                mPicker.Value = d;
                mPicker.Checked = true;
            }
        }

        /// <summary>
        /// The hosted picker. Mono's picker takes typed digits only into its selected part, and one that shows no date has
        /// none: a digit typed into it takes today's date and goes into its first part, as typing starts a date in the
        /// DevExpress editor.
        /// </summary>
        private sealed class DatePicker : DateTimePicker
        {
            private readonly DateEdit mOwner;

            public DatePicker(DateEdit owner)
            {
                mOwner = owner;
            }

            protected override void OnKeyPress(KeyPressEventArgs e)
            {
                if (char.IsDigit(e.KeyChar) && CustomFormat == NoDateFormat)
                {
                    Checked = true;
                    mOwner.OnPickerChanged();
                    base.OnKeyDown(new KeyEventArgs(Keys.Right)); // selects the first part
                }
                base.OnKeyPress(e);
            }
        }
    }

    /// <summary>A time editor over a DateTimePicker with up-down buttons; the value is a DateTime.</summary>
    public class TimeEdit : BaseEdit
    {
        private readonly DateTimePicker mPicker;

        public TimeEdit()
        {
            mPicker = new DateTimePicker();
            mPicker.Dock = DockStyle.Fill;
            mPicker.Format = DateTimePickerFormat.Time;
            mPicker.ShowUpDown = true;
            // The picker's tick box stands for having no time, a box the DevExpress time editor
            // does not show.
            mPicker.ShowCheckBox = true;
            mPicker.Checked = false;
            Controls.Add(mPicker);
            HookInner(mPicker);
            mPicker.ValueChanged += delegate
            {
                if (!IsUpdatingInner) SetEditValue(mPicker.Checked ? (object)mPicker.Value : null, true);
            };
            Size = new Size(100, 20);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTimeEdit();
        }

        public new RepositoryItemTimeEdit Properties { get { return (RepositoryItemTimeEdit)base.Properties; } }

        /// <summary>The time (DateTime.MinValue for none).</summary>
        public DateTime Time
        {
            get { return EditValue is DateTime ? (DateTime)EditValue : DateTime.MinValue; }
            set { EditValue = value; }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            mPicker.Enabled = !Properties.ReadOnly;
            if (!string.IsNullOrEmpty(Properties.Mask.EditMask))
            {
                mPicker.Format = DateTimePickerFormat.Custom;
                mPicker.CustomFormat = Properties.Mask.EditMask;
            }
        }

        protected override void UpdateInner()
        {
            object v = EditValue;
            if (v is DateTime && (DateTime)v > mPicker.MinDate && (DateTime)v < mPicker.MaxDate)
            {
                mPicker.Value = (DateTime)v;
                mPicker.Checked = true;
            }
            else
            {
                mPicker.Checked = false;
            }
        }
    }

    /// <summary>A group of radio buttons, one per Properties.Items; the value is the chosen item's Value.</summary>
    public class RadioGroup : BaseEdit
    {
        private readonly Panel mPanel;

        public RadioGroup()
        {
            mPanel = new Panel();
            mPanel.Dock = DockStyle.Fill;
            Controls.Add(mPanel);
            Size = new Size(100, 96);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemRadioGroup();
        }

        public new RepositoryItemRadioGroup Properties { get { return (RepositoryItemRadioGroup)base.Properties; } }

        public event EventHandler SelectedIndexChanged { add { Properties.SelectedIndexChanged += value; } remove { Properties.SelectedIndexChanged -= value; } }

        /// <summary>The shown text; writing the same text back keeps the chosen item (and its typed value).</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                if (value != base.Text)
                {
                    base.Text = value;
                }
            }
        }

        /// <summary>The index of the chosen item (-1 for none).</summary>
        public int SelectedIndex
        {
            get { return Properties.Items.GetItemIndexByValue(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value].Value : null; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseSelectedIndexChanged(this);
        }

        protected override void OnPropertiesChanged()
        {
            RebuildButtons();
            base.OnPropertiesChanged();
        }

        private void RebuildButtons()
        {
            mPanel.SuspendLayout();
            mPanel.Controls.Clear();
            for (int i = 0; i < Properties.Items.Count; i++)
            {
                RadioGroupItem item = Properties.Items[i];
                RadioButton b = new RadioButton();
                b.Text = item.Description;
                b.Tag = item;
                b.Enabled = item.Enabled && !Properties.ReadOnly;
                b.AutoSize = false;
                b.CheckedChanged += delegate (object s, EventArgs e)
                {
                    RadioButton rb = (RadioButton)s;
                    if (!IsUpdatingInner && rb.Checked) SetEditValue(((RadioGroupItem)rb.Tag).Value, true);
                };
                HookInner(b);
                mPanel.Controls.Add(b);
            }
            LayoutButtons();
            mPanel.ResumeLayout();
            UpdateInnerFromValue();
        }

        private void LayoutButtons()
        {
            int count = mPanel.Controls.Count;
            if (count == 0) return;
            int columns;
            if (Properties.Columns > 0)
            {
                columns = Properties.Columns;
            }
            else
            {
                int fitRows = Math.Max(1, Math.Min(count, ClientSize.Height / 20));
                columns = (count + fitRows - 1) / fitRows;
            }
            int rows = (count + columns - 1) / columns;
            int w = Math.Max(20, ClientSize.Width / columns);
            int h = Math.Max(18, Math.Min(24, ClientSize.Height / Math.Max(1, rows)));
            int top = Math.Max(0, (ClientSize.Height - rows * h) / 2);
            for (int i = 0; i < count; i++)
            {
                Control c = mPanel.Controls[i];
                c.SetBounds((i % columns) * w + 4, top + (i / columns) * h, w - 6, h);
            }
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            LayoutButtons();
        }

        protected override void UpdateInner()
        {
            foreach (Control c in mPanel.Controls)
            {
                RadioButton b = (RadioButton)c;
                b.Checked = Equals(((RadioGroupItem)b.Tag).Value, EditValue);
            }
        }
    }

    /// <summary>A hyperlink editor: shows its text as a link in an editor box; a click on the link (or on the empty box) raises OpenLink and (unhandled) opens the link.</summary>
    public class HyperLinkEdit : BaseEdit
    {
        private readonly LinkLabel mLink;

        public HyperLinkEdit()
        {
            mLink = new LinkLabel();
            mLink.Dock = DockStyle.Fill;
            mLink.TextAlign = ContentAlignment.MiddleLeft;
            mLink.BorderStyle = BorderStyle.Fixed3D;
            mLink.BackColor = SystemColors.Window;
            Controls.Add(mLink);
            HookInner(mLink);
            mLink.LinkClicked += delegate { ShowBrowser(); };
            mLink.Click += delegate { if (mLink.Text.Length == 0) ShowBrowser(); };
            Size = new Size(100, 20);
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemHyperLinkEdit();
        }

        public new RepositoryItemHyperLinkEdit Properties { get { return (RepositoryItemHyperLinkEdit)base.Properties; } }

        public event OpenLinkEventHandler OpenLink { add { Properties.OpenLink += value; } remove { Properties.OpenLink -= value; } }

        /// <summary>Opens the link: OpenLink handlers first, else the shell.</summary>
        private void ShowBrowser()
        {
            object link = EditValue;
            if (Properties.RaiseOpenLink(this, ref link)) return;
            string target = Convert.ToString(link);
            if (target.Length == 0) return;
            try
            {
                System.Diagnostics.Process.Start(Properties.StartKey + target);
            }
            catch (Exception ex)
            {
                ErrorText = ex.Message;
            }
        }

        protected override void UpdateInner()
        {
            mLink.Text = Properties.Caption.Length > 0 ? Properties.Caption : GetDisplayText();
            mLink.LinkColor = Properties.LinkColor;
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            mLink.Enabled = Enabled;
        }
    }

    /// <summary>A progress bar; the value is the position.</summary>
    public class ProgressBarControl : BaseEdit
    {
        private readonly ProgressBar mBar;

        public ProgressBarControl()
        {
            mBar = new ProgressBar();
            mBar.Dock = DockStyle.Fill;
            Controls.Add(mBar);
            Size = new Size(100, 18);
            base.EditValue = 0;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemProgressBar();
        }

        public new RepositoryItemProgressBar Properties { get { return (RepositoryItemProgressBar)base.Properties; } }

        /// <summary>The position between Minimum and Maximum.</summary>
        public int Position
        {
            get { try { return Convert.ToInt32(EditValue); } catch (Exception) { return 0; } }
            set { EditValue = Math.Min(Math.Max(value, Properties.Minimum), Properties.Maximum); }
        }


        protected override void UpdateInner()
        {
            mBar.Minimum = Math.Min(Properties.Minimum, Properties.Maximum);
            mBar.Maximum = Math.Max(Properties.Minimum, Properties.Maximum);
            mBar.Value = Math.Min(Math.Max(Position, mBar.Minimum), mBar.Maximum);
        }
    }
}
