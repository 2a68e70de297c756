// Stand-in for DevExpress XtraEditors: BaseControl and BaseEdit, the editors' base over a hosted WinForms control.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>Where a picture sits in a button.</summary>
    public enum ImageLocation { Default, TopCenter, TopLeft, TopRight, MiddleCenter, MiddleLeft, MiddleRight, BottomCenter, BottomLeft, BottomRight }

    /// <summary>How a popup was closed.</summary>
    public enum PopupCloseMode { Normal, Cancel, Immediate, ButtonClick, CloseUpKey }

    /// <summary>The base of the editor controls: tool tips and look-and-feel settings.</summary>
    public class BaseControl : Control
    {
        private static readonly ToolTip mSharedToolTip = new ToolTip();
        private string mToolTip = string.Empty;

        /// <summary>The tool tip text shown when the mouse rests on the control.</summary>
        public virtual string ToolTip
        {
            get { return mToolTip; }
            set
            {
                mToolTip = value ?? string.Empty;
                ApplyToolTip(this);
            }
        }

        public string ToolTipTitle { get; set; }

        private DevExpress.Utils.ToolTipController mToolTipController;

        /// <summary>The tool tip controller that shows this control's tips (it is told about the control).</summary>
        public DevExpress.Utils.ToolTipController ToolTipController
        {
            get { return mToolTipController; }
            set
            {
                if (mToolTipController != null) mToolTipController.RemoveClientControl(this);
                mToolTipController = value;
                if (value != null) value.AddClientControl(this);
            }
        }

        public DevExpress.Utils.SuperToolTip SuperTip { get; set; }
        public DevExpress.Utils.Menu.IDXMenuManager MenuManager { get; set; }
        public DevExpress.LookAndFeel.UserLookAndFeel LookAndFeel { get { return mLookAndFeel ?? (mLookAndFeel = new DevExpress.LookAndFeel.UserLookAndFeel(this)); } }
        private DevExpress.LookAndFeel.UserLookAndFeel mLookAndFeel;

        /// <summary>Sets the tool tip on the control and its hosted children.</summary>
        protected void ApplyToolTip(Control control)
        {
            mSharedToolTip.SetToolTip(control, mToolTip);
            foreach (Control child in control.Controls)
            {
                ApplyToolTip(child);
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (mToolTip.Length > 0) ApplyToolTip(e.Control);
        }
    }

    /// <summary>
    /// The base of every editor: an EditValue shown by a hosted WinForms control, with the settings of
    /// its Properties (a RepositoryItem). A change the user makes raises EditValueChanging/EditValueChanged
    /// and writes the value back through the "EditValue" data binding.
    /// </summary>
    public class BaseEdit : BaseControl, ISupportInitialize
    {
        private readonly RepositoryItem mProperties;
        private object mEditValue;
        private object mOldEditValue;
        private int mUpdatingInner;
        private string mErrorText = string.Empty;
        private bool mQuietChange;
        private bool mBoundValuePending;

        public BaseEdit()
        {
            mProperties = CreateRepositoryItem();
            mProperties.OwnerEdit = this;
            mProperties.PropertiesChanged += delegate { OnPropertiesChanged(); };
            mProperties.Appearance.Changed += delegate { OnPropertiesChanged(); };
            SetStyle(ControlStyles.Selectable | ControlStyles.SupportsTransparentBackColor, true);
            DataBindings.CollectionChanged += delegate { WatchBoundSources(); mProperties.DropStaleBindingHandlers(DataBindings); };
        }

        private readonly System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>> mWatched
            = new System.Collections.Generic.List<System.Collections.Generic.KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>>();

        /// <summary>
        /// Shows a bound property's new value when its object reports the change (the object may be
        /// changed by code, e.g. a command that closes a record, while the editor shows it).
        /// </summary>
        private void WatchBoundSources()
        {
            foreach (System.Collections.Generic.KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler> watched in mWatched)
            {
                watched.Key.PropertyChanged -= watched.Value;
            }
            mWatched.Clear();
            foreach (Binding binding in DataBindings)
            {
                System.ComponentModel.INotifyPropertyChanged source = binding.DataSource as System.ComponentModel.INotifyPropertyChanged;
                if (source == null || !string.IsNullOrEmpty(binding.BindingMemberInfo.BindingPath))
                {
                    continue;
                }
                Binding current = binding;
                PropertyChangedEventHandler handler = delegate(object sender, PropertyChangedEventArgs e)
                {
                    if ((string.IsNullOrEmpty(e.PropertyName) || e.PropertyName == current.BindingMemberInfo.BindingField)
                        && !IsDisposed && current.BindingManagerBase != null && !ContainsFocus)
                    {
                        current.ReadValue();
                    }
                };
                source.PropertyChanged += handler;
                mWatched.Add(new System.Collections.Generic.KeyValuePair<INotifyPropertyChanged, PropertyChangedEventHandler>(source, handler));
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                DataBindings.Clear();
                WatchBoundSources();
            }
            base.Dispose(disposing);
        }

        /// <summary>Creates the settings object of this editor kind.</summary>
        protected virtual RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItem();
        }

        /// <summary>The editor's settings.</summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public RepositoryItem Properties { get { return mProperties; } }

        public event EventHandler EditValueChanged { add { mProperties.EditValueChanged += value; } remove { mProperties.EditValueChanged -= value; } }
        public event ChangingEventHandler EditValueChanging { add { mProperties.EditValueChanging += value; } remove { mProperties.EditValueChanging -= value; } }
        public event CustomDisplayTextEventHandler CustomDisplayText { add { mProperties.CustomDisplayText += value; } remove { mProperties.CustomDisplayText -= value; } }
        public event ConvertEditValueEventHandler ParseEditValue { add { mProperties.ParseEditValue += value; } remove { mProperties.ParseEditValue -= value; } }
        public event ConvertEditValueEventHandler FormatEditValue { add { mProperties.FormatEditValue += value; } remove { mProperties.FormatEditValue -= value; } }
        public event EventHandler Modified { add { mProperties.Modified += value; } remove { mProperties.Modified -= value; } }

        /// <summary>The value the editor edits.</summary>
        [Bindable(true)]
        public virtual object EditValue
        {
            get { return mEditValue; }
            set { SetEditValue(value, false); }
        }

        /// <summary>The value before the last change.</summary>
        public object OldEditValue { get { return mOldEditValue; } }

        /// <summary>True once the user changed the value since it was last set by code.</summary>
        public bool IsModified { get; set; }

        /// <summary>The text the editor shows for its value.</summary>
        public override string Text
        {
            get { return mProperties.GetDisplayText(mEditValue); }
            set { EditValue = value; }
        }

        /// <summary>The error text shown beside the editor (set by a validation handler).</summary>
        public string ErrorText
        {
            get { return mErrorText; }
            set { mErrorText = value ?? string.Empty; OnErrorTextChanged(); }
        }

        public Image ErrorIcon { get; set; }
        public string EditorTypeName { get { return mProperties.EditorTypeName; } }
        public bool InplaceType { get; set; }
        public bool EnterMoveNextControl { get; set; }
        public bool CausesValidationOnEnter { get; set; }

        /// <summary>True when the editor does not accept changes.</summary>
        public bool ReadOnly
        {
            get { return mProperties.ReadOnly; }
            set { mProperties.ReadOnly = value; }
        }

        /// <summary>Sets the value; byUser tells a change the person made (which is then written to the data binding).</summary>
        protected bool SetEditValue(object value, bool byUser)
        {
            // A binding first pushes its value into a real editor when the editor is created (a form's editors
            // in the order they are created, so the handlers see the values bound before them); here the push
            // comes at DataBindings.Add (the binding is hooked to the editor but not yet in DataBindings). Before
            // the editor is created, EditValueChanged waits for its creation (OnCreateControl).
            bool firstPush = !byUser && !IsHandleCreated && mProperties.HasBindingBeingAdded(DataBindings);
            if (byUser)
            {
                bool handled;
                value = mProperties.RaiseParseEditValue(value, out handled);
            }
            if (Equals(value, mEditValue) && (value == null || value.GetType() == (mEditValue == null ? null : mEditValue.GetType())))
            {
                return true;
            }
            if (byUser && value == null && !BindingsAcceptNull() || !mProperties.RaiseEditValueChanging(this, mEditValue, value))
            {
                UpdateInnerFromValue();
                return false;
            }
            mOldEditValue = mEditValue;
            mEditValue = value;
            UpdateInnerFromValue();
            if (byUser)
            {
                IsModified = true;
                mProperties.RaiseModified(this);
            }
            mQuietChange = firstPush;
            mBoundValuePending |= firstPush;
            try
            {
                OnEditValueChanged();
            }
            finally
            {
                mQuietChange = false;
            }
            if (byUser)
            {
                WriteBindings();
            }
            return true;
        }

        /// <summary>Raises the EditValueChanged a binding's first push held back until the editor was created.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (mBoundValuePending)
            {
                mBoundValuePending = false;
                mProperties.RaiseEditValueChanged(this);
            }
        }

        /// <summary>Raises EditValueChanged.</summary>
        protected virtual void OnEditValueChanged()
        {
            if (!mQuietChange)
            {
                mProperties.RaiseEditValueChanged(this);
            }
            base.OnTextChanged(EventArgs.Empty);
        }

        /// <summary>Writes the value to the data source of an "EditValue" (or "Text") binding.</summary>
        protected void WriteBindings()
        {
            foreach (Binding b in DataBindings)
            {
                if (IsValueBinding(b))
                {
                    b.WriteValue();
                }
            }
        }

        private static bool IsValueBinding(Binding b)
        {
            return (b.PropertyName == "EditValue" || b.PropertyName == "Text" || b.PropertyName == "Checked" || b.PropertyName == "Value")
                && b.DataSourceUpdateMode != DataSourceUpdateMode.Never && b.IsBinding;
        }

        /// <summary>False when a value binding's property is a value type that cannot hold "no value" (null).</summary>
        private bool BindingsAcceptNull()
        {
            foreach (Binding b in DataBindings)
            {
                PropertyDescriptor property = IsValueBinding(b) ? b.BindingManagerBase.GetItemProperties().Find(b.BindingMemberInfo.BindingField, true) : null;
                if (property != null && property.PropertyType.IsValueType && Nullable.GetUnderlyingType(property.PropertyType) == null)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>True while the hosted control is being set from the value (its change events are then ignored).</summary>
        protected bool IsUpdatingInner { get { return mUpdatingInner > 0; } }

        /// <summary>Shows the value in the hosted control.</summary>
        protected void UpdateInnerFromValue()
        {
            mUpdatingInner++;
            try
            {
                UpdateInner();
            }
            finally
            {
                mUpdatingInner--;
            }
        }

        /// <summary>Shows the current value in the hosted control (overridden by each editor).</summary>
        protected virtual void UpdateInner()
        {
            Invalidate();
        }

        /// <summary>Applies changed settings to the hosted control.</summary>
        protected virtual void OnPropertiesChanged()
        {
            UpdateInnerFromValue();
        }

        protected virtual void OnErrorTextChanged()
        {
            Invalidate();
        }

        /// <summary>The text shown for the current value.</summary>
        public virtual string GetDisplayText()
        {
            return mProperties.GetDisplayText(mEditValue);
        }

        /// <summary>Resets the value to null.</summary>
        public virtual void Reset()
        {
            EditValue = null;
        }

        /// <summary>Validates the editor as leaving it would; returns false when a handler cancels.</summary>
        public virtual bool DoValidate()
        {
            CancelEventArgs e = new CancelEventArgs();
            OnValidating(e);
            if (!e.Cancel)
            {
                OnValidated(EventArgs.Empty);
                WriteBindings();
            }
            return !e.Cancel;
        }

        /// <summary>Selects the whole text of a hosted text box.</summary>
        public virtual void SelectAll()
        {
            foreach (Control c in Controls)
            {
                TextBoxBase box = c as TextBoxBase;
                if (box != null)
                {
                    box.SelectAll();
                }
            }
        }

        public void BeginInit() { mProperties.BeginInit(); }
        public void EndInit() { mProperties.EndInit(); }

        protected override void OnValidating(CancelEventArgs e)
        {
            mProperties.RaiseValidating(this, e);
            base.OnValidating(e);
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            if (Controls.Count > 0 && Controls[0].CanFocus)
            {
                Controls[0].Focus();
            }
        }

        /// <summary>Wires the hosted control's input events to this editor's events.</summary>
        protected void HookInner(Control inner)
        {
            inner.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); mProperties.RaiseKeyDown(this, e); };
            inner.KeyUp += delegate (object s, KeyEventArgs e) { OnKeyUp(e); mProperties.RaiseKeyUp(this, e); };
            inner.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); mProperties.RaiseKeyPress(this, e); };
            inner.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(Translate(inner, e)); mProperties.RaiseMouseDown(this, e); };
            inner.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(Translate(inner, e)); mProperties.RaiseMouseUp(this, e); };
            inner.MouseMove += delegate (object s, MouseEventArgs e) { OnMouseMove(Translate(inner, e)); };
            inner.Click += delegate { OnClick(EventArgs.Empty); mProperties.RaiseClick(this); };
            inner.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); mProperties.RaiseDoubleClick(this); };
            inner.Enter += delegate { mProperties.RaiseEnter(this); };
            inner.Leave += delegate { mProperties.RaiseLeave(this); };
        }

        private MouseEventArgs Translate(Control inner, MouseEventArgs e)
        {
            return new MouseEventArgs(e.Button, e.Clicks, e.X + inner.Left, e.Y + inner.Top, e.Delta);
        }
    }

}
