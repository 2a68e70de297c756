// Stand-in for the host application's filter controls: the filters of the task pane (keywords, lookups, dates).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Filters.Conditions;
using OblaVo.XtraControls;

namespace OblaVo.Filters.Controls
{
    /// <summary>
    /// Base of the filters: a title above an editor; Condition is the condition the editor's value
    /// makes on FieldName with the operator Code (negated by NotQuantifier), or null when the filter
    /// is empty.
    /// </summary>
    [ToolboxItem(false)]
    public abstract class FixedFilter : UserControl
    {
        private readonly Label mTitleLabel;
        private string mFieldName = string.Empty;

        protected FixedFilter()
        {
            mTitleLabel = new Label();
            mTitleLabel.AutoSize = false;
            mTitleLabel.Height = 16;
            mTitleLabel.Dock = DockStyle.Top;
            mTitleLabel.TextAlign = ContentAlignment.TopLeft;
            Controls.Add(mTitleLabel);
            Padding = new Padding(2);
            Height = 42;
            DisplayFields = string.Empty;
            ConditionAddition = string.Empty;
        }

        /// <summary>Raised when the filter's value changed.</summary>
        public event EventHandler ConditionChanged;

        public string Title
        {
            get { return mTitleLabel.Text; }
            set
            {
                mTitleLabel.Text = value;
                mTitleLabel.Visible = !string.IsNullOrEmpty(value);
            }
        }

        public ContentAlignment TitleAlign
        {
            get { return mTitleLabel.TextAlign; }
            set { mTitleLabel.TextAlign = value; }
        }

        public DockStyle TitleDock
        {
            get { return mTitleLabel.Dock; }
            set { mTitleLabel.Dock = value; }
        }

        /// <summary>The field path (or comma-separated paths) the filter applies to.</summary>
        public string FieldName
        {
            get { return mFieldName; }
            set { mFieldName = value ?? string.Empty; }
        }

        public string DisplayFields { get; set; }

        /// <summary>The operator of the condition.</summary>
        public Operator Code { get; set; }

        /// <summary>Not: the condition is negated.</summary>
        public Quantifier NotQuantifier { get; set; }

        /// <summary>A second field the condition is made on (see the filters that use it).</summary>
        public string ConditionAddition { get; set; }

        /// <summary>True when each change of the value searches at once.</summary>
        public bool EnableRealTimeFiltering { get; set; }

        /// <summary>The condition of the filter's value (null when empty); setting null clears the filter.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public Condition Condition
        {
            get
            {
                Condition condition = BuildCondition();
                if (condition != null && NotQuantifier == Quantifier.Not)
                {
                    condition.NotQuantifier = Quantifier.Not;
                }
                return condition;
            }
            set
            {
                if (value == null)
                {
                    ClearValue();
                }
                else
                {
                    ApplyCondition(value);
                }
            }
        }

        /// <summary>The condition of the current value, or null.</summary>
        protected abstract Condition BuildCondition();

        /// <summary>Empties the filter.</summary>
        public abstract void ClearValue();

        /// <summary>Shows a condition's value in the filter (when it names the filter's field).</summary>
        protected virtual void ApplyCondition(Condition condition)
        {
        }

        /// <summary>Builds the title's menu listing the fields of the filter (DisplayFields labels).</summary>
        public virtual void InitContextMenu()
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            string[] fields = FieldNames();
            string[] labels = (DisplayFields ?? string.Empty).Split(';');
            for (int i = 0; i < fields.Length; i++)
            {
                ToolStripMenuItem item = new ToolStripMenuItem(i < labels.Length && labels[i].Length > 0 ? labels[i] : fields[i]);
                item.Tag = fields[i];
                item.Enabled = false;
                menu.Items.Add(item);
            }
            mTitleLabel.ContextMenuStrip = menu;
        }

        /// <summary>The title's menu.</summary>
        protected ContextMenuStrip TitleMenu
        {
            get { return mTitleLabel.ContextMenuStrip; }
        }

        /// <summary>Puts the editor under the title.</summary>
        protected void AddEditor(Control editor)
        {
            editor.Dock = DockStyle.Top;
            Controls.Add(editor);
            editor.BringToFront();
        }

        protected void OnConditionChanged()
        {
            EventHandler handler = ConditionChanged;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>How the filter's condition describes itself: "Title: text", or the text alone without a title.</summary>
        protected string Describe(string text)
        {
            return string.IsNullOrEmpty(Title) ? text : Title + ": " + text;
        }

        /// <summary>The field paths of FieldName.</summary>
        protected string[] FieldNames()
        {
            return mFieldName.Split(new[] { ',', ';' }, StringSplitOptions.RemoveEmptyEntries);
        }
    }

