// Stand-in for the host application's framework: the modal dialog with OK/Cancel/Apply buttons.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;

namespace OblaVo.Bacchus.Common.Windows.Core
{
    /// <summary>Handles BaseDialog.DialogClosing.</summary>
    public delegate void DialogClosingEventHandler(object sender, DialogClosingEventArgs e);

    /// <summary>The result a dialog is closing with; setting Cancel keeps the dialog open.</summary>
    public class DialogClosingEventArgs : CancelEventArgs
    {
        public DialogClosingEventArgs(DialogResult result)
        {
            Result = result;
        }

        /// <summary>The button the user closed the dialog with.</summary>
        public DialogResult Result { get; private set; }
    }

    /// <summary>An error provider whose initialisation calls are public.</summary>
    public class DialogErrorProvider : ErrorProvider
    {
        public DialogErrorProvider()
        {
        }

        public DialogErrorProvider(IContainer container)
            : base(container)
        {
        }

        public void BeginInit()
        {
            ((ISupportInitialize)this).BeginInit();
        }

        public void EndInit()
        {
            ((ISupportInitialize)this).EndInit();
        }
    }

    /// <summary>
    /// Base of the module's dialogs: an OK, a Cancel and an optional Apply button on a bottom panel, an
    /// error provider for broken rules, and the DialogClosing event that lets the caller validate and
    /// keep the dialog open.
    /// </summary>
    public class BaseDialog : DevExpress.XtraEditors.XtraForm
    {
        protected DevExpress.XtraEditors.PanelControl mButtonPanel;
        protected Button mOkButton;
        protected Button mCancelButton;
        protected Button mApplyButton;
        protected DialogErrorProvider mErrorProvider;
        private bool mInitialised;

        public BaseDialog()
        {
            // Designed at 6 x 13 and scaled by font, as the views the dialogs hold are.
            AutoScaleMode = AutoScaleMode.Font;
            mButtonPanel = new DevExpress.XtraEditors.PanelControl();
            mOkButton = new Button();
            mCancelButton = new Button();
            mApplyButton = new Button();
            mErrorProvider = new DialogErrorProvider();

            mOkButton.Name = "mOkButton";
            mOkButton.Text = "OK";
            mOkButton.DialogResult = DialogResult.OK;
            mOkButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mCancelButton.Name = "mCancelButton";
            mCancelButton.Text = "Cancel";
            mCancelButton.DialogResult = DialogResult.Cancel;
            mCancelButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mApplyButton.Name = "mApplyButton";
            mApplyButton.Text = "Apply";
            mApplyButton.Visible = false;
            mApplyButton.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            mApplyButton.Click += ApplyButtonClick;

            mButtonPanel.Name = "mButtonPanel";
            mButtonPanel.Bounds = new System.Drawing.Rectangle(0, ClientSize.Height - 47, ClientSize.Width, 47);
            mButtonPanel.Dock = DockStyle.Bottom;
            mButtonPanel.Controls.Add(mOkButton);
            mButtonPanel.Controls.Add(mCancelButton);
            mButtonPanel.Controls.Add(mApplyButton);
            mButtonPanel.Resize += delegate { LayoutButtons(); };
            Controls.Add(mButtonPanel);

            mErrorProvider.ContainerControl = this;
            AcceptButton = mOkButton;
            CancelButton = mCancelButton;
            StartPosition = FormStartPosition.CenterParent;
            ShowInTaskbar = false;
            LayoutButtons();
        }

        /// <summary>Raised when the dialog is about to close with a result; set Cancel to keep it open.</summary>
        public event DialogClosingEventHandler DialogClosing;

        /// <summary>Raised when the Apply button is clicked.</summary>
        public event EventHandler ApplyClicked;

        /// <summary>The error provider that shows broken rules beside the editors.</summary>
        [Browsable(false)]
        public ErrorProvider ErrorProvider
        {
            get { return mErrorProvider; }
        }

        /// <summary>Shows the Apply button.</summary>
        public void ShowApplyButton()
        {
            mApplyButton.Visible = true;
            LayoutButtons();
        }

        /// <summary>Hides the Apply button.</summary>
        public void HideApplyButton()
        {
            mApplyButton.Visible = false;
            LayoutButtons();
        }

        /// <summary>Runs the dialog's one-time set-up before it is first shown.</summary>
        protected virtual void InitForm()
        {
            if (mButtonPanel.Bottom > ClientSize.Height || mButtonPanel.Top < 0)
            {
                mButtonPanel.Bounds = new System.Drawing.Rectangle(0, Math.Max(0, ClientSize.Height - mButtonPanel.Height), ClientSize.Width, mButtonPanel.Height);
            }
            LayoutButtons();
        }

        protected override void OnLoad(EventArgs e)
        {
            if (!mInitialised)
            {
                mInitialised = true;
                InitForm();
            }
            base.OnLoad(e);
        }

        protected override void OnShown(EventArgs e)
        {
            // Kept on the screen: centred on a small window near the screen's edge it would stand partly off it.
            System.Drawing.Rectangle area = Screen.FromControl(this).WorkingArea;
            Location = new System.Drawing.Point(Math.Max(area.Left, Math.Min(Left, area.Right - Width)), Math.Max(area.Top, Math.Min(Top, area.Bottom - Height)));
            base.OnShown(e);
        }

