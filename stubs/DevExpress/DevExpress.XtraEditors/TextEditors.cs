// Stand-in for DevExpress XtraEditors: the text-based editors (TextEdit, ButtonEdit, MemoEdit, SpinEdit, popup and lookup editors, combo boxes) over WinForms controls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Mask;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A single-line text editor over a TextBox; the value is the typed text (or the typed number for a numeric mask).</summary>
    public class TextEdit : BaseEdit
    {
        private readonly TextBox mBox;
        private bool mFromBox;

        public TextEdit()
        {
            mBox = CreateTextBox();
            mBox.Dock = DockStyle.Fill;
            Controls.Add(mBox);
            HookInner(mBox);
            mBox.TextChanged += OnBoxTextChanged;
            mBox.KeyPress += OnBoxKeyPress;
            mBox.Validating += OnBoxValidating;
            Size = new Size(100, 20);
            ApplyProperties();
        }

        /// <summary>Creates the hosted text box.</summary>
        protected virtual TextBox CreateTextBox()
        {
            return new TextBox();
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        public new RepositoryItemTextEdit Properties { get { return (RepositoryItemTextEdit)base.Properties; } }

        /// <summary>The hosted text box.</summary>
        protected TextBox TextBox { get { return mBox; } }

        /// <summary>The text in the box.</summary>
        public override string Text
        {
            get { return mBox.Text; }
            set { EditValue = value; }
        }


        protected override void UpdateInner()
        {
            if (mFromBox)
            {
                return;
            }
            string text = EditValue == null || EditValue is DBNull ? string.Empty : Properties.GetDisplayText(EditValue);
            if (mBox.Text != text)
            {
                mBox.Text = text;
            }
        }

        protected override void OnPropertiesChanged()
        {
            ApplyProperties();
            base.OnPropertiesChanged();
        }

        /// <summary>Copies the settings to the text box.</summary>
        protected virtual void ApplyProperties()
        {
            RepositoryItemTextEdit p = Properties;
            mBox.ReadOnly = p.ReadOnly || TextEditorDisabled;
            // A MaxLength of 0 or less caps the box at 32767 characters here, the WinForms TextBox
            // default, whereas DevExpress reads a MaxLength of 0 as no length limit.
            mBox.MaxLength = p.MaxLength > 0 ? p.MaxLength : 32767;
            mBox.CharacterCasing = p.CharacterCasing;
            mBox.PasswordChar = p.PasswordChar;
            mBox.UseSystemPasswordChar = p.UseSystemPasswordChar;
            mBox.BorderStyle = p.BorderStyle == BorderStyles.NoBorder ? BorderStyle.None : p.BorderStyle == BorderStyles.Simple ? BorderStyle.FixedSingle : BorderStyle.Fixed3D;
            if (p.Appearance.Options.UseBackColor && p.Appearance.BackColor.A == 255) mBox.BackColor = p.Appearance.BackColor;
            if (p.Appearance.Options.UseForeColor) mBox.ForeColor = p.Appearance.ForeColor;
            if (p.Appearance.Options.UseFont && p.Appearance.Font != null) mBox.Font = p.Appearance.Font;
            if (p.ReadOnly && p.AppearanceReadOnly.Options.UseBackColor && p.AppearanceReadOnly.BackColor.A == 255) mBox.BackColor = p.AppearanceReadOnly.BackColor;
        }

        /// <summary>True when the text part accepts no typing (button editors with a disabled text editor).</summary>
        protected virtual bool TextEditorDisabled { get { return false; } }

        private void OnBoxKeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Properties.Mask.IsCharAllowed(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void OnBoxValidating(object sender, CancelEventArgs e)
        {
            if (!Properties.Mask.IsMatch(mBox.Text))
            {
                ErrorText = "Invalid value";
                e.Cancel = true;
            }
            else if (ErrorText == "Invalid value")
            {
                ErrorText = string.Empty;
            }
        }

        /// <summary>Turns the typed text into the value.</summary>
        protected virtual object ParseText(string text)
        {
            object old = EditValue;
            if (text.Length == 0)
            {
                return old == null || old is DBNull || !(old is string) ? null : (object)string.Empty;
            }
            if (Properties.Mask.MaskType == MaskType.Numeric)
            {
                decimal d;
                if (decimal.TryParse(text, NumberStyles.Number, CultureInfo.CurrentCulture, out d))
                {
                    return ConvertLike(d, old);
                }
                return old;
            }
            if (old != null && !(old is string) && !(old is DBNull))
            {
                object converted = ConvertLike(text, old);
                if (converted != null) return converted;
            }
            return text;
        }

        /// <summary>Converts a value to the type of a sample value (null when it cannot).</summary>
        protected static object ConvertLike(object value, object sample)
        {
            if (sample == null || sample is DBNull || value == null) return value;
            try
            {
                return Convert.ChangeType(value, sample.GetType(), CultureInfo.CurrentCulture);
            }
            catch (Exception)
            {
                return value is string ? null : value;
            }
        }

        private void OnBoxTextChanged(object sender, EventArgs e)
        {
            if (IsUpdatingInner)
            {
                return;
            }
            OnTextTyped(mBox.Text);
        }

        /// <summary>Takes text the person typed as the new value.</summary>
        protected virtual void OnTextTyped(string text)
        {
            mFromBox = true;
            try
            {
                SetEditValue(ParseText(text), true);
            }
            finally
            {
                mFromBox = false;
            }
        }

        public override void SelectAll()
        {
            mBox.SelectAll();
        }
    }

    /// <summary>A text editor with buttons (EditorButton) that raise ButtonClick.</summary>
    public class ButtonEdit : TextEdit
    {
        private readonly FlowLayoutPanel mButtonPanel;

        public ButtonEdit()
        {
            mButtonPanel = new FlowLayoutPanel();
            mButtonPanel.Dock = DockStyle.Right;
            mButtonPanel.FlowDirection = FlowDirection.LeftToRight;
            mButtonPanel.WrapContents = false;
            mButtonPanel.Margin = Padding.Empty;
            mButtonPanel.Padding = Padding.Empty;
            Controls.Add(mButtonPanel);
            mButtonPanel.SendToBack();
            RebuildButtons();
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemButtonEdit();
        }

        public new RepositoryItemButtonEdit Properties { get { return (RepositoryItemButtonEdit)base.Properties; } }

        public event ButtonPressedEventHandler ButtonClick { add { Properties.ButtonClick += value; } remove { Properties.ButtonClick -= value; } }
        public event ButtonPressedEventHandler ButtonPressed { add { Properties.ButtonPressed += value; } remove { Properties.ButtonPressed -= value; } }

        protected override bool TextEditorDisabled
        {
            get { return Properties.TextEditStyle != TextEditStyles.Standard; }
        }

        protected override void OnPropertiesChanged()
        {
            base.OnPropertiesChanged();
            RebuildButtons();
            TextBox.Visible = Properties.TextEditStyle != TextEditStyles.HideTextEditor;
        }

        /// <summary>Shows one WinForms button per visible editor button.</summary>
        protected void RebuildButtons()
        {
            if (mButtonPanel == null)
            {
                return;
            }
            mButtonPanel.SuspendLayout();
            while (mButtonPanel.Controls.Count > 0)
            {
                mButtonPanel.Controls[0].Dispose();
            }
            int width = 0;
            List<EditorButton> buttons = new List<EditorButton>();
            foreach (EditorButton eb in Properties.Buttons) buttons.Add(eb);
            if (HasImplicitDropDownButton)
            {
                bool hasArrow = false;
                foreach (EditorButton eb in buttons) if (eb.Visible && IsDropDownKind(eb.Kind)) hasArrow = true;
                if (!hasArrow) buttons.Insert(0, new EditorButton(ButtonPredefines.Combo));
            }
            foreach (EditorButton eb in buttons)
            {
                if (!eb.Visible || HidesDropDownButtons && (IsDropDownKind(eb.Kind) || eb.Kind == ButtonPredefines.Glyph))
                {
                    continue;
                }
                EditorButton editorButton = eb;
                EditorButtonControl b = new EditorButtonControl();
                b.Glyph = eb.DisplayCaption;
                b.Image = eb.Image;
                b.Enabled = eb.Enabled;
                b.TabStop = false;
                b.Margin = Padding.Empty;
                b.FlatStyle = FlatStyle.Standard;
                b.Padding = Padding.Empty;
                b.Width = eb.Width > 0 ? Math.Max(eb.Width + 6, 18) : Math.Max(20, TextRenderer.MeasureText(b.Glyph, Font).Width + 8);
                b.Height = Math.Max(Height, 18);
                b.Click += delegate { OnEditorButtonClick(editorButton); };
                mButtonPanel.Controls.Add(b);
                width += b.Width;
            }
            mButtonPanel.Width = width;
            mButtonPanel.Visible = width > 0;
            mButtonPanel.ResumeLayout();
        }

        /// <summary>True for editors that always show a drop-down arrow (lookups, combo boxes).</summary>
        protected virtual bool HasImplicitDropDownButton { get { return false; } }

        /// <summary>True for editors whose hosted control has its own drop-down (date editors).</summary>
        protected virtual bool HidesDropDownButtons { get { return false; } }

        /// <summary>True for the button kinds that open a drop-down.</summary>
        protected static bool IsDropDownKind(ButtonPredefines kind)
        {
            return kind == ButtonPredefines.Combo || kind == ButtonPredefines.DropDown || kind == ButtonPredefines.Down;
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            if (mButtonPanel != null)
            {
                foreach (Control c in mButtonPanel.Controls) c.Height = mButtonPanel.Height;
            }
        }

        /// <summary>Handles a click on an editor button.</summary>
        protected virtual void OnEditorButtonClick(EditorButton button)
        {
            if (ReadOnly && button.Kind != ButtonPredefines.Glyph && button.Kind != ButtonPredefines.Ellipsis)
            {
                return;
            }
            Properties.RaiseButtonClick(this, button);
        }
    }

    /// <summary>The WinForms button of an editor button; it paints its glyph itself so a small button still shows it.</summary>
    internal sealed class EditorButtonControl : Button
    {
        public string Glyph { get; set; } = string.Empty;

        protected override void OnPaint(PaintEventArgs pevent)
        {
            base.OnPaint(pevent);
            if (Glyph.Length > 0)
            {
                TextRenderer.DrawText(pevent.Graphics, Glyph, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix);
            }
        }
    }

    /// <summary>An editor with a drop-down; the drop-down button opens it.</summary>
    public class PopupBaseEdit : ButtonEdit
    {
        private ToolStripDropDown mDropDown;
        private ToolStripDropDown mLastDropDown;

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemPopupBase();
        }

        public new RepositoryItemPopupBase Properties { get { return (RepositoryItemPopupBase)base.Properties; } }

        public event EventHandler Popup { add { Properties.Popup += value; } remove { Properties.Popup -= value; } }
        public event CancelEventHandler QueryPopUp { add { Properties.QueryPopUp += value; } remove { Properties.QueryPopUp -= value; } }
        public event ClosedEventHandler Closed { add { Properties.Closed += value; } remove { Properties.Closed -= value; } }
        public event CloseUpEventHandler CloseUp { add { Properties.CloseUp += value; } remove { Properties.CloseUp -= value; } }

        /// <summary>True while the drop-down shows.</summary>
        public bool IsPopupOpen { get { return mDropDown != null && mDropDown.Visible; } }

        protected override bool HasImplicitDropDownButton { get { return true; } }

        protected override void OnEditorButtonClick(EditorButton button)
        {
            if (IsDropDownKind(button.Kind))
            {
                if (IsPopupOpen) ClosePopup(); else ShowPopup();
                return;
            }
            base.OnEditorButtonClick(button);
        }

        /// <summary>Builds the control shown in the drop-down (null = nothing to show).</summary>
        protected virtual Control CreatePopupControl()
        {
            return null;
        }

        /// <summary>Opens the drop-down below the editor.</summary>
        public virtual void ShowPopup()
        {
            if (ReadOnly || !Enabled || !Properties.RaiseQueryPopUp(this))
            {
                return;
            }
            Control content = CreatePopupControl();
            if (content == null)
            {
                return;
            }
            ClosePopup();
            if (mLastDropDown != null)
            {
                mLastDropDown.Dispose();
            }
            mDropDown = new ToolStripDropDown();
            mLastDropDown = mDropDown;
            mDropDown.AutoClose = true;
            mDropDown.Padding = Padding.Empty;
            mDropDown.Font = Font;
            ToolStripControlHost host = new ToolStripControlHost(content);
            host.Margin = Padding.Empty;
            host.Padding = Padding.Empty;
            host.AutoSize = false;
            host.Size = content.Size;
            mDropDown.Items.Add(host);
            mDropDown.Closed += delegate (object s, ToolStripDropDownClosedEventArgs e)
            {
                Properties.RaiseClosed(this, e.CloseReason == ToolStripDropDownCloseReason.ItemClicked || e.CloseReason == ToolStripDropDownCloseReason.CloseCalled ? PopupCloseMode.Normal : PopupCloseMode.Cancel);
                // Closed by a pick or a key (not by a click elsewhere): the focus, which was in the drop-down, comes back.
                if (e.CloseReason != ToolStripDropDownCloseReason.AppClicked && e.CloseReason != ToolStripDropDownCloseReason.AppFocusChange && !IsDisposed && CanFocus)
                {
                    Focus();
                }
            };
            Properties.RaisePopup(this);
            mDropDown.Show(this, new Point(0, Height));
            content.Focus();
        }

        /// <summary>Closes the drop-down.</summary>
        public virtual void ClosePopup()
        {
            if (mDropDown != null)
            {
                // The drop-down is disposed when the next one opens or with the editor.
                ToolStripDropDown d = mDropDown;
                mDropDown = null;
                Dismiss(d, ToolStripDropDownCloseReason.CloseCalled);
            }
        }

        /// <summary>
        /// Closes a drop-down as a click outside it does. Mono's ToolStripDropDown.Close only hides it: it stays
        /// the application's keyboard capture, to which Mono's message loop hands the next keys and mouse-downs
        /// (and fails once it is disposed). Its internal Dismiss also releases that capture.
        /// </summary>
        private static void Dismiss(ToolStripDropDown dropDown, ToolStripDropDownCloseReason reason)
        {
            System.Reflection.MethodInfo dismiss = typeof(ToolStripDropDown).GetMethod("Dismiss",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic, null, new Type[] { typeof(ToolStripDropDownCloseReason) }, null);
            if (dismiss != null)
            {
                dismiss.Invoke(dropDown, new object[] { reason });
            }
            else if (dropDown.Visible)
            {
                dropDown.Close(reason);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && mLastDropDown != null)
            {
                ClosePopup();
                mLastDropDown.Dispose();
                mLastDropDown = null;
                mDropDown = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>Closes the drop-down accepting the chosen value.</summary>
        protected void ClosePopupWithValue(object value)
        {
            object accepted = Properties.RaiseCloseUp(this, value, true);
            SetEditValue(accepted, true);
            if (IsHandleCreated)
            {
                BeginInvoke(new MethodInvoker(ClosePopup));
            }
            else
            {
                ClosePopup();
            }
        }

    }

    /// <summary>The base of lookup editors: a value chosen from the rows of Properties.DataSource.</summary>
    public class LookUpEditBase : PopupBaseEdit
    {
        private bool mTyping;

        public LookUpEditBase()
        {
            TextBox.Leave += delegate { CommitTypedText(); };
            TextBox.KeyDown += OnBoxKeyDown;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEditBase();
        }

        public new RepositoryItemLookUpEditBase Properties { get { return (RepositoryItemLookUpEditBase)base.Properties; } }

        public event ProcessNewValueEventHandler ProcessNewValue { add { Properties.ProcessNewValue += value; } remove { Properties.ProcessNewValue -= value; } }

        /// <summary>The display text of the current value.</summary>
        public override string Text
        {
            get { return GetDisplayText(); }
            set { CommitText(value); }
        }

        /// <summary>The row of the current value.</summary>
        public object GetSelectedDataRow()
        {
            return Properties.GetDataSourceRowByKeyValue(EditValue);
        }

        protected override void OnTextTyped(string text)
        {
            mTyping = true;
        }

        private void OnBoxKeyDown(object sender, KeyEventArgs e)
        {
            if (ReadOnly) return;
            if (e.KeyCode == Keys.Enter)
            {
                CommitTypedText();
            }
            else if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4)
            {
                ShowPopup();
                e.Handled = true;
            }
            else if ((e.KeyCode == Keys.Delete || e.KeyCode == Keys.Back) && e.Control && Properties.AllowNullInput != DefaultBoolean.False)
            {
                mTyping = false;
                SetEditValue(null, true);
                e.Handled = true;
            }
        }

        /// <summary>Turns typed text into a value: a row with that text, null for no text, else ProcessNewValue.</summary>
        protected void CommitTypedText()
        {
            if (!mTyping)
            {
                return;
            }
            mTyping = false;
            CommitText(TextBox.Text);
        }

        private void CommitText(string text)
        {
            if (text == GetDisplayText())
            {
                return;
            }
            if (string.IsNullOrEmpty(text))
            {
                SetEditValue(null, true);
                return;
            }
            object row = Properties.GetDataSourceRowByDisplayValue(text) ?? FindRowStartingWith(text);
            if (row == null)
            {
                object display = text;
                if (Properties.RaiseProcessNewValue(this, ref display))
                {
                    row = Properties.GetDataSourceRowByDisplayValue(display);
                }
            }
            if (row != null)
            {
                SetEditValue(Properties.GetRowKey(row), true);
            }
            UpdateInnerFromValue();
        }

        private object FindRowStartingWith(string text)
        {
            foreach (object row in Properties.GetList())
            {
                if (Properties.GetRowDisplayText(row).StartsWith(text, StringComparison.CurrentCultureIgnoreCase)) return row;
            }
            return null;
        }

        protected override void UpdateInner()
        {
            mTyping = false;
            base.UpdateInner();
        }

        /// <summary>A list of the rows; a click or Enter picks one.</summary>
        protected override Control CreatePopupControl()
        {
            IList rows = GetPopupRows();
            ListView view = new ListView();
            view.View = View.Details;
            view.FullRowSelect = true;
            view.MultiSelect = false;
            view.HideSelection = false;
            RepositoryItemLookUpEdit lookup = Properties as RepositoryItemLookUpEdit;
            view.HeaderStyle = lookup != null && !lookup.ShowHeader ? ColumnHeaderStyle.None : ColumnHeaderStyle.Nonclickable;
            ArrayList fields = new ArrayList();
            if (lookup != null)
            {
                foreach (LookUpColumnInfo c in lookup.Columns)
                {
                    if (c.Visible)
                    {
                        fields.Add(c.FieldName);
                        view.Columns.Add(c.Caption, Math.Max(60, c.Width * 5));
                    }
                }
            }
            // When the Columns collection is empty, this stub lists only the DisplayMember text in
            // one headerless column, whereas DevExpress builds a column for each field of the data
            // source in that case.
            if (fields.Count == 0)
            {
                fields.Add(Properties.DisplayMember);
                view.Columns.Add(Properties.DisplayMember, Math.Max(Width, 120) - 8);
                view.HeaderStyle = ColumnHeaderStyle.None;
            }
            foreach (object row in rows)
            {
                string[] cells = new string[fields.Count];
                for (int i = 0; i < fields.Count; i++)
                {
                    string field = (string)fields[i];
                    cells[i] = field.Length == 0 ? Properties.GetRowDisplayText(row) : Convert.ToString(RepositoryItemLookUpEditBase.GetMemberValue(row, field));
                }
                for (int i = 0; i < fields.Count; i++) view.Columns[i].Width = Math.Max(view.Columns[i].Width, TextRenderer.MeasureText(cells[i], Font).Width + 12);
                ListViewItem item = new ListViewItem(cells);
                item.Tag = row;
                view.Items.Add(item);
                if (RepositoryItemLookUpEditBase.KeyEquals(Properties.GetRowKey(row), EditValue))
                {
                    item.Selected = true;
                    item.Focused = true;
                }
            }
            int visibleRows = Math.Min(Math.Max(rows.Count, 1), lookup != null && lookup.DropDownRows > 0 ? lookup.DropDownRows : 7);
            int rowHeight = view.Font.Height + 8;
            int headerHeight = view.HeaderStyle == ColumnHeaderStyle.None ? 0 : view.Font.Height + 10;
            int scrollWidth = rows.Count > visibleRows ? SystemInformation.VerticalScrollBarWidth : 0;
            int totalWidth = 0;
            foreach (ColumnHeader h in view.Columns) totalWidth += h.Width;
            int width = Math.Max(Width, Math.Min(totalWidth + scrollWidth + 4, 600));
            if (view.Columns.Count > 0 && totalWidth + scrollWidth + 4 < width)
            {
                ColumnHeader last = view.Columns[view.Columns.Count - 1];
                last.Width += width - (totalWidth + scrollWidth + 4);
            }
            view.Scrollable = true;
            view.Size = new Size(width, visibleRows * rowHeight + headerHeight + 6);
            view.ItemActivate += delegate
            {
                if (view.SelectedItems.Count > 0) ClosePopupWithValue(Properties.GetRowKey(view.SelectedItems[0].Tag));
            };
            view.MouseClick += delegate (object s, MouseEventArgs e)
            {
                ListViewItem hit = view.GetItemAt(e.X, e.Y);
                if (hit != null) ClosePopupWithValue(Properties.GetRowKey(hit.Tag));
            };
            view.KeyDown += delegate (object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Escape) ClosePopup();
            };
            return view;
        }

        /// <summary>The rows the drop-down lists.</summary>
        protected virtual IList GetPopupRows()
        {
            return Properties.GetList();
        }
    }

    /// <summary>A lookup editor showing the rows of its DataSource in columns.</summary>
    public class LookUpEdit : LookUpEditBase
    {

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemLookUpEdit();
        }

        public new RepositoryItemLookUpEdit Properties { get { return (RepositoryItemLookUpEdit)base.Properties; } }

        /// <summary>The index in the data source of the current value's row.</summary>
        public int ItemIndex
        {
            get { return Properties.GetDataSourceRowIndex(Properties.ValueMember, EditValue); }
            set
            {
                IList list = Properties.GetList();
                SetEditValue(value >= 0 && value < list.Count ? Properties.GetRowKey(list[value]) : null, false);
            }
        }

        protected override IList GetPopupRows()
        {
            return Properties.GetSortedRows();
        }
    }

    /// <summary>A combo box editor: the value is one of Properties.Items (or typed text).</summary>
    public class ComboBoxEdit : PopupBaseEdit
    {
        public ComboBoxEdit()
        {
            TextBox.KeyDown += delegate (object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Down && e.Alt || e.KeyCode == Keys.F4)
                {
                    ShowPopup();
                }
            };
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemComboBox();
        }

        public new RepositoryItemComboBox Properties { get { return (RepositoryItemComboBox)base.Properties; } }

        public event EventHandler SelectedIndexChanged { add { Properties.SelectedIndexChanged += value; } remove { Properties.SelectedIndexChanged -= value; } }
        public event EventHandler SelectedValueChanged { add { Properties.SelectedValueChanged += value; } remove { Properties.SelectedValueChanged -= value; } }

        /// <summary>The index of the value in Items (-1 when not there).</summary>
        public int SelectedIndex
        {
            get { return Properties.Items.IndexOf(EditValue); }
            set { EditValue = value >= 0 && value < Properties.Items.Count ? Properties.Items[value] : null; }
        }

        public object SelectedItem
        {
            get { return SelectedIndex >= 0 ? EditValue : null; }
            set { EditValue = value; }
        }

        protected override void OnEditValueChanged()
        {
            base.OnEditValueChanged();
            Properties.RaiseSelectedIndexChanged(this);
        }

        protected override object ParseText(string text)
        {
            foreach (object item in Properties.Items)
            {
                if (Convert.ToString(item) == text) return item;
            }
            return base.ParseText(text);
        }

        protected override Control CreatePopupControl()
        {
            ListBox list = new ListBox();
            list.IntegralHeight = false;
            foreach (object item in Properties.Items) list.Items.Add(item);
            list.SelectedIndex = SelectedIndex;
            list.Size = new Size(Math.Max(Width, 80), Math.Min(Math.Max(Properties.Items.Count, 1), Properties.DropDownRows > 0 ? Properties.DropDownRows : 7) * list.ItemHeight + 6);
            list.MouseClick += delegate
            {
                if (list.SelectedIndex >= 0) ClosePopupWithValue(list.SelectedItem);
            };
            list.KeyDown += delegate (object s, KeyEventArgs e)
            {
                if (e.KeyCode == Keys.Enter && list.SelectedIndex >= 0) ClosePopupWithValue(list.SelectedItem);
                else if (e.KeyCode == Keys.Escape) ClosePopup();
            };
            return list;
        }
    }

    /// <summary>A combo box that adds each value entered to the top of its items.</summary>
    public class MRUEdit : ComboBoxEdit
    {
        public MRUEdit()
        {
            TextBox.Leave += delegate { Properties.AddMRUItem(EditValue); };
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMRUEdit();
        }

        public new RepositoryItemMRUEdit Properties { get { return (RepositoryItemMRUEdit)base.Properties; } }
    }

    /// <summary>A multi-line text editor.</summary>
    public class MemoEdit : TextEdit
    {
        public MemoEdit()
        {
            Size = new Size(100, 96);
        }

        protected override TextBox CreateTextBox()
        {
            TextBox box = new TextBox();
            box.Multiline = true;
            box.ScrollBars = ScrollBars.Vertical;
            box.AcceptsReturn = true;
            box.WordWrap = true;
            return box;
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemMemoEdit();
        }

        public new RepositoryItemMemoEdit Properties { get { return (RepositoryItemMemoEdit)base.Properties; } }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            // The filled height becomes the box's own, the height Mono's text box takes again when its handle is created.
            TextBox.Height = TextBox.Height;
        }


        protected override void ApplyProperties()
        {
            base.ApplyProperties();
            TextBox.ScrollBars = Properties.ScrollBars;
            TextBox.WordWrap = Properties.WordWrap;
            TextBox.AcceptsReturn = Properties.AcceptsReturn;
            TextBox.AcceptsTab = Properties.AcceptsTab;
        }
    }

    /// <summary>A numeric editor over a NumericUpDown; the value is a decimal.</summary>
    public class SpinEdit : BaseEdit
    {
        private readonly NumericUpDown mSpin;
        private bool mFromBox;

        public SpinEdit()
        {
            mSpin = new NumericUpDown();
            mSpin.Dock = DockStyle.Fill;
            mSpin.Minimum = decimal.MinValue;
            mSpin.Maximum = decimal.MaxValue;
            Controls.Add(mSpin);
            HookInner(mSpin);
            mSpin.ValueChanged += delegate
            {
                if (!IsUpdatingInner)
                {
                    SetEditValue(mSpin.Value, true);
                    UpdateInnerFromValue();
                }
            };
            mSpin.TextChanged += delegate
            {
                decimal d;
                if (!IsUpdatingInner && decimal.TryParse(mSpin.Text, NumberStyles.Number, CultureInfo.CurrentCulture, out d) && d != Value && d == Properties.Clamp(d))
                {
                    mFromBox = true;
                    try
                    {
                        SetEditValue(d, true);
                    }
                    finally
                    {
                        mFromBox = false;
                    }
                }
            };
            Size = new Size(100, 20);
            base.EditValue = 0m;
            ApplyProperties();
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemSpinEdit();
        }

        public new RepositoryItemSpinEdit Properties { get { return (RepositoryItemSpinEdit)base.Properties; } }

        /// <summary>The value as a decimal (0 for null).</summary>
        public decimal Value
        {
            get
            {
                object v = EditValue;
                if (v == null || v is DBNull) return 0m;
                try { return Convert.ToDecimal(v, CultureInfo.CurrentCulture); }
                catch (Exception) { return 0m; }
            }
            set { EditValue = Properties.Clamp(value); }
        }

        public override object EditValue
        {
            get { return base.EditValue; }
            set
            {
                if (value != null && !(value is DBNull))
                {
                    try { value = Properties.Clamp(Convert.ToDecimal(value, CultureInfo.CurrentCulture)); }
                    catch (Exception) { value = null; }
                }
                base.EditValue = value;
            }
        }

        protected override void OnPropertiesChanged()
        {
            ApplyProperties();
            base.OnPropertiesChanged();
        }

        private void ApplyProperties()
        {
            RepositoryItemSpinEdit p = Properties;
            mSpin.ReadOnly = p.ReadOnly;
            mSpin.Increment = p.Increment;
            // With both limits at 0 this stub still bounds the spinner to ±1,000,000,000,000, and
            // UpdateInner clamps the shown value into that range, whereas DevExpress treats
            // MinValue and MaxValue both 0 as no range limit at all.
            if (p.MinValue == 0 && p.MaxValue == 0)
            {
                mSpin.Minimum = -1000000000000m;
                mSpin.Maximum = 1000000000000m;
            }
            else
            {
                mSpin.Minimum = p.MinValue;
                mSpin.Maximum = Math.Max(p.MinValue, p.MaxValue);
            }
        }

        protected override void UpdateInner()
        {
            // Text being typed is left as typed (the box takes the value when the person leaves it).
            if (mFromBox)
            {
                return;
            }
            decimal v = Value;
            v = Math.Min(Math.Max(v, mSpin.Minimum), mSpin.Maximum);
            // Decimals show only as far as the value has them (none for a whole value or when IsFloatValue is off).
            int places = 0;
            while (Properties.IsFloatValue && decimal.Round(v, places) != v) places++;
            mSpin.DecimalPlaces = places;
            if (mSpin.Value != v) mSpin.Value = v;
        }
    }
}
