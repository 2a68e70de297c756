// Stand-in for DevExpress XtraEditors.Controls: editor buttons, lookup columns, list items and the editors' event arguments.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraEditors.Controls
{
    /// <summary>The kind of picture an editor button shows.</summary>
    public enum ButtonPredefines { Glyph, Ellipsis, Close, Right, Left, Up, Down, OK, Plus, Minus, Redo, Undo, Combo, SpinUp, SpinDown, SpinRight, SpinLeft, Delete, Search, Clear, DropDown, Separator }

    /// <summary>How the text box part of a button editor behaves.</summary>
    public enum TextEditStyles { Standard, DisableTextEditor, HideTextEditor }

    /// <summary>Editor border styles.</summary>
    public enum BorderStyles { Default, NoBorder, Simple, Flat, HotFlat, UltraFlat, Style3D, Office2003 }

    /// <summary>Spin button orientation.</summary>
    public enum SpinStyles { Vertical, Horizontal }

    /// <summary>How a lookup searches as the user types.</summary>
    public enum SearchMode { OnlyInPopup, AutoComplete, AutoFilter, AutoSearch }


    /// <summary>One button of a button editor.</summary>
    public class EditorButton
    {
        private ButtonPredefines mKind = ButtonPredefines.Ellipsis;

        public EditorButton() { Visible = true; Enabled = true; Width = -1; Caption = string.Empty; }
        public EditorButton(ButtonPredefines kind) : this() { mKind = kind; }
        public EditorButton(ButtonPredefines kind, Image image, SuperToolTip superTip) : this(kind) { Image = image; SuperTip = superTip; }
        /// <summary>
        /// In this stub the imageAlignment argument is dropped and never stored, while the
        /// DevExpress constructor uses it to place the button's image.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, HorzAlignment imageAlignment, Image image)
            : this(kind) { Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; Image = image; }
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image)
            : this(kind) { Caption = caption; Width = width; Enabled = enabled; Visible = visible; IsLeft = isLeft; ImageLocation = imageLocation; Image = image; }
        /// <summary>
        /// In this stub enableImageTransparency is ignored, whereas DevExpress keeps this argument
        /// in the button's EnableImageTransparency property.
        /// </summary>
        public EditorButton(ButtonPredefines kind, string caption, int width, bool enabled, bool visible, bool isLeft, ImageLocation imageLocation, Image image,
            KeyShortcut shortcut, AppearanceObject appearance, string toolTip, object tag, SuperToolTip superTip, bool enableImageTransparency)
            : this(kind, caption, width, enabled, visible, isLeft, imageLocation, image) { Shortcut = shortcut; Appearance = appearance; ToolTip = toolTip; Tag = tag; SuperTip = superTip; }

        /// <summary>The button's picture kind.</summary>
        public ButtonPredefines Kind { get { return mKind; } set { mKind = value; Changed?.Invoke(this, EventArgs.Empty); } }
        /// <summary>
        /// Only a change of Kind raises Changed in this stub. Setting Caption, Width, Visible,
        /// Enabled, Image or the other properties does not notify the owning collection, so
        /// CollectionChanged stays silent. DevExpress buttons report these changes so the editor
        /// refreshes.
        /// </summary>
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Enabled { get; set; }
        public bool Visible { get; set; }
        public bool IsLeft { get; set; }
        public Image Image { get; set; }
        public ImageLocation ImageLocation { get; set; }
        public KeyShortcut Shortcut { get; set; }
        public AppearanceObject Appearance { get; set; }
        public string ToolTip { get; set; }
        public object Tag { get; set; }
        public SuperToolTip SuperTip { get; set; }
        /// <summary>The button's position in its collection.</summary>
        public int Index { get { return Collection == null ? -1 : Collection.IndexOf(this); } }
        internal EditorButtonCollection Collection { get; set; }
        internal event EventHandler Changed;

        /// <summary>The text a WinForms button shows for this kind.</summary>
        internal string DisplayCaption
        {
            get
            {
                // This stub shows each kind as a text caption on a WinForms button, where
                // DevExpress draws skin glyphs instead. A non-empty Caption always wins, and a
                // Glyph button that has an Image gets no text.
                if (!string.IsNullOrEmpty(Caption)) return Caption;
                switch (mKind)
                {
                    case ButtonPredefines.Combo: case ButtonPredefines.DropDown: case ButtonPredefines.Down: return "\u25BE";
                    case ButtonPredefines.Delete: case ButtonPredefines.Close: return "\u2715";
                    case ButtonPredefines.Clear: return "\u2715";
                    case ButtonPredefines.Plus: return "+";
                    case ButtonPredefines.Minus: return "-";
                    case ButtonPredefines.OK: return "OK";
                    case ButtonPredefines.Search: return "?";
                    case ButtonPredefines.Up: case ButtonPredefines.SpinUp: return "\u25B4";
                    case ButtonPredefines.Left: case ButtonPredefines.SpinLeft: return "<";
                    case ButtonPredefines.Right: case ButtonPredefines.SpinRight: return ">";
                    case ButtonPredefines.Glyph: return Image == null ? "\u2026" : string.Empty;
                    default: return "\u2026";
                }
            }
        }
    }

    /// <summary>The buttons of a button editor.</summary>
    public class EditorButtonCollection : CollectionBase
    {
        /// <summary>Raised when buttons are added, removed or changed.</summary>
        public event EventHandler CollectionChanged;
        public EditorButton this[int index] { get { return (EditorButton)List[index]; } }
        public int Add(EditorButton button) { return List.Add(button); }
        public void AddRange(EditorButton[] buttons) { foreach (EditorButton b in buttons) { List.Add(b); } }
        public void Insert(int index, EditorButton button) { List.Insert(index, button); }
        public void Remove(EditorButton button) { List.Remove(button); }
        public int IndexOf(EditorButton button) { return List.IndexOf(button); }
        public bool Contains(EditorButton button) { return List.Contains(button); }
        protected override void OnInsertComplete(int index, object value) { ((EditorButton)value).Collection = this; ((EditorButton)value).Changed += OnButtonChanged; Raise(); }
        protected override void OnRemoveComplete(int index, object value) { ((EditorButton)value).Collection = null; ((EditorButton)value).Changed -= OnButtonChanged; Raise(); }
        protected override void OnClearComplete() { Raise(); }
        private void OnButtonChanged(object sender, EventArgs e) { Raise(); }
        private void Raise() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>A column shown in a lookup editor's drop-down.</summary>
    public class LookUpColumnInfo
    {
        public LookUpColumnInfo() : this(string.Empty) { }
        public LookUpColumnInfo(string fieldName) : this(fieldName, fieldName) { }
        public LookUpColumnInfo(string fieldName, string caption) : this(fieldName, caption, 20) { }
        public LookUpColumnInfo(string fieldName, string caption, int width)
        {
            FieldName = fieldName; Caption = caption; Width = width; Visible = true; FormatString = string.Empty;
        }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment)
            : this(fieldName, caption, width) { FormatType = formatType; FormatString = formatString; Visible = visible; Alignment = alignment; }
        public LookUpColumnInfo(string fieldName, string caption, int width, FormatType formatType, string formatString, bool visible, HorzAlignment alignment, DevExpress.Data.ColumnSortOrder sortOrder)
            : this(fieldName, caption, width, formatType, formatString, visible, alignment) { SortOrder = sortOrder; }

        public string FieldName { get; set; }
        public string Caption { get; set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; }
        public HorzAlignment Alignment { get; set; }
        public DevExpress.Data.ColumnSortOrder SortOrder { get; set; }
    }

    /// <summary>The columns of a lookup editor.</summary>
    public class LookUpColumnInfoCollection : CollectionBase
    {
        public LookUpColumnInfo this[int index] { get { return (LookUpColumnInfo)List[index]; } }
        public LookUpColumnInfo this[string fieldName]
        {
            get
            {
                foreach (LookUpColumnInfo c in List) { if (c.FieldName == fieldName) return c; }
                return null;
            }
        }
        public int Add(LookUpColumnInfo column) { return List.Add(column); }
        public void AddRange(LookUpColumnInfo[] columns) { foreach (LookUpColumnInfo c in columns) { List.Add(c); } }
        public void Remove(LookUpColumnInfo column) { List.Remove(column); }
        public int IndexOf(LookUpColumnInfo column) { return List.IndexOf(column); }
        /// <summary>Raised when columns are added or removed.</summary>
        public event EventHandler CollectionChanged;
        protected override void OnInsertComplete(int index, object value) { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnRemoveComplete(int index, object value) { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnClearComplete() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>An item of a list box control.</summary>
    public class ListBoxItem
    {
        public ListBoxItem() { }
        public ListBoxItem(object value) { Value = value; }
        public object Value { get; set; }
        public object Tag { get; set; }
        public override string ToString() { return Value == null ? string.Empty : Value.ToString(); }
    }

    /// <summary>An item of a checked list box control.</summary>
    public class CheckedListBoxItem : ListBoxItem
    {
        public CheckedListBoxItem() { }
        public CheckedListBoxItem(object value) : base(value) { }
        public CheckedListBoxItem(object value, bool isChecked) : base(value) { CheckState = isChecked ? CheckState.Checked : CheckState.Unchecked; }
        public CheckedListBoxItem(object value, string description) : base(value) { Description = description; }
        public CheckedListBoxItem(object value, string description, CheckState checkState) : base(value) { Description = description; CheckState = checkState; }
        public string Description { get; set; }
        public CheckState CheckState { get; set; }
        public bool Enabled { get; set; } = true;
        public override string ToString() { return string.IsNullOrEmpty(Description) ? base.ToString() : Description; }
    }

    /// <summary>A choice of a radio group.</summary>
    public class RadioGroupItem
    {
        public RadioGroupItem() { Description = string.Empty; Enabled = true; }
        public RadioGroupItem(object value, string description) : this() { Value = value; Description = description; }
        private string mDescription;
        internal event EventHandler Changed;
        public object Value { get; set; }
        /// <summary>The choice's text; a change is shown by the group at once.</summary>
        public string Description { get { return mDescription; } set { mDescription = value; Changed?.Invoke(this, EventArgs.Empty); } }
        public bool Enabled { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>The choices of a radio group.</summary>
    public class RadioGroupItemCollection : CollectionBase
    {
        public event EventHandler CollectionChanged;
        public RadioGroupItem this[int index] { get { return (RadioGroupItem)List[index]; } }
        public int Add(RadioGroupItem item) { return List.Add(item); }
        public void AddRange(RadioGroupItem[] items) { foreach (RadioGroupItem i in items) { List.Add(i); } }
        public void Remove(RadioGroupItem item) { List.Remove(item); }
        /// <summary>The index of the first item holding the value, or -1.</summary>
        public int GetItemIndexByValue(object value)
        {
            for (int i = 0; i < List.Count; i++) { if (Equals(this[i].Value, value)) return i; }
            return -1;
        }
        protected override void OnInsertComplete(int index, object value) { ((RadioGroupItem)value).Changed += ItemChanged; ItemChanged(value, EventArgs.Empty); }
        protected override void OnRemoveComplete(int index, object value) { ((RadioGroupItem)value).Changed -= ItemChanged; ItemChanged(value, EventArgs.Empty); }
        protected override void OnClearComplete() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        private void ItemChanged(object sender, EventArgs e) { CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>The items of a combo box editor.</summary>
    public class ComboBoxItemCollection : CollectionBase
    {
        public event EventHandler CollectionChanged;
        public object this[int index] { get { return List[index]; } set { List[index] = value; } }
        public int Add(object item) { return List.Add(item); }
        public void AddRange(object[] items) { foreach (object i in items) { List.Add(i); } }
        public void AddRange(ICollection items) { foreach (object i in items) { List.Add(i); } }
        public void Insert(int index, object item) { List.Insert(index, item); }
        public void Remove(object item) { List.Remove(item); }
        public int IndexOf(object item) { return List.IndexOf(item); }
        public bool Contains(object item) { return List.Contains(item); }
        /// <summary>
        /// BeginUpdate does nothing in this stub. Each Add, Insert, Remove or set made before
        /// EndUpdate still raises CollectionChanged at once, and EndUpdate then raises it one more
        /// time. DevExpress holds these notifications back until EndUpdate.
        /// </summary>
        public void BeginUpdate() { }
        public void EndUpdate() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnInsertComplete(int index, object value) { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnRemoveComplete(int index, object value) { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnSetComplete(int index, object oldValue, object newValue) { CollectionChanged?.Invoke(this, EventArgs.Empty); }
        protected override void OnClearComplete() { CollectionChanged?.Invoke(this, EventArgs.Empty); }
    }

    /// <summary>Arguments for custom display text of an editor value.</summary>
    public class CustomDisplayTextEventArgs : EventArgs
    {
        public CustomDisplayTextEventArgs(object value, string displayText) { Value = value; DisplayText = displayText; }
        public object Value { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void CustomDisplayTextEventHandler(object sender, CustomDisplayTextEventArgs e);

    /// <summary>Arguments for converting an edit value (parse/format).</summary>
    public class ConvertEditValueEventArgs : EventArgs
    {
        public ConvertEditValueEventArgs(object value) { Value = value; }
        public object Value { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ConvertEditValueEventHandler(object sender, ConvertEditValueEventArgs e);

    /// <summary>Arguments naming the editor button pressed.</summary>
    public class ButtonPressedEventArgs : EventArgs
    {
        public ButtonPressedEventArgs(EditorButton button) { Button = button; }
        public EditorButton Button { get; private set; }
    }
    public delegate void ButtonPressedEventHandler(object sender, ButtonPressedEventArgs e);

    /// <summary>Arguments for a closed popup.</summary>
    public class ClosedEventArgs : EventArgs
    {
        public ClosedEventArgs(PopupCloseMode closeMode) { CloseMode = closeMode; }
        public PopupCloseMode CloseMode { get; private set; }
    }
    public delegate void ClosedEventHandler(object sender, ClosedEventArgs e);

    /// <summary>Arguments for a value typed into a lookup that is not in its list.</summary>
    public class ProcessNewValueEventArgs : EventArgs
    {
        public ProcessNewValueEventArgs(object displayValue) { DisplayValue = displayValue; }
        public object DisplayValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void ProcessNewValueEventHandler(object sender, ProcessNewValueEventArgs e);

    /// <summary>Arguments asking for the text shown for an edit value.</summary>
    public class QueryDisplayTextEventArgs : EventArgs
    {
        public QueryDisplayTextEventArgs(object editValue, string displayText) { EditValue = editValue; DisplayText = displayText; }
        public object EditValue { get; private set; }
        public string DisplayText { get; set; }
    }
    public delegate void QueryDisplayTextEventHandler(object sender, QueryDisplayTextEventArgs e);

    /// <summary>Arguments for an item of a checked list whose check state changed.</summary>
    public class ItemCheckEventArgs : EventArgs
    {
        public ItemCheckEventArgs(int index, CheckState state) { Index = index; State = state; }
        public int Index { get; private set; }
        public CheckState State { get; private set; }
    }
    public delegate void ItemCheckEventHandler(object sender, ItemCheckEventArgs e);

    /// <summary>Arguments for an edit value about to change; Cancel keeps the old one.</summary>
    public class ChangingEventArgs : CancelEventArgs
    {
        public ChangingEventArgs(object oldValue, object newValue) { OldValue = oldValue; NewValue = newValue; }
        public object OldValue { get; private set; }
        public object NewValue { get; set; }
    }
    public delegate void ChangingEventHandler(object sender, ChangingEventArgs e);

    /// <summary>Arguments of a hyperlink being opened.</summary>
    public class OpenLinkEventArgs : EventArgs
    {
        public OpenLinkEventArgs(object editValue) { EditValue = editValue; }
        public object EditValue { get; set; }
        public bool Handled { get; set; }
    }
    public delegate void OpenLinkEventHandler(object sender, OpenLinkEventArgs e);
}