    /// <summary>
    /// A keyword filter: the text is looked for (Code, Contains by default) in each of the selected
    /// fields; a record matches when any field matches.
    /// </summary>
    public class TextFilter : FixedFilter
    {
        private readonly TextEdit mEdit;
        private string mSelectedFieldNames = string.Empty;

        public TextFilter()
        {
            Code = Operator.Contains;
            mEdit = new TextEdit();
            mEdit.EditValueChanged += delegate { OnConditionChanged(); };
            AddEditor(mEdit);
        }

        /// <summary>Asks for the label of each field searched.</summary>
        public event KeywordLabelCustomisationEventHandler CustomiseKeywordLabel;

        /// <summary>The fields searched ("A;B"); empty means every field of FieldName.</summary>
        public string SelectedFieldNames
        {
            get { return mSelectedFieldNames; }
            set { mSelectedFieldNames = value ?? string.Empty; }
        }

        /// <summary>Builds the title's menu: one check item per field; unchecking a field leaves it out of the search.</summary>
        public override void InitContextMenu()
        {
            base.InitContextMenu();
            List<string> selected = new List<string>(SearchedFields());
            foreach (ToolStripItem item in TitleMenu.Items)
            {
                ToolStripMenuItem menuItem = item as ToolStripMenuItem;
                if (menuItem == null)
                {
                    continue;
                }
                menuItem.Enabled = true;
                menuItem.CheckOnClick = true;
                menuItem.Checked = selected.Contains((string)menuItem.Tag);
                menuItem.CheckedChanged += delegate
                {
                    List<string> fields = new List<string>();
                    foreach (ToolStripItem other in TitleMenu.Items)
                    {
                        ToolStripMenuItem check = other as ToolStripMenuItem;
                        if (check != null && check.Checked)
                        {
                            fields.Add((string)check.Tag);
                        }
                    }
                    SelectedFieldNames = string.Join(";", fields.ToArray());
                    OnConditionChanged();
                };
            }
        }

        /// <summary>The text searched for.</summary>
        public string Keywords
        {
            get { return Convert.ToString(mEdit.EditValue) ?? string.Empty; }
            set { mEdit.EditValue = value; }
        }

        public TextEdit Editor
        {
            get { return mEdit; }
        }

        /// <summary>The labels of the fields searched (customised through CustomiseKeywordLabel).</summary>
        public List<string> GetFieldLabels()
        {
            List<string> labels = new List<string>();
            foreach (string field in SearchedFields())
            {
                KeywordLabelCustomisationEventArgs e = new KeywordLabelCustomisationEventArgs(field, field.Substring(field.LastIndexOf('.') + 1));
                KeywordLabelCustomisationEventHandler handler = CustomiseKeywordLabel;
                if (handler != null)
                {
                    handler(this, e);
                }
                labels.Add(e.DisplayLabel);
            }
            return labels;
        }

        protected override Condition BuildCondition()
        {
            string text = Keywords.Trim();
            if (text.Length == 0)
            {
                return null;
            }
            List<Condition> conditions = new List<Condition>();
            foreach (string field in SearchedFields())
            {
                conditions.Add(new SimpleCondition(field, Code, text));
            }
            if (conditions.Count == 0)
            {
                return null;
            }
            if (conditions.Count == 1)
            {
                conditions[0].Description = Describe(text);
                return conditions[0];
            }
            // Over several fields each field's comparison is a group of its own, as the host's keyword filter
            // builds it: the list controllers flatten such groups and rewrite only plain comparisons on the
            // dynamic form fields (those of the advanced search).
            conditions = conditions.ConvertAll(c => (Condition)new Conjunction(c));
            CompoundCondition any = new CompoundCondition(Junction.Or, conditions.ToArray());
            any.Description = Describe(text);
            return any;
        }

        public override void ClearValue()
        {
            mEdit.EditValue = null;
        }

        private IEnumerable<string> SearchedFields()
        {
            string[] selected = mSelectedFieldNames.Split(new[] { ';', ',' }, StringSplitOptions.RemoveEmptyEntries);
            return selected.Length > 0 ? selected : FieldNames();
        }
    }

    /// <summary>Base of the filters that pick a value from a list (DataSource, DisplayMember, ValueMember).</summary>
    public abstract class LookupFilterControl : FixedFilter
    {
        private string mDisplayMember = "Name";
        private string mValueMember = "ID";

        protected LookupFilterControl()
        {
            Code = Operator.EqualTo;
            DropDownRows = 7;
        }

        /// <summary>The editor of the value.</summary>
        public abstract LookUpEditBase Editor2 { get; }

        public IList DataSource
        {
            get { return Editor2.Properties.DataSource as IList; }
            set { Editor2.Properties.DataSource = value; }
        }