        /// <summary>The Apply button was clicked: raises ApplyClicked.</summary>
        protected virtual void OnApplyClicked()
        {
            EventHandler handler = ApplyClicked;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            if (!e.Cancel && DialogResult != DialogResult.None)
            {
                DialogClosingEventArgs args = new DialogClosingEventArgs(DialogResult);
                OnDialogClosing(args);
                if (args.Cancel)
                {
                    e.Cancel = true;
                    DialogResult = DialogResult.None;
                }
            }
            base.OnFormClosing(e);
        }

        /// <summary>Raises DialogClosing.</summary>
        protected virtual void OnDialogClosing(DialogClosingEventArgs e)
        {
            DialogClosingEventHandler handler = DialogClosing;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Shows the object's broken rules: each beside the editor bound to (or named for) its property, the others
        /// together left of the OK button.
        /// </summary>
        public void ShowBrokenRules(IBacchusGenericBusinessBase businessObject)
        {
            mErrorProvider.Clear();
            if (businessObject == null)
            {
                return;
            }
            StringBuilder unplaced = new StringBuilder();
            foreach (KeyValuePair<string, string> rule in GetBrokenRules(businessObject))
            {
                List<Control> controls = FindBoundControls(this, rule.Key);
                if (controls.Count == 0)
                {
                    // An editor the dialog has unbound (or bound under another name) is found by the designers' naming.
                    controls.AddRange(Controls.Find("m" + rule.Key + "Edit", true));
                }
                if (controls.Count == 0)
                {
                    if (unplaced.Length > 0)
                    {
                        unplaced.AppendLine();
                    }
                    unplaced.Append(rule.Value);
                    continue;
                }
                foreach (Control control in controls)
                {
                    string current = mErrorProvider.GetError(control);
                    // With no room beside it (an editor filling its layout item), the icon stands inside the editor's right end, as DevExpress editors show their errors.
                    mErrorProvider.SetIconPadding(control, control.Parent != null && control.Right + mErrorProvider.Icon.Width > control.Parent.ClientSize.Width ? -mErrorProvider.Icon.Width - 2 : 0);
                    mErrorProvider.SetError(control, string.IsNullOrEmpty(current) ? rule.Value : current + Environment.NewLine + rule.Value);
                    if (control.Parent != null)
                    {
                        // Mono puts an icon's window just behind its control: in front, an icon standing on the editor is seen and takes the mouse for its tooltip.
                        foreach (Control icon in control.Parent.Controls.Cast<Control>().Where(c => c.GetType().DeclaringType == typeof(ErrorProvider)).ToList())
                        {
                            icon.BringToFront();
                        }
                    }
                }
            }
            if (unplaced.Length > 0)
            {
                // Left of OK, where the icon covers no other button.
                mErrorProvider.SetIconAlignment(mOkButton, ErrorIconAlignment.MiddleLeft);
                mErrorProvider.SetIconPadding(mOkButton, 2);
                mErrorProvider.SetError(mOkButton, unplaced.ToString());
            }
        }

        /// <summary>Removes the broken-rule marks.</summary>
        public void ClearBrokenRules()
        {
            mErrorProvider.Clear();
        }

        /// <summary>The (property, description) pairs of the object's broken rules.</summary>
        internal static List<KeyValuePair<string, string>> GetBrokenRules(object businessObject)
        {
            List<KeyValuePair<string, string>> result = new List<KeyValuePair<string, string>>();
            object rules = null;
            foreach (string name in new[] { "BrokenRulesCollection", "BrokenRules" })
            {
                PropertyInfo property = businessObject.GetType().GetProperty(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    rules = property.GetValue(businessObject, null);
                    if (rules != null)
                    {
                        break;
                    }
                }
            }
            IEnumerable list = rules as IEnumerable;
            if (list == null)
            {
                return result;
            }
            foreach (object rule in list)
            {
                if (rule == null)
                {
                    continue;
                }
                PropertyInfo propertyName = rule.GetType().GetProperty("Property");
                PropertyInfo description = rule.GetType().GetProperty("Description");
                string name = propertyName != null ? Convert.ToString(propertyName.GetValue(rule, null)) : string.Empty;
                string text = description != null ? Convert.ToString(description.GetValue(rule, null)) : rule.ToString();
                result.Add(new KeyValuePair<string, string>(name ?? string.Empty, text));
            }
            return result;
        }

        /// <summary>The controls below root with a data binding on the named property.</summary>
        internal static List<Control> FindBoundControls(Control root, string propertyName)
        {
            List<Control> result = new List<Control>();
            if (string.IsNullOrEmpty(propertyName))
            {
                return result;
            }
            foreach (Control child in root.Controls)
            {
                foreach (Binding binding in child.DataBindings)
                {
                    if (string.Equals(binding.BindingMemberInfo.BindingField, propertyName, StringComparison.Ordinal))
                    {
                        result.Add(child);
                        break;
                    }
                }
                result.AddRange(FindBoundControls(child, propertyName));
            }
            return result;
        }

        private void ApplyButtonClick(object sender, EventArgs e)
        {
            OnApplyClicked();
        }

        private void LayoutButtons()
        {
            const int gap = 8;
            int x = mButtonPanel.ClientSize.Width - gap;
            foreach (Button button in new[] { mApplyButton, mCancelButton, mOkButton })
            {
                if (!button.Visible && button == mApplyButton)
                {
                    continue;
                }
                x -= button.Width;
                button.Location = new System.Drawing.Point(x, Math.Max(0, (mButtonPanel.ClientSize.Height - button.Height) / 2));
                x -= gap;
            }
        }
    }
}
