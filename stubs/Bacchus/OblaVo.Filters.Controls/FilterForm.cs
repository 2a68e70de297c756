// Stand-in for the host application's filter controls: the advanced search window and its rows of field, operator and value.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using OblaVo.CommonInterfaces;
using OblaVo.Filters.Conditions;
using OblaVo.Metadata;
using OblaVo.XtraControls;

namespace OblaVo.Filters.Controls
{
    /// <summary>One row of the advanced search: a field, an operator (verb) and a value editor.</summary>
    public class SimpleFilter : UserControl
    {
        private readonly ComboBox mVerbCombo;
        private readonly Label mFieldLabel;
        private readonly Button mRemoveButton;
        private VerbCollection mVerbs = new VerbCollection();
        private Control mEditor;

        public SimpleFilter(FieldDef field)
        {
            Field = field;
            Height = 28;
            mFieldLabel = new Label { Text = field.FullCaption, AutoSize = false, Width = 180, Dock = DockStyle.Left, TextAlign = ContentAlignment.MiddleLeft };
            mVerbCombo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 150, Dock = DockStyle.Left };
            mRemoveButton = new Button { Text = "X", Width = 28, Dock = DockStyle.Right };
            mRemoveButton.Click += delegate { if (Parent != null) { Parent.Controls.Remove(this); } };
            Controls.Add(mRemoveButton);
            Controls.Add(mVerbCombo);
            Controls.Add(mFieldLabel);
            SetVerbs(DefaultVerbs(field.DataType));
        }

        public FieldDef Field { get; private set; }

        public string FieldName
        {
            get { return Field.FieldName; }
        }

        /// <summary>The value editor.</summary>
        public Control Editor
        {
            get { return mEditor; }
            set
            {
                if (mEditor != null)
                {
                    Controls.Remove(mEditor);
                }
                mEditor = value;
                if (mEditor != null)
                {
                    mEditor.Dock = DockStyle.Fill;
                    Controls.Add(mEditor);
                    mEditor.BringToFront();
                }
            }
        }

        /// <summary>The operators offered.</summary>
        public VerbCollection GetVerbs()
        {
            VerbCollection copy = new VerbCollection();
            copy.AddRange(mVerbs);
            return copy;
        }

        public void SetVerbs(VerbCollection verbs)
        {
            mVerbs = verbs ?? new VerbCollection();
            mVerbCombo.Items.Clear();
            foreach (Verb verb in mVerbs)
            {
                if (verb.Code != Operator.Break)
                {
                    mVerbCombo.Items.Add(verb);
                }
            }
            if (mVerbCombo.Items.Count > 0)
            {
                mVerbCombo.SelectedIndex = 0;
            }
        }

        /// <summary>The operator chosen.</summary>
        public Operator Code
        {
            get
            {
                Verb verb = mVerbCombo.SelectedItem as Verb;
                return verb != null ? verb.Code : Operator.Equal;
            }
            set
            {
                foreach (Verb verb in mVerbCombo.Items)
                {
                    if (verb.Code == value)
                    {
                        mVerbCombo.SelectedItem = verb;
                        return;
                    }
                }
            }
        }

        /// <summary>The value entered.</summary>
        public object Value
        {
            get
            {
                BaseEdit edit = mEditor as BaseEdit;
                if (edit != null)
                {
                    return edit.EditValue;
                }
                CheckBox box = mEditor as CheckBox;
                if (box != null)
                {
                    return box.Checked;
                }
                return mEditor != null ? mEditor.Text : null;
            }
        }

        /// <summary>The condition of the row, described as the row reads: field, operator and the value shown.</summary>
        public Condition GetCondition()
        {
            Operator code = Code;
            string description = mFieldLabel.Text + " " + mVerbCombo.Text;
            if (code == Operator.IsNull || code == Operator.IsNotNull || code == Operator.IsTrue || code == Operator.IsFalse)
            {
                return new SimpleCondition(FieldName, code) { Description = description };
            }
            object value = Value;
            // -1 is a list's "Any": no choice, so no condition.
            if (value == null || (value is string && ((string)value).Length == 0) || (value is int && (int)value == -1))
            {
                return null;
            }
            return new SimpleCondition(FieldName, code, value) { Description = description + " " + mEditor.Text };
        }