        public string DisplayMember
        {
            get { return mDisplayMember; }
            set
            {
                mDisplayMember = value ?? string.Empty;
                Editor2.Properties.DisplayMember = mDisplayMember;
            }
        }

        public string ValueMember
        {
            get { return mValueMember; }
            set
            {
                mValueMember = value ?? string.Empty;
                Editor2.Properties.ValueMember = mValueMember;
            }
        }

        public int DropDownRows { get; set; }

        /// <summary>The value chosen, or null; -1 (a list's "Any") counts as no choice.</summary>
        public object Value
        {
            get
            {
                object value = Editor2.EditValue;
                return value is DBNull || (value is string && ((string)value).Length == 0) || (value is int && (int)value == -1) ? null : value;
            }
            set { Editor2.EditValue = value; }
        }

        protected void HookEditor()
        {
            Editor2.Properties.DisplayMember = mDisplayMember;
            Editor2.Properties.ValueMember = mValueMember;
            Editor2.EditValueChanged += delegate { OnConditionChanged(); };
            AddEditor(Editor2);
        }

        protected override Condition BuildCondition()
        {
            object value = Value;
            if (value == null || FieldName.Length == 0)
            {
                return null;
            }
            SimpleCondition condition = new SimpleCondition(FieldName, Code, value);
            condition.Description = Describe(Editor2.Text);
            return condition;
        }

        public override void ClearValue()
        {
            Editor2.EditValue = null;
        }

        protected override void ApplyCondition(Condition condition)
        {
            SimpleCondition simple = condition as SimpleCondition;
            if (simple != null && simple.FieldName == FieldName)
            {
                Editor2.EditValue = simple.Value;
            }
        }
    }

    /// <summary>A filter picking one item of a flat list.</summary>
    public class FlatLookupComboFilter : LookupFilterControl
    {
        private readonly LookUpEdit mEdit = new LookUpEdit();

        public FlatLookupComboFilter()
        {
            HookEditor();
        }

        public override LookUpEditBase Editor2
        {
            get { return mEdit; }
        }
    }

    /// <summary>A filter picking one item of a hierarchical list (ParentMember); the condition includes the item's descendants.</summary>
    public class HierLookupComboFilter : LookupFilterControl
    {
        private readonly TreeViewLookupEdit mEdit = new TreeViewLookupEdit();

        public HierLookupComboFilter()
        {
            HookEditor();
        }

        public HierLookupComboFilter(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public override LookUpEditBase Editor2
        {
            get { return mEdit; }
        }

        public string ParentMember
        {
            get { return mEdit.ParentMember; }
            set { mEdit.ParentMember = value; }
        }

        protected override Condition BuildCondition()
        {
            object value = Value;
            if (value == null || FieldName.Length == 0)
            {
                return null;
            }
            List<object> values = new List<object> { value };
            IList list = DataSource;
            if (list != null && !string.IsNullOrEmpty(ParentMember))
            {
                for (int i = 0; i < values.Count; i++)
                {
                    foreach (object item in list)
                    {
                        object parent = DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase.GetMemberValue(item, ParentMember);
                        object itemValue = DevExpress.XtraEditors.Repository.RepositoryItemLookUpEditBase.GetMemberValue(item, ValueMember);
                        if (parent != null && Equals(parent, values[i]) && !values.Contains(itemValue))
                        {
                            values.Add(itemValue);
                        }
                    }
                }
            }
            if (values.Count == 1)
            {
                return new SimpleCondition(FieldName, Code, value) { Description = Describe(mEdit.Text) };
            }
            List<Condition> conditions = new List<Condition>();
            foreach (object v in values)
            {
                conditions.Add(new SimpleCondition(FieldName, Operator.EqualTo, v));
            }
            return new CompoundCondition(Junction.Or, conditions.ToArray()) { Description = Describe(mEdit.Text) };
        }
    }

    /// <summary>
    /// A filter picking one entry of a name/value list (Key is the value, Value the text). With
    /// ConditionAddition set, a value of 0/false means "ConditionAddition is empty" and any other
    /// value "ConditionAddition is not empty".
    /// </summary>
    public class NameValueComboFilter : LookupFilterControl
    {
        private readonly LookUpEdit mEdit = new LookUpEdit();

        public NameValueComboFilter()
        {
            DisplayMember = "Value";
            ValueMember = "Key";
            HookEditor();
        }

        public override LookUpEditBase Editor2
        {
            get { return mEdit; }
        }

        protected override Condition BuildCondition()
        {
            object value = Value;
            if (value == null)
            {
                return null;
            }
            if (!string.IsNullOrEmpty(ConditionAddition) && ConditionAddition != FieldName && IsFlag(value))
            {
                bool set;
                if (value is bool)
                {
                    set = (bool)value;
                }
                else if (value is string)
                {
                    set = (string)value != "0" && ((string)value).ToLowerInvariant() != "false";
                }
                else
                {
                    set = Convert.ToInt64(value) != 0;
                }
                return new SimpleCondition(ConditionAddition, set ? Operator.IsNotNull : Operator.IsNull) { Description = Describe(mEdit.Text) };
            }
            return base.BuildCondition();
        }

