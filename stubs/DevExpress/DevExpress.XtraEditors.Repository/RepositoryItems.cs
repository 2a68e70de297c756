// Stand-in for DevExpress XtraEditors.Repository: the settings of each editor kind (text, button, lookup, combo, memo, spin, check, date, time, radio, link, progress).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>Settings of a text editor.</summary>
    public class RepositoryItemTextEdit : RepositoryItem
    {
        private int mMaxLength;
        public RepositoryItemTextEdit()
        {
            Mask = new MaskProperties();
            Mask.Changed += delegate { RaisePropertiesChanged(); };
            NullValuePrompt = string.Empty;
        }
        public override string EditorTypeName { get { return "TextEdit"; } }
        public MaskProperties Mask { get; private set; }
        /// <summary>The longest text accepted (0 = no limit).</summary>
        public int MaxLength { get { return mMaxLength; } set { mMaxLength = value; RaisePropertiesChanged(); } }
        public CharacterCasing CharacterCasing { get; set; }
        public char PasswordChar { get; set; }
        public bool UseSystemPasswordChar { get; set; }
        public bool ValidateOnEnterKey { get; set; }
        public string NullValuePrompt { get; set; }
        public bool NullValuePromptShowForEmptyValue { get; set; }
        /// <summary>Whether the user may clear the value to null (Ctrl+Delete, clear button).</summary>
        public DefaultBoolean AllowNullInput { get; set; }
                protected override BaseEdit CreateEditorInstance() { return new TextEdit(); }
        /// <summary>
        /// Copies only the settings named below. UseSystemPasswordChar, ValidateOnEnterKey and
        /// NullValuePromptShowForEmptyValue stay as they were. In DevExpress, Assign copies the
        /// source item's settings. The Assign overrides further down each copy only the fields they
        /// list in the same way.
        /// </summary>
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemTextEdit source = item as RepositoryItemTextEdit;
            if (source != null)
            {
                mMaxLength = source.mMaxLength;
                AllowNullInput = source.AllowNullInput;
                Mask.MaskType = source.Mask.MaskType;
                Mask.EditMask = source.Mask.EditMask;
                Mask.UseMaskAsDisplayFormat = source.Mask.UseMaskAsDisplayFormat;
                CharacterCasing = source.CharacterCasing;
                PasswordChar = source.PasswordChar;
                NullValuePrompt = source.NullValuePrompt;
            }
        }
        protected override string GetValueText(FormatInfo format, object editValue)
        {
            // Only numeric masks are used as the display format in this stub. It also requires a
            // non-empty EditMask and an IFormattable value. In DevExpress, UseMaskAsDisplayFormat
            // also formats values with date-time masks.
            if (Mask.UseMaskAsDisplayFormat && Mask.MaskType == MaskType.Numeric && editValue is IFormattable && Mask.EditMask.Length > 0)
            {
                return ((IFormattable)editValue).ToString(Mask.EditMask, null);
            }
            return base.GetValueText(format, editValue);
        }
    }

    /// <summary>Settings of a text editor with buttons.</summary>
    public class RepositoryItemButtonEdit : RepositoryItemTextEdit
    {
        private TextEditStyles mTextEditStyle = TextEditStyles.Standard;
        public RepositoryItemButtonEdit()
        {
            Buttons = new EditorButtonCollection();
            Buttons.CollectionChanged += delegate { RaisePropertiesChanged(); };
        }
        public override string EditorTypeName { get { return "ButtonEdit"; } }
        public EditorButtonCollection Buttons { get; private set; }
        public TextEditStyles TextEditStyle { get { return mTextEditStyle; } set { mTextEditStyle = value; RaisePropertiesChanged(); } }
        public BorderStyles ButtonsStyle { get; set; }
        public event ButtonPressedEventHandler ButtonClick;
        public event ButtonPressedEventHandler ButtonPressed;
        protected override BaseEdit CreateEditorInstance() { return new ButtonEdit(); }
        /// <summary>Raises ButtonPressed then ButtonClick for the button.</summary>
        protected internal void RaiseButtonClick(object sender, EditorButton button)
        {
            // Both events fire together, ButtonPressed then ButtonClick, from one call. In
            // DevExpress, ButtonPressed fires when the button is pressed down and ButtonClick
            // fires when the click completes.
            ButtonPressedEventArgs e = new ButtonPressedEventArgs(button);
            ButtonPressed?.Invoke(sender, e);
            ButtonClick?.Invoke(sender, e);
            RepositoryItemButtonEdit source = SourceItem as RepositoryItemButtonEdit;
            if (source != null && button.Index >= 0 && button.Index < source.Buttons.Count)
            {
                source.RaiseButtonClick(sender, source.Buttons[button.Index]);
            }
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemButtonEdit source = item as RepositoryItemButtonEdit;
            if (source != null)
            {
                mTextEditStyle = source.mTextEditStyle;
                Buttons.Clear();
                foreach (EditorButton b in source.Buttons)
                {
                    EditorButton copy = new EditorButton(b.Kind, b.Caption, b.Width, b.Enabled, b.Visible, b.IsLeft, b.ImageLocation, b.Image);
                    copy.Tag = b.Tag;
                    copy.ToolTip = b.ToolTip;
                    Buttons.Add(copy);
                }
            }
        }
    }

    /// <summary>Settings of an editor with a drop-down.</summary>
    public class RepositoryItemPopupBase : RepositoryItemButtonEdit
    {
        public event EventHandler Popup;
        public event CancelEventHandler QueryPopUp;
        public event ClosedEventHandler Closed;
        public event CloseUpEventHandler CloseUp;
        public bool ImmediatePopup { get; set; }
        public bool PopupSizeable { get; set; }
        public bool ShowPopupCloseButton { get; set; }
        public Size PopupFormSize { get; set; }
        public Size PopupFormMinSize { get; set; }
        public ShowDropDown ShowDropDown { get; set; }
        public bool CloseOnOuterMouseClick { get; set; } = true;
        /// <summary>Raises QueryPopUp; returns false when a handler cancels the popup.</summary>
        protected internal bool RaiseQueryPopUp(object sender)
        {
            CancelEventArgs e = new CancelEventArgs();
            QueryPopUp?.Invoke(sender, e);
            RepositoryItemPopupBase source = SourceItem as RepositoryItemPopupBase;
            if (!e.Cancel && source != null) return source.RaiseQueryPopUp(sender);
            return !e.Cancel;
        }
        protected internal void RaisePopup(object sender) { Popup?.Invoke(sender, EventArgs.Empty); (SourceItem as RepositoryItemPopupBase)?.RaisePopup(sender); }
        protected internal void RaiseClosed(object sender, PopupCloseMode mode) { Closed?.Invoke(sender, new ClosedEventArgs(mode)); (SourceItem as RepositoryItemPopupBase)?.RaiseClosed(sender, mode); }
        protected internal object RaiseCloseUp(object sender, object value, bool accept)
        {
            RepositoryItemPopupBase source = SourceItem as RepositoryItemPopupBase;
            if (CloseUp == null) return source == null ? value : source.RaiseCloseUp(sender, value, accept);
            CloseUpEventArgs e = new CloseUpEventArgs(value, accept);
            CloseUp(sender, e);
            value = e.AcceptValue ? e.Value : null;
            return source == null ? value : source.RaiseCloseUp(sender, value, accept);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemPopupBase source = item as RepositoryItemPopupBase;
            if (source != null)
            {
                ImmediatePopup = source.ImmediatePopup;
            }
        }
    }

    /// <summary>When the drop-down opens by itself.</summary>
    public enum ShowDropDown { SingleClick, DoubleClick, Never }

    /// <summary>Arguments of a closing popup: the value it would accept.</summary>
    public class CloseUpEventArgs : EventArgs
    {
        public CloseUpEventArgs(object value, bool acceptValue) { Value = value; AcceptValue = acceptValue; }
        public object Value { get; set; }
        public bool AcceptValue { get; set; }
    }
    public delegate void CloseUpEventHandler(object sender, CloseUpEventArgs e);

    /// <summary>Settings of a lookup: the list (DataSource) whose ValueMember is the value and DisplayMember the text.</summary>
    public class RepositoryItemLookUpEditBase : RepositoryItemPopupBase
    {
        private object mDataSource;
        private string mDisplayMember = string.Empty;
        private string mValueMember = string.Empty;

        public event ProcessNewValueEventHandler ProcessNewValue;

        /// <summary>The list of rows (IList, IListSource, BindingSource or any IEnumerable).</summary>
        public object DataSource
        {
            get { return mDataSource; }
            set
            {
                IBindingList old = mDataSource as IBindingList;
                if (old != null) old.ListChanged -= OnListChanged;
                mDataSource = value;
                IBindingList list = GetList() as IBindingList;
                if (list != null) list.ListChanged += OnListChanged;
                OnDataSourceChanged();
            }
        }

        public string DisplayMember { get { return mDisplayMember; } set { mDisplayMember = value ?? string.Empty; RaisePropertiesChanged(); } }
        public string ValueMember { get { return mValueMember; } set { mValueMember = value ?? string.Empty; RaisePropertiesChanged(); } }
        public bool ThrowExceptionOnInvalidLookUpEditValueType { get; set; }
        public TextEditStyles LookUpTextEditStyle { get { return TextEditStyle; } set { TextEditStyle = value; } }
        public bool HasProcessNewValue { get { return ProcessNewValue != null || (SourceItem is RepositoryItemLookUpEditBase && ((RepositoryItemLookUpEditBase)SourceItem).HasProcessNewValue); } }

        private void OnListChanged(object sender, ListChangedEventArgs e) { RaisePropertiesChanged(); }

        protected virtual void OnDataSourceChanged()
        {
            RaisePropertiesChanged();
        }

        /// <summary>The rows of the data source.</summary>
        public IList GetList()
        {
            object ds = mDataSource;
            IListSource source = ds as IListSource;
            if (source != null) return source.GetList();
            IList list = ds as IList;
            if (list != null) return list;
            IEnumerable items = ds as IEnumerable;
            if (items != null && !(ds is string))
            {
                ArrayList copy = new ArrayList();
                foreach (object o in items) copy.Add(o);
                return copy;
            }
            return new object[0];
        }

        /// <summary>The value of a field of a row (the row itself for an empty member).</summary>
        public static object GetMemberValue(object row, string member)
        {
            if (row == null || string.IsNullOrEmpty(member)) return row;
            PropertyDescriptor pd = TypeDescriptor.GetProperties(row).Find(member, true);
            return pd == null ? null : pd.GetValue(row);
        }

        /// <summary>True when two key values stand for the same key (numbers of different types compare by value).</summary>
        public static bool KeyEquals(object a, object b)
        {
            if (Equals(a, b)) return true;
            if (a == null || b == null || a is DBNull || b is DBNull) return false;
            if (a is IConvertible && b is IConvertible && !(a is string) && !(b is string))
            {
                try { return Convert.ToDecimal(a) == Convert.ToDecimal(b); }
                catch (Exception) { return false; }
            }
            return false;
        }

        /// <summary>The row whose ValueMember equals the key, or null.</summary>
        public object GetDataSourceRowByKeyValue(object keyValue)
        {
            int index = GetDataSourceRowIndex(mValueMember, keyValue);
            return index < 0 ? null : GetList()[index];
        }

        /// <summary>The row whose display text equals the text, or null.</summary>
        public object GetDataSourceRowByDisplayValue(object displayValue)
        {
            string text = Convert.ToString(displayValue);
            foreach (object row in GetList())
            {
                if (string.Equals(GetRowDisplayText(row), text, StringComparison.CurrentCultureIgnoreCase)) return row;
            }
            return null;
        }

        /// <summary>The key of the row whose text is the display value (null when none).</summary>
        public object GetKeyValueByDisplayValue(object displayValue)
        {
            object row = GetDataSourceRowByDisplayValue(displayValue);
            return row == null ? null : GetMemberValue(row, mValueMember);
        }

        /// <summary>The display text of the row whose key is the value.</summary>
        public object GetDisplayValueByKeyValue(object keyValue)
        {
            object row = GetDataSourceRowByKeyValue(keyValue);
            return row == null ? null : GetMemberValue(row, mDisplayMember);
        }

        /// <summary>The index of the first row whose field equals the value, or -1.</summary>
        public int GetDataSourceRowIndex(string fieldName, object value)
        {
            IList list = GetList();
            for (int i = 0; i < list.Count; i++)
            {
                if (KeyEquals(GetMemberValue(list[i], fieldName), value)) return i;
            }
            return -1;
        }

        /// <summary>The value of a field of the row at the index (null when out of range).</summary>
        public object GetDataSourceValue(string fieldName, int rowIndex)
        {
            IList list = GetList();
            if (rowIndex < 0 || rowIndex >= list.Count) return null;
            return GetMemberValue(list[rowIndex], fieldName);
        }

        /// <summary>The key (ValueMember) of a row.</summary>
        public object GetRowKey(object row) { return GetMemberValue(row, mValueMember); }

        /// <summary>The text a row shows.</summary>
        public virtual string GetRowDisplayText(object row)
        {
            object v = GetMemberValue(row, mDisplayMember);
            return v == null ? string.Empty : Convert.ToString(v);
        }

        protected override string GetValueText(FormatInfo format, object editValue)
        {
            int index = GetDataSourceRowIndex(mValueMember, editValue);
            if (index < 0)
            {
                return string.Empty;
            }
            return GetRowDisplayText(GetList()[index]);
        }

        /// <summary>Raises ProcessNewValue for text not in the list; returns true when a handler handled it.</summary>
        protected internal bool RaiseProcessNewValue(object sender, ref object displayValue)
        {
            RepositoryItemLookUpEditBase source = SourceItem as RepositoryItemLookUpEditBase;
            if (ProcessNewValue == null) return source != null && source.RaiseProcessNewValue(sender, ref displayValue);
            ProcessNewValueEventArgs e = new ProcessNewValueEventArgs(displayValue);
            ProcessNewValue(sender, e);
            displayValue = e.DisplayValue;
            return e.Handled || (source != null && source.RaiseProcessNewValue(sender, ref displayValue));
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemLookUpEditBase source = item as RepositoryItemLookUpEditBase;
            if (source != null)
            {
                mDataSource = source.mDataSource;
                mDisplayMember = source.mDisplayMember;
                mValueMember = source.mValueMember;
            }
        }
    }

    /// <summary>Settings of a lookup editor with columns in its drop-down.</summary>
    public class RepositoryItemLookUpEdit : RepositoryItemLookUpEditBase
    {
        public RepositoryItemLookUpEdit()
        {
            Columns = new LookUpColumnInfoCollection();
            Columns.CollectionChanged += delegate { RaisePropertiesChanged(); };
            ShowHeader = true;
            ShowFooter = true;
            ShowLines = true;
            SortColumnIndex = -1;
            DropDownRows = 7;
        }
        public override string EditorTypeName { get { return "LookUpEdit"; } }
        public LookUpColumnInfoCollection Columns { get; private set; }
        public bool ShowHeader { get; set; }
        public bool ShowFooter { get; set; }
        public bool ShowLines { get; set; }
        public SearchMode SearchMode { get; set; }
        public int AutoSearchColumnIndex { get; set; }
        /// <summary>The column whose values order the list (-1 = data source order).</summary>
        public int SortColumnIndex { get; set; }
        public int DropDownRows { get; set; }
        public int DropDownItemHeight { get; set; }
        public int PopupWidth { get; set; }
        public BestFitMode BestFitMode { get; set; }
        public bool HighlightedItemStyle { get; set; }
        public bool CaseSensitiveSearch { get; set; }
        /// <summary>The editor that owns these settings.</summary>
        public new LookUpEdit OwnerEdit { get { return base.OwnerEdit as LookUpEdit; } }
        protected override BaseEdit CreateEditorInstance() { return new LookUpEdit(); }

        /// <summary>The rows in the order the drop-down shows them.</summary>
        public IList GetSortedRows()
        {
            IList list = GetList();
            if (SortColumnIndex < 0 || SortColumnIndex >= Columns.Count) return list;
            string field = Columns[SortColumnIndex].FieldName;
            List<object> rows = new List<object>();
            foreach (object o in list) rows.Add(o);
            rows.Sort(delegate (object a, object b) { return Comparer.Default.Compare(GetMemberValue(a, field) ?? string.Empty, GetMemberValue(b, field) ?? string.Empty); });
            return rows;
        }

        public override string GetRowDisplayText(object row)
        {
            if (DisplayMember.Length == 0 && Columns.Count > 0)
            {
                return Convert.ToString(GetMemberValue(row, Columns[0].FieldName));
            }
            return base.GetRowDisplayText(row);
        }

        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemLookUpEdit source = item as RepositoryItemLookUpEdit;
            if (source != null)
            {
                Columns.Clear();
                foreach (LookUpColumnInfo c in source.Columns) Columns.Add(c);
                ShowHeader = source.ShowHeader;
                ShowFooter = source.ShowFooter;
                SortColumnIndex = source.SortColumnIndex;
                SearchMode = source.SearchMode;
            }
        }
    }

    /// <summary>How a drop-down sizes its columns.</summary>
    public enum BestFitMode { None, BestFit, BestFitResizePopup }

    /// <summary>Settings of a combo box editor: its Items.</summary>
    public class RepositoryItemComboBox : RepositoryItemPopupBase
    {
        public RepositoryItemComboBox()
        {
            Items = new ComboBoxItemCollection();
            Items.CollectionChanged += delegate { RaisePropertiesChanged(); };
            DropDownRows = 7;
        }
        public override string EditorTypeName { get { return "ComboBoxEdit"; } }
        public ComboBoxItemCollection Items { get; private set; }
        public int DropDownRows { get; set; }
        public bool Sorted { get; set; }
        public bool CycleOnDblClick { get; set; }
        public bool UseCtrlScroll { get; set; }
        public bool AutoComplete { get; set; } = true;
        public event EventHandler SelectedIndexChanged;
        public event EventHandler SelectedValueChanged;
        protected override BaseEdit CreateEditorInstance() { return new ComboBoxEdit(); }
        protected internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); SelectedValueChanged?.Invoke(sender, EventArgs.Empty); (SourceItem as RepositoryItemComboBox)?.RaiseSelectedIndexChanged(sender); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemComboBox source = item as RepositoryItemComboBox;
            if (source != null)
            {
                Items.Clear();
                foreach (object o in source.Items) Items.Add(o);
                Sorted = source.Sorted;
            }
        }
    }

    /// <summary>Settings of a combo box that remembers the values entered (most recently used first).</summary>
    public class RepositoryItemMRUEdit : RepositoryItemComboBox
    {
        public override string EditorTypeName { get { return "MRUEdit"; } }
        public int MaxItemCount { get; set; } = 10;
        protected override BaseEdit CreateEditorInstance() { return new MRUEdit(); }
        /// <summary>Puts the value at the top of the items, dropping the oldest past MaxItemCount.</summary>
        public void AddMRUItem(object value)
        {
            if (value == null || Convert.ToString(value).Length == 0) return;
            Items.Remove(value);
            Items.Insert(0, value);
            while (MaxItemCount > 0 && Items.Count > MaxItemCount) Items.RemoveAt(Items.Count - 1);
        }
    }

    /// <summary>Settings of a multi-line text editor.</summary>
    public class RepositoryItemMemoEdit : RepositoryItemTextEdit
    {
        public override string EditorTypeName { get { return "MemoEdit"; } }
        public ScrollBars ScrollBars { get; set; } = ScrollBars.Vertical;
        public bool WordWrap { get; set; } = true;
        public bool AcceptsReturn { get; set; } = true;
        public bool AcceptsTab { get; set; }
        public int LinesCount { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new MemoEdit(); }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemMemoEdit source = item as RepositoryItemMemoEdit;
            if (source != null)
            {
                ScrollBars = source.ScrollBars;
                WordWrap = source.WordWrap;
                AcceptsReturn = source.AcceptsReturn;
            }
        }
    }

    /// <summary>Settings of a numeric spin editor.</summary>
    public class RepositoryItemSpinEdit : RepositoryItemButtonEdit
    {
        private decimal mMinValue;
        private decimal mMaxValue;
        public override string EditorTypeName { get { return "SpinEdit"; } }
        /// <summary>The least value (MinValue = MaxValue = 0 means no limits).</summary>
        public decimal MinValue { get { return mMinValue; } set { mMinValue = value; RaisePropertiesChanged(); } }
        public decimal MaxValue { get { return mMaxValue; } set { mMaxValue = value; RaisePropertiesChanged(); } }
        public decimal Increment { get; set; } = 1m;
        public bool IsFloatValue { get; set; } = true;
        public SpinStyles SpinStyle { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new SpinEdit(); }
        /// <summary>The value brought within the limits.</summary>
        public decimal Clamp(decimal value)
        {
            if (mMinValue == 0 && mMaxValue == 0) return value;
            if (value < mMinValue) return mMinValue;
            if (mMaxValue > mMinValue && value > mMaxValue) return mMaxValue;
            return value;
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemSpinEdit source = item as RepositoryItemSpinEdit;
            if (source != null)
            {
                mMinValue = source.mMinValue;
                mMaxValue = source.mMaxValue;
                Increment = source.Increment;
                IsFloatValue = source.IsFloatValue;
            }
        }
    }

    /// <summary>Settings of a check box editor: the values standing for checked and unchecked.</summary>
    public class RepositoryItemCheckEdit : RepositoryItem
    {
        private string mCaption = "Check";
        public override string EditorTypeName { get { return "CheckEdit"; } }
        public string Caption { get { return mCaption; } set { mCaption = value ?? string.Empty; RaisePropertiesChanged(); } }
        public object ValueChecked { get; set; } = true;
        public object ValueUnchecked { get; set; } = false;
        public object ValueGrayed { get; set; }
        public bool AllowGrayed { get; set; }
        public CheckStyles CheckStyle { get; set; }
        public StyleIndeterminate NullStyle { get; set; }
        public HorzAlignment GlyphAlignment { get; set; }
        public int RadioGroupIndex { get; set; } = -1;
        public event EventHandler CheckedChanged;
        public event EventHandler CheckStateChanged;
        protected override BaseEdit CreateEditorInstance() { return new CheckEdit(); }
        protected internal void RaiseCheckedChanged(object sender) { CheckedChanged?.Invoke(sender, EventArgs.Empty); CheckStateChanged?.Invoke(sender, EventArgs.Empty); (SourceItem as RepositoryItemCheckEdit)?.RaiseCheckedChanged(sender); }
        /// <summary>The check state a value stands for.</summary>
        public CheckState GetCheckState(object value)
        {
            if (RepositoryItemLookUpEditBase.KeyEquals(value, ValueChecked)) return CheckState.Checked;
            if (RepositoryItemLookUpEditBase.KeyEquals(value, ValueUnchecked)) return CheckState.Unchecked;
            if (value is bool) return (bool)value ? CheckState.Checked : CheckState.Unchecked;
            return AllowGrayed ? CheckState.Indeterminate : CheckState.Unchecked;
        }
        /// <summary>The value a check state stands for.</summary>
        public object GetValue(CheckState state)
        {
            return state == CheckState.Checked ? ValueChecked : state == CheckState.Unchecked ? ValueUnchecked : ValueGrayed;
        }
        protected override string GetValueText(FormatInfo format, object editValue)
        {
            return GetCheckState(editValue) == CheckState.Checked ? "Checked" : GetCheckState(editValue) == CheckState.Unchecked ? "Unchecked" : string.Empty;
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemCheckEdit source = item as RepositoryItemCheckEdit;
            if (source != null)
            {
                mCaption = source.mCaption;
                ValueChecked = source.ValueChecked;
                ValueUnchecked = source.ValueUnchecked;
                ValueGrayed = source.ValueGrayed;
                AllowGrayed = source.AllowGrayed;
            }
        }
    }

    /// <summary>Check box glyph styles.</summary>
    public enum CheckStyles { Standard, Radio, UserDefined, Style1, Style2, Style3 }

    /// <summary>How a null check value shows.</summary>
    public enum StyleIndeterminate { Grayed, Unchecked, Inactive }

    /// <summary>Settings of a progress bar.</summary>
    public class RepositoryItemProgressBar : RepositoryItem
    {
        public override string EditorTypeName { get { return "ProgressBarControl"; } }
        public int Minimum { get; set; }
        public int Maximum { get; set; } = 100;
        public int Step { get; set; } = 10;
        public bool ShowTitle { get; set; }
        public bool PercentView { get; set; } = true;
        public Color StartColor { get; set; }
        public Color EndColor { get; set; }
        public ProgressViewStyle ProgressViewStyle { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new ProgressBarControl(); }
        protected override string GetValueText(FormatInfo format, object editValue)
        {
            try
            {
                decimal v = Convert.ToDecimal(editValue);
                if (PercentView && Maximum > Minimum) return Math.Round((v - Minimum) * 100m / (Maximum - Minimum)) + "%";
                return v.ToString();
            }
            catch (Exception)
            {
                return base.GetValueText(format, editValue);
            }
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemProgressBar source = item as RepositoryItemProgressBar;
            if (source != null)
            {
                Minimum = source.Minimum;
                Maximum = source.Maximum;
                ShowTitle = source.ShowTitle;
                PercentView = source.PercentView;
            }
        }
    }

    /// <summary>Progress bar styles.</summary>
    public enum ProgressViewStyle { Broken, Solid }

    /// <summary>Settings of a radio group: its choices.</summary>
    public class RepositoryItemRadioGroup : RepositoryItem
    {
        public RepositoryItemRadioGroup()
        {
            Items = new RadioGroupItemCollection();
            Items.CollectionChanged += delegate { RaisePropertiesChanged(); };
        }
        public override string EditorTypeName { get { return "RadioGroup"; } }
        public RadioGroupItemCollection Items { get; private set; }
        /// <summary>Choices per row (0 = all in one row).</summary>
        public int Columns { get; set; }
        public bool EnableFocusRect { get; set; }
        public event EventHandler SelectedIndexChanged;
        protected internal void RaiseSelectedIndexChanged(object sender) { SelectedIndexChanged?.Invoke(sender, EventArgs.Empty); (SourceItem as RepositoryItemRadioGroup)?.RaiseSelectedIndexChanged(sender); }
        protected override BaseEdit CreateEditorInstance() { return new RadioGroup(); }
        protected override string GetValueText(FormatInfo format, object editValue)
        {
            int i = Items.GetItemIndexByValue(editValue);
            return i < 0 ? string.Empty : Items[i].Description;
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemRadioGroup source = item as RepositoryItemRadioGroup;
            if (source != null)
            {
                Items.Clear();
                foreach (RadioGroupItem i in source.Items) Items.Add(i);
                Columns = source.Columns;
            }
        }
    }

    /// <summary>Settings of a date editor.</summary>
    public class RepositoryItemDateEdit : RepositoryItemPopupBase
    {
        public RepositoryItemDateEdit()
        {
            VistaTimeProperties = new RepositoryItemTimeEdit();
            NullDate = DateTime.MinValue;
            MinValue = DateTime.MinValue;
            MaxValue = DateTime.MinValue;
        }
        public override string EditorTypeName { get { return "DateEdit"; } }
        /// <summary>The date that stands for "no date".</summary>
        public object NullDate { get; set; }
        public DateTime MinValue { get; set; }
        public DateTime MaxValue { get; set; }
        public RepositoryItemTimeEdit VistaTimeProperties { get; private set; }
        public DefaultBoolean VistaDisplayMode { get; set; }
        public DefaultBoolean VistaEditTime { get; set; }
        public bool ShowToday { get; set; } = true;
        public bool ShowClear { get; set; } = true;
        public bool ShowWeekNumbers { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new DateEdit(); }
        /// <summary>True when the value stands for no date.</summary>
        public bool IsNullDate(object value)
        {
            if (value == null || value is DBNull) return true;
            if (NullDate != null && Equals(value, NullDate)) return true;
            return value is DateTime && (DateTime)value == DateTime.MinValue;
        }
        protected override string GetValueText(FormatInfo format, object editValue)
        {
            if (IsNullDate(editValue)) return NullText;
            if (editValue is DateTime && (format == null || format.IsEmpty)) return ((DateTime)editValue).ToShortDateString();
            return base.GetValueText(format, editValue);
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemDateEdit source = item as RepositoryItemDateEdit;
            if (source != null)
            {
                NullDate = source.NullDate;
                MinValue = source.MinValue;
                MaxValue = source.MaxValue;
            }
        }
    }

    /// <summary>Settings of a time editor.</summary>
    public class RepositoryItemTimeEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "TimeEdit"; } }
        public bool ShowMeridian { get; set; }
        public string TimeFormat { get; set; }
        protected override BaseEdit CreateEditorInstance() { return new TimeEdit(); }
        protected override string GetValueText(FormatInfo format, object editValue)
        {
            if (editValue is DateTime && (format == null || format.IsEmpty)) return ((DateTime)editValue).ToShortTimeString();
            return base.GetValueText(format, editValue);
        }
    }

    /// <summary>Settings of a hyperlink editor.</summary>
    public class RepositoryItemHyperLinkEdit : RepositoryItemButtonEdit
    {
        public override string EditorTypeName { get { return "HyperLinkEdit"; } }
        public string Caption { get; set; } = string.Empty;
        public Color LinkColor { get; set; } = Color.Blue;
        public bool SingleClick { get; set; }
        public string StartKey { get; set; } = string.Empty;
        public event OpenLinkEventHandler OpenLink;
        protected override BaseEdit CreateEditorInstance() { return new HyperLinkEdit(); }
        /// <summary>Raises OpenLink; returns true when a handler handled it.</summary>
        protected internal bool RaiseOpenLink(object sender, ref object link)
        {
            RepositoryItemHyperLinkEdit source = SourceItem as RepositoryItemHyperLinkEdit;
            if (OpenLink == null) return source != null && source.RaiseOpenLink(sender, ref link);
            OpenLinkEventArgs e = new OpenLinkEventArgs(link);
            OpenLink(sender, e);
            link = e.EditValue;
            return e.Handled || (source != null && source.RaiseOpenLink(sender, ref link));
        }
        public override void Assign(RepositoryItem item)
        {
            base.Assign(item);
            RepositoryItemHyperLinkEdit source = item as RepositoryItemHyperLinkEdit;
            if (source != null)
            {
                Caption = source.Caption;
                SingleClick = source.SingleClick;
            }
        }
    }
}