        /// <summary>The operators for a data type.</summary>
        public static VerbCollection DefaultVerbs(DataType dataType)
        {
            VerbCollection verbs = new VerbCollection();
            string name = dataType.ToString();
            if (name.Contains("Date") || name.Contains("Time"))
            {
                foreach (Operator code in new[] { Operator.Equal, Operator.GreaterThan, Operator.LessThan, Operator.GreaterThanOrEqual, Operator.LessThanOrEqual, Operator.IsNull, Operator.IsNotNull })
                {
                    verbs.Add(dataType, code);
                }
            }
            else if (name.Contains("Bool") || name == "YesNo")
            {
                verbs.Add(dataType, Operator.IsTrue);
                verbs.Add(dataType, Operator.IsFalse);
            }
            else if (name.Contains("Number") || name.Contains("Int") || name.Contains("Double") || name.Contains("Decimal") || name.Contains("Currency") || name.Contains("Reference") || name.Contains("ID"))
            {
                foreach (Operator code in new[] { Operator.Equal, Operator.NotEqual, Operator.GreaterThan, Operator.LessThan, Operator.IsNull, Operator.IsNotNull })
                {
                    verbs.Add(dataType, code);
                }
            }
            else
            {
                foreach (Operator code in new[] { Operator.Contains, Operator.DoesNotContain, Operator.Equal, Operator.NotEqual, Operator.Like, Operator.IsNull, Operator.IsNotNull })
                {
                    verbs.Add(dataType, code);
                }
            }
            return verbs;
        }
    }

    /// <summary>
    /// The advanced search window: the user adds rows (field, operator, value); OK returns the
    /// condition all rows make; Search runs the search handler with it and keeps the window open.
    /// </summary>
    public class FilterForm : Form
    {
        private readonly FieldDefCollection mFields;
        private readonly ListBox mFieldList;
        private readonly FlowLayoutPanel mRows;
        private readonly AdvancedSearchHandler mSearchHandler;
        private readonly GetEditorEventHandler mBeforeGetEditor;
        private readonly GetEditorEventHandler mAfterGetEditor;

        public FilterForm(FieldDefCollection fields, Condition condition, FilterHelpRequestedHandler help,
            AdvancedSearchHandler searchHandler, GetEditorEventHandler beforeGetEditor, GetEditorEventHandler afterGetEditor)
        {
            mFields = fields ?? new FieldDefCollection();
            mSearchHandler = searchHandler;
            mBeforeGetEditor = beforeGetEditor;
            mAfterGetEditor = afterGetEditor;
            Text = "Advanced Search";
            Size = new Size(720, 420);
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;

            mFieldList = new ListBox { Dock = DockStyle.Left, Width = 220 };
            foreach (FieldDef field in mFields.GetFields())
            {
                mFieldList.Items.Add(field);
            }
            mFieldList.DoubleClick += delegate { AddSelectedField(); };

            mRows = new FlowLayoutPanel { Dock = DockStyle.Fill, FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true };

            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button search = new Button { Text = "Search" };
            Button add = new Button { Text = "Add" };
            Button helpButton = new Button { Text = "Help" };
            search.Click += delegate { if (mSearchHandler != null) { mSearchHandler(Condition); } };
            add.Click += delegate { AddSelectedField(); };
            helpButton.Click += delegate { if (help != null) { help(this, EventArgs.Empty); } };
            helpButton.Visible = help != null;
            search.Visible = searchHandler != null;
            buttons.Controls.AddRange(new Control[] { cancel, ok, search, add, helpButton });
            AcceptButton = ok;
            CancelButton = cancel;

            Controls.Add(mRows);
            Controls.Add(mFieldList);
            Controls.Add(buttons);
            LoadCondition(condition);
        }

        /// <summary>The condition of the rows (null when there are none).</summary>
        public Condition Condition
        {
            get
            {
                Conjunction all = new Conjunction();
                foreach (Control control in mRows.Controls)
                {
                    SimpleFilter row = control as SimpleFilter;
                    Condition condition = row != null ? row.GetCondition() : null;
                    if (condition != null)
                    {
                        all.Add(condition);
                    }
                }
                return all.Conditions.Count == 0 ? null : all;
            }
        }

        /// <summary>Adds a row for the field.</summary>
        public SimpleFilter AddFilter(FieldDef field)
        {
            SimpleFilter row = new SimpleFilter(field);
            row.Width = Math.Max(300, mRows.ClientSize.Width - 25);
            GetEditorEventArgs e = new GetEditorEventArgs(field.FieldName, null);
            if (mBeforeGetEditor != null)
            {
                mBeforeGetEditor(row, e);
            }
            if (e.Editor == null)
            {
                e.Editor = CreateEditor(row, field);
            }
            if (mAfterGetEditor != null)
            {
                mAfterGetEditor(row, e);
            }
            row.Editor = e.Editor;
            mRows.Controls.Add(row);
            return row;
        }

        private Control CreateEditor(SimpleFilter row, FieldDef field)
        {
            IList list = null;
            mFields.InitLookupList(row, field.FieldName, ref list);
            if (list != null)
            {
                // A list names its members, else a list of plain values is shown as they are, else by ID and Name.
                ISearchableLookupList searchable = list as ISearchableLookupList;
                string member = list.Count > 0 && list[0] is IConvertible ? string.Empty : null;
                LookUpEdit lookup = new LookUpEdit();
                lookup.Properties.ValueMember = searchable != null ? searchable.ValueMember : member ?? "ID";
                lookup.Properties.DisplayMember = searchable != null ? searchable.DisplayMember : member ?? "Name";
                lookup.Properties.DataSource = list;
                return lookup;
            }
            string type = field.DataType.ToString();
            if (type.Contains("Date") || type.Contains("Time"))
            {
                return new DateTimeEdit();
            }
            return new TextEdit();
        }

        private void AddSelectedField()
        {
            FieldDef field = mFieldList.SelectedItem as FieldDef;
            if (field != null)
            {
                AddFilter(field);
            }
        }

        private void LoadCondition(Condition condition)
        {
            CompoundCondition compound = condition as CompoundCondition;
            List<Condition> parts = new List<Condition>();
            if (compound != null && compound.Junction == Junction.And)
            {
                parts.AddRange(compound.Conditions);
            }
            else if (condition != null)
            {
                parts.Add(condition);
            }
            foreach (Condition part in parts)
            {
                SimpleCondition simple = part as SimpleCondition;
                FieldDef field = simple != null ? mFields[simple.FieldName] : null;
                if (field == null)
                {
                    continue;
                }
                SimpleFilter row = AddFilter(field);
                row.Code = simple.Code;
                BaseEdit edit = row.Editor as BaseEdit;
                if (edit != null)
                {
                    edit.EditValue = simple.Value;
                }
            }
        }

        /// <summary>Shows the window; true (with the condition) when the user pressed OK.</summary>
        public static bool Execute(FieldDefCollection fields, ref Condition condition, IWin32Window owner, FilterHelpRequestedHandler help,
            AdvancedSearchHandler searchHandler, GetEditorEventHandler beforeGetEditor, GetEditorEventHandler afterGetEditor)
        {
            using (FilterForm form = new FilterForm(fields, condition, help, searchHandler, beforeGetEditor, afterGetEditor))
            {
                if (form.ShowDialog(owner) != DialogResult.OK)
                {
                    return false;
                }
                condition = form.Condition;
                return true;
            }
        }

        /// <summary>Execute with its arguments in an array: owner, help handler, search handler, before and after editor handlers.</summary>
        public static bool Execute(FieldDefCollection fields, ref Condition condition, object[] args)
        {
            args = args ?? new object[0];
            return Execute(fields, ref condition,
                Arg<IWin32Window>(args, 0), Arg<FilterHelpRequestedHandler>(args, 1), Arg<AdvancedSearchHandler>(args, 2),
                Arg<GetEditorEventHandler>(args, 3), Arg<GetEditorEventHandler>(args, 4));
        }

        private static T Arg<T>(object[] args, int index) where T : class
        {
            return index < args.Length ? args[index] as T : null;
        }
    }
}