        private static bool IsFlag(object value)
        {
            if (value is bool)
            {
                return true;
            }
            try
            {
                long number = Convert.ToInt64(value);
                return number == 0 || number == 1;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (InvalidCastException)
            {
                return false;
            }
        }
    }

    /// <summary>A filter picking a named date range (today, last 7 days, this month...).</summary>
    public class DateComboFilter : FixedFilter
    {
        private readonly ComboBox mCombo;
        private DatePeriod mAvailable = DatePeriod.Today | DatePeriod.Yesterday | DatePeriod.Last7Days | DatePeriod.Last30Days | DatePeriod.ThisMonth | DatePeriod.ThisYear;

        public DateComboFilter()
        {
            Code = Operator.EqualTo;
            MinDate = new DateTime(1000, 1, 1);
            MaxDate = new DateTime(2999, 12, 31);
            mCombo = new ComboBox();
            mCombo.DropDownStyle = ComboBoxStyle.DropDownList;
            mCombo.SelectedIndexChanged += delegate { OnConditionChanged(); };
            AddEditor(mCombo);
            FillPeriods();
        }

        /// <summary>The periods offered.</summary>
        public DatePeriod AvailableDatePeriods
        {
            get { return mAvailable; }
            set
            {
                mAvailable = value;
                FillPeriods();
            }
        }

        /// <summary>The periods offered, as a number.</summary>
        public int DatePeriodItems
        {
            get { return (int)(long)mAvailable; }
            set { AvailableDatePeriods = (DatePeriod)(long)value; }
        }

        public bool ConvertPeriods { get; set; }

        public DateTime MinDate { get; set; }

        public DateTime MaxDate { get; set; }

        public int DropDownRows
        {
            get { return mCombo.MaxDropDownItems; }
            set { mCombo.MaxDropDownItems = Math.Max(1, value); }
        }

        /// <summary>The period chosen (None when empty).</summary>
        public DatePeriod SelectedPeriod
        {
            get
            {
                PeriodItem item = mCombo.SelectedItem as PeriodItem;
                return item != null ? item.Period : DatePeriod.None;
            }
            set
            {
                foreach (PeriodItem item in mCombo.Items)
                {
                    if (item.Period == value)
                    {
                        mCombo.SelectedItem = item;
                        return;
                    }
                }
                mCombo.SelectedIndex = mCombo.Items.Count > 0 ? 0 : -1;
            }
        }

        protected override Condition BuildCondition()
        {
            DateTime from;
            DateTime to;
            if (FieldName.Length == 0 || !DatePeriods.TryGetRange(SelectedPeriod, DateTime.Today, out from, out to))
            {
                return null;
            }
            if (from < MinDate)
            {
                from = MinDate;
            }
            if (to > MaxDate)
            {
                to = MaxDate;
            }
            Conjunction range = new Conjunction(
                new SimpleCondition(FieldName, Operator.GreaterThanOrEqual, from),
                new SimpleCondition(FieldName, Operator.LessThan, to.AddDays(1)));
            range.Description = Describe(DatePeriods.Describe(SelectedPeriod));
            return range;
        }

        public override void ClearValue()
        {
            mCombo.SelectedIndex = mCombo.Items.Count > 0 ? 0 : -1;
        }

        private void FillPeriods()
        {
            if (mCombo == null)
            {
                return;
            }
            mCombo.Items.Clear();
            mCombo.Items.Add(new PeriodItem(DatePeriod.None, "(Any)"));
            foreach (DatePeriod period in Enum.GetValues(typeof(DatePeriod)))
            {
                DateTime from;
                DateTime to;
                if (period != DatePeriod.None && period != DatePeriod.All && (mAvailable & period) == period
                    && DatePeriods.TryGetRange(period, DateTime.Today, out from, out to) && !ContainsPeriod(period))
                {
                    mCombo.Items.Add(new PeriodItem(period, DatePeriods.Describe(period)));
                }
            }
            mCombo.SelectedIndex = 0;
        }

        private bool ContainsPeriod(DatePeriod period)
        {
            foreach (PeriodItem item in mCombo.Items)
            {
                if (item.Period == period)
                {
                    return true;
                }
            }
            return false;
        }

        private sealed class PeriodItem
        {
            public PeriodItem(DatePeriod period, string text)
            {
                Period = period;
                Text = text;
            }

            public DatePeriod Period { get; private set; }

            public string Text { get; private set; }

            public override string ToString()
            {
                return Text;
            }
        }
    }
}
