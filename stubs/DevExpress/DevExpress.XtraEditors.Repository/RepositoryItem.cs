// Stand-in for DevExpress XtraEditors.Repository: RepositoryItem, the settings an editor (or a grid column's editor) carries.
using System;
using System.ComponentModel;
using System.Drawing;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
    /// <summary>
    /// The settings of an editor: its "Properties". An editor created from the item copies them (CreateEditor);
    /// an item used as a grid column's ColumnEdit gives the column its display text and in-place editor.
    /// </summary>
    public class RepositoryItem : Component, ISupportInitialize
    {
        private bool mReadOnly;
        private string mNullText = string.Empty;
        private int mInitCount;
        private bool mEnabled = true;

        public RepositoryItem()
        {
            Appearance = new AppearanceObject();
            AppearanceDisabled = new AppearanceObject();
            AppearanceFocused = new AppearanceObject();
            AppearanceReadOnly = new AppearanceObject();
            DisplayFormat = new FormatInfo();
            EditFormat = new FormatInfo();
            DisplayFormat.Changed += delegate { OnPropertiesChanged(); };
            AutoHeight = true;
            AllowFocused = true;
            Name = string.Empty;
        }

        /// <summary>Raised when a setting that changes what the editor shows is changed.</summary>
        public event EventHandler PropertiesChanged;

        public event EventHandler EditValueChanged;
        public event ChangingEventHandler EditValueChanging;
        public event CustomDisplayTextEventHandler CustomDisplayText;
        public event ConvertEditValueEventHandler ParseEditValue;
        public event ConvertEditValueEventHandler FormatEditValue;
        public event EventHandler Click;
        public event EventHandler DoubleClick;
        public event EventHandler Enter;
        public event EventHandler Leave;
        public event EventHandler Modified;
        public event CancelEventHandler Validating;
        public event System.Windows.Forms.KeyEventHandler KeyDown;
        public event System.Windows.Forms.KeyEventHandler KeyUp;
        public event System.Windows.Forms.KeyPressEventHandler KeyPress;
        public event System.Windows.Forms.MouseEventHandler MouseDown;
        public event System.Windows.Forms.MouseEventHandler MouseUp;

        public string Name { get; set; }
        public object Tag { get; set; }
        public AppearanceObject Appearance { get; private set; }
        public AppearanceObject AppearanceDisabled { get; private set; }
        public AppearanceObject AppearanceFocused { get; private set; }
        public AppearanceObject AppearanceReadOnly { get; private set; }
        public FormatInfo DisplayFormat { get; private set; }
        public FormatInfo EditFormat { get; private set; }
        public bool AutoHeight { get; set; }
        public bool AllowFocused { get; set; }
        public BorderStyles BorderStyle { get; set; }
        public bool AllowHtmlDraw { get; set; }
        public bool ExportMode { get; set; }

        /// <summary>True when the editor shows its value but does not let the user change it.</summary>
        public bool ReadOnly
        {
            get { return mReadOnly; }
            set
            {
                if (mReadOnly != value)
                {
                    mReadOnly = value;
                    OnPropertiesChanged();
                }
            }
        }

        public bool Enabled
        {
            get { return mEnabled; }
            set { mEnabled = value; OnPropertiesChanged(); }
        }

        /// <summary>The text shown when the value is null.</summary>
        public string NullText
        {
            get { return mNullText; }
            set { mNullText = value ?? string.Empty; OnPropertiesChanged(); }
        }

        /// <summary>The editor this item belongs to (null for a repository item of a grid or bar).</summary>
        public BaseEdit OwnerEdit { get; internal set; }

        /// <summary>True between BeginInit and EndInit.</summary>
        public bool IsLoading { get { return mInitCount > 0; } }

        /// <summary>The name of the editor kind, as the editors register themselves.</summary>
        public virtual string EditorTypeName { get { return "BaseEdit"; } }

        public virtual void BeginInit() { mInitCount++; }

        public virtual void EndInit()
        {
            if (mInitCount > 0) mInitCount--;
            if (mInitCount == 0) OnPropertiesChanged();
        }

        public void BeginUpdate() { mInitCount++; }
        public void EndUpdate() { EndInit(); }

        /// <summary>
        /// Creates an editor of this item's kind carrying a copy of these settings; the copy follows later
        /// changes of this item and the editor raises this item's events too (with the editor as sender).
        /// </summary>
        public virtual BaseEdit CreateEditor()
        {
            BaseEdit edit = CreateEditorInstance();
            RepositoryItem copy = edit.Properties;
            copy.Assign(this);
            copy.SourceItem = this;
            // The whole copy is made before the editor hears of it (derived items copy their own settings after the base's).
            EventHandler follow = delegate { copy.BeginUpdate(); copy.Assign(this); copy.EndUpdate(); };
            PropertiesChanged += follow;
            edit.Disposed += delegate { PropertiesChanged -= follow; };
            return edit;
        }

        /// <summary>The repository item an editor was created from (its events are raised too).</summary>
        protected internal RepositoryItem SourceItem { get; internal set; }

        /// <summary>Creates the bare editor of this item's kind.</summary>
        protected virtual BaseEdit CreateEditorInstance()
        {
            return new TextEdit();
        }

        /// <summary>Copies the settings (and the event handlers) of another item.</summary>
        public virtual void Assign(RepositoryItem item)
        {
            BeginUpdate();
            try
            {
                mReadOnly = item.mReadOnly;
                mNullText = item.mNullText;
                mEnabled = item.mEnabled;
                Name = item.Name;
                Tag = item.Tag;
                AutoHeight = item.AutoHeight;
                AllowFocused = item.AllowFocused;
                BorderStyle = item.BorderStyle;
                Appearance.Assign(item.Appearance);
                AppearanceReadOnly.Assign(item.AppearanceReadOnly);
                DisplayFormat.Assign(item.DisplayFormat);
                EditFormat.Assign(item.EditFormat);
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>The text shown for a value: null text, the display format, then CustomDisplayText.</summary>
        public virtual string GetDisplayText(object editValue)
        {
            return GetDisplayText(DisplayFormat, editValue);
        }

        /// <summary>The text shown for a value with the given format.</summary>
        public virtual string GetDisplayText(FormatInfo format, object editValue)
        {
            string text;
            if (editValue == null || editValue is DBNull)
            {
                text = NullText;
            }
            else
            {
                text = GetValueText(format, editValue);
            }
            return RaiseCustomDisplayText(editValue, text);
        }

        /// <summary>The plain text of a non-null value (overridden by lookups and check boxes).</summary>
        protected virtual string GetValueText(FormatInfo format, object editValue)
        {
            FormatInfo f = format ?? DisplayFormat;
            return f.IsEmpty ? Convert.ToString(editValue) : f.GetDisplayText(editValue);
        }

        /// <summary>Raises CustomDisplayText and returns the text the handlers leave.</summary>
        protected internal string RaiseCustomDisplayText(object editValue, string text)
        {
            if (CustomDisplayText != null)
            {
                CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(editValue, text);
                CustomDisplayText(OwnerEdit ?? (object)this, e);
                text = e.DisplayText;
            }
            if (SourceItem != null && SourceItem.CustomDisplayText != null)
            {
                CustomDisplayTextEventArgs e = new CustomDisplayTextEventArgs(editValue, text);
                SourceItem.CustomDisplayText(OwnerEdit ?? (object)this, e);
                text = e.DisplayText;
            }
            return text;
        }

        /// <summary>Raises ParseEditValue; returns the converted value (the input when unhandled).</summary>
        protected internal object RaiseParseEditValue(object value, out bool handled)
        {
            handled = false;
            if (ParseEditValue != null)
            {
                ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(value);
                ParseEditValue(OwnerEdit ?? (object)this, e);
                handled = e.Handled;
                value = e.Value;
            }
            if (!handled && SourceItem != null)
            {
                return SourceItem.RaiseParseEditValue(value, out handled);
            }
            return value;
        }

        /// <summary>Raises FormatEditValue; returns the converted value (the input when unhandled).</summary>
        protected internal object RaiseFormatEditValue(object value)
        {
            if (FormatEditValue != null)
            {
                ConvertEditValueEventArgs e = new ConvertEditValueEventArgs(value);
                FormatEditValue(OwnerEdit ?? (object)this, e);
                if (e.Handled) return e.Value;
            }
            return SourceItem != null ? SourceItem.RaiseFormatEditValue(value) : value;
        }

        /// <summary>A binding removed from the editor stops listening to its value changes.</summary>
        internal void DropStaleBindingHandlers(System.Windows.Forms.ControlBindingsCollection bindings)
        {
            if (EditValueChanged == null)
            {
                return;
            }
            foreach (Delegate handler in EditValueChanged.GetInvocationList())
            {
                System.Windows.Forms.Binding binding = handler.Target as System.Windows.Forms.Binding;
                bool current = false;
                foreach (System.Windows.Forms.Binding bound in bindings)
                {
                    current |= bound == binding;
                }
                if (binding != null && !current)
                {
                    EditValueChanged = (EventHandler)Delegate.Remove(EditValueChanged, handler);
                }
            }
        }

        /// <summary>True while a binding hooked to EditValueChanged is not yet in the editor's bindings (it is being added).</summary>
        internal bool HasBindingBeingAdded(System.Windows.Forms.ControlBindingsCollection bindings)
        {
            foreach (Delegate handler in EditValueChanged == null ? new Delegate[0] : EditValueChanged.GetInvocationList())
            {
                System.Windows.Forms.Binding binding = handler.Target as System.Windows.Forms.Binding;
                bool added = false;
                foreach (System.Windows.Forms.Binding bound in bindings)
                {
                    added |= bound == binding;
                }
                if (binding != null && !added)
                {
                    return true;
                }
            }
            return false;
        }

        protected internal void RaiseEditValueChanged(object sender) { EditValueChanged?.Invoke(sender, EventArgs.Empty); SourceItem?.RaiseEditValueChanged(sender); }
        protected internal void RaiseModified(object sender) { Modified?.Invoke(sender, EventArgs.Empty); SourceItem?.RaiseModified(sender); }
        protected internal bool RaiseEditValueChanging(object sender, object oldValue, object newValue)
        {
            ChangingEventArgs e = new ChangingEventArgs(oldValue, newValue);
            EditValueChanging?.Invoke(sender, e);
            if (!e.Cancel && SourceItem != null)
            {
                return SourceItem.RaiseEditValueChanging(sender, oldValue, newValue);
            }
            return !e.Cancel;
        }
        protected internal void RaiseClick(object sender) { Click?.Invoke(sender, EventArgs.Empty); SourceItem?.RaiseClick(sender); }
        protected internal void RaiseDoubleClick(object sender) { DoubleClick?.Invoke(sender, EventArgs.Empty); SourceItem?.RaiseDoubleClick(sender); }
        protected internal void RaiseEnter(object sender) { Enter?.Invoke(sender, EventArgs.Empty); SourceItem?.RaiseEnter(sender); }
        protected internal void RaiseLeave(object sender) { Leave?.Invoke(sender, EventArgs.Empty); SourceItem?.RaiseLeave(sender); }
        protected internal void RaiseValidating(object sender, CancelEventArgs e) { Validating?.Invoke(sender, e); SourceItem?.RaiseValidating(sender, e); }
        protected internal void RaiseKeyDown(object sender, System.Windows.Forms.KeyEventArgs e) { KeyDown?.Invoke(sender, e); SourceItem?.RaiseKeyDown(sender, e); }
        protected internal void RaiseKeyUp(object sender, System.Windows.Forms.KeyEventArgs e) { KeyUp?.Invoke(sender, e); SourceItem?.RaiseKeyUp(sender, e); }
        protected internal void RaiseKeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e) { KeyPress?.Invoke(sender, e); SourceItem?.RaiseKeyPress(sender, e); }
        protected internal void RaiseMouseDown(object sender, System.Windows.Forms.MouseEventArgs e) { MouseDown?.Invoke(sender, e); SourceItem?.RaiseMouseDown(sender, e); }
        protected internal void RaiseMouseUp(object sender, System.Windows.Forms.MouseEventArgs e) { MouseUp?.Invoke(sender, e); SourceItem?.RaiseMouseUp(sender, e); }

        /// <summary>Tells the owner editor (and any listener) that the settings changed.</summary>
        protected virtual void OnPropertiesChanged()
        {
            if (mInitCount == 0)
            {
                PropertiesChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>Lets the derived items raise PropertiesChanged.</summary>
        protected void RaisePropertiesChanged() { OnPropertiesChanged(); }
    }

    /// <summary>The repository items of a grid or bar manager.</summary>
    public class RepositoryItemCollection : System.Collections.CollectionBase
    {
        public RepositoryItem this[int index] { get { return (RepositoryItem)List[index]; } }
        public RepositoryItem this[string name]
        {
            get
            {
                foreach (RepositoryItem item in List) { if (item.Name == name) return item; }
                return null;
            }
        }
        public int Add(RepositoryItem item) { return List.Contains(item) ? List.IndexOf(item) : List.Add(item); }
        public void AddRange(RepositoryItem[] items) { foreach (RepositoryItem i in items) { Add(i); } }
        public void Remove(RepositoryItem item) { List.Remove(item); }
        public bool Contains(RepositoryItem item) { return List.Contains(item); }
        public int IndexOf(RepositoryItem item) { return List.IndexOf(item); }
    }

    /// <summary>A holder of repository items shared between several controls.</summary>
    public class PersistentRepository : Component
    {
        public PersistentRepository() { Items = new RepositoryItemCollection(); }
        public PersistentRepository(IContainer container) : this() { container?.Add(this); }
        public RepositoryItemCollection Items { get; private set; }
    }
}
