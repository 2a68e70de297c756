// Stand-in for DevExpress Utils: tool tip controller, super tool tips and their events, over a WinForms ToolTip.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>One line of a super tool tip.</summary>
    public class ToolTipItem
    {
        public ToolTipItem()
        {
            Text = string.Empty;
        }

        public string Text { get; set; }
    }

    /// <summary>The items of a super tool tip.</summary>
    public class ToolTipItemCollection : List<ToolTipItem>
    {
    }

    /// <summary>A tool tip of several lines.</summary>
    public class SuperToolTip
    {
        private readonly ToolTipItemCollection mItems = new ToolTipItemCollection();

        public ToolTipItemCollection Items
        {
            get { return mItems; }
        }

        /// <summary>True when no item has text.</summary>
        public bool IsEmpty
        {
            get { return ToString().Length == 0; }
        }

        /// <summary>The text of the items, one a line.</summary>
        public override string ToString()
        {
            StringBuilder text = new StringBuilder();
            foreach (ToolTipItem item in mItems)
            {
                if (!string.IsNullOrEmpty(item.Text))
                {
                    if (text.Length > 0)
                    {
                        text.AppendLine();
                    }
                    text.Append(item.Text);
                }
            }
            return text.ToString();
        }
    }

    /// <summary>The tool tip for an object under the pointer: the object (a new object shows a new tip) and its text.</summary>
    public class ToolTipControlInfo
    {
        public ToolTipControlInfo(object obj, string text)
        {
            Object = obj;
            Text = text;
        }

        public object Object { get; set; }
        public string Text { get; set; }
    }

    /// <summary>Data of GetActiveObjectInfo: the control and pointer position; the handler sets Info.</summary>
    public class ToolTipControllerGetActiveObjectInfoEventArgs : EventArgs
    {
        public ToolTipControllerGetActiveObjectInfoEventArgs(Control control, ToolTipControlInfo info, Point controlMousePosition)
        {
            SelectedControl = control;
            Info = info;
            ControlMousePosition = controlMousePosition;
        }

        public Control SelectedControl { get; private set; }
        public Point ControlMousePosition { get; private set; }
        public ToolTipControlInfo Info { get; set; }
    }

    public delegate void ToolTipControllerGetActiveObjectInfoEventHandler(object sender, ToolTipControllerGetActiveObjectInfoEventArgs e);

    /// <summary>Data of BeforeShow: the tip about to show, which the handler may change or cancel.</summary>
    public class ToolTipControllerShowEventArgs : EventArgs
    {
        public ToolTipControllerShowEventArgs()
        {
            Show = true;
        }

        public Control SelectedControl { get; set; }
        public object SelectedObject { get; set; }
        public string ToolTip { get; set; }
        public SuperToolTip SuperTip { get; set; }
        public bool Show { get; set; }
    }

    public delegate void ToolTipControllerBeforeShowEventHandler(object sender, ToolTipControllerShowEventArgs e);

    /// <summary>
    /// Shows tool tips for the controls it serves: each control's own text or super tip, or what a
    /// GetActiveObjectInfo handler gives for the object under the pointer; BeforeShow may change it.
    /// </summary>
    public class ToolTipController : Component
    {
        /// <summary>
        /// Every pointer move over a client shows the tip at once, and it stays for this fixed 5000
        /// ms; the DevExpress controller instead takes these times from its InitialDelay and
        /// AutoPopDelay properties.
        /// </summary>
        private const int ShowMilliseconds = 5000;
        private readonly ToolTip mToolTip = new ToolTip();
        private readonly Dictionary<Control, string> mTexts = new Dictionary<Control, string>();
        private readonly Dictionary<Control, SuperToolTip> mSuperTips = new Dictionary<Control, SuperToolTip>();
        private readonly Dictionary<Control, DefaultBoolean> mAllowHtml = new Dictionary<Control, DefaultBoolean>();
        private readonly List<Control> mClients = new List<Control>();
        private Control mShownControl;
        private object mShownObject;
        private string mShownText;

        public event ToolTipControllerGetActiveObjectInfoEventHandler GetActiveObjectInfo;
        public event ToolTipControllerBeforeShowEventHandler BeforeShow;

        public ToolTipController()
        {
            Active = true;
        }

        public ToolTipController(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        /// <summary>Whether tips show at all.</summary>
        public bool Active { get; set; }

        public void SetToolTip(Control control, string text)
        {
            if (control == null)
            {
                return;
            }
            mTexts[control] = text ?? string.Empty;
            AddClientControl(control);
            if (control == mShownControl)
            {
                HideHint();
            }
        }

        private string GetToolTip(Control control)
        {
            string text;
            return control != null && mTexts.TryGetValue(control, out text) ? text : string.Empty;
        }

        public void SetSuperTip(Control control, SuperToolTip superTip)
        {
            if (control == null)
            {
                return;
            }
            if (superTip == null)
            {
                mSuperTips.Remove(control);
            }
            else
            {
                mSuperTips[control] = superTip;
            }
            AddClientControl(control);
        }

        private SuperToolTip GetSuperTip(Control control)
        {
            SuperToolTip tip;
            return control != null && mSuperTips.TryGetValue(control, out tip) ? tip : null;
        }

        /// <summary>
        /// The stored value is never read, so every tip shows as plain text. In DevExpress this
        /// setting turns HTML formatting of the control's tip on or off.
        /// </summary>
        public void SetAllowHtmlText(Control control, DefaultBoolean allow)
        {
            if (control != null)
            {
                mAllowHtml[control] = allow;
            }
        }

        /// <summary>Serves the control: pointer moves over it ask for and show its tool tip.</summary>
        public void AddClientControl(Control control)
        {
            if (control == null || mClients.Contains(control))
            {
                return;
            }
            mClients.Add(control);
            control.MouseMove += OnClientMouseMove;
            control.MouseLeave += OnClientMouseLeave;
            control.Disposed += OnClientDisposed;
        }

        public void RemoveClientControl(Control control)
        {
            if (control == null || !mClients.Remove(control))
            {
                return;
            }
            control.MouseMove -= OnClientMouseMove;
            control.MouseLeave -= OnClientMouseLeave;
            control.Disposed -= OnClientDisposed;
            mTexts.Remove(control);
            mSuperTips.Remove(control);
            mAllowHtml.Remove(control);
        }

        /// <summary>Shows the text beside the control.</summary>
        private void ShowHint(string text, Control control, Point controlPoint)
        {
            if (control == null || string.IsNullOrEmpty(text))
            {
                return;
            }
            mShownControl = control;
            mShownText = text;
            mToolTip.Show(text, control, new Point(controlPoint.X + 12, controlPoint.Y + 18), ShowMilliseconds);
        }

        private void HideHint()
        {
            if (mShownControl != null && !mShownControl.IsDisposed)
            {
                mToolTip.Hide(mShownControl);
            }
            mShownControl = null;
            mShownObject = null;
            mShownText = null;
        }

        /// <summary>Works out the tip for the control at the point, as the pointer would; returns the text shown or null.</summary>
        private string ShowHintFor(Control control, Point controlPoint)
        {
            if (!Active || control == null)
            {
                return null;
            }
            ToolTipControllerGetActiveObjectInfoEventArgs info = new ToolTipControllerGetActiveObjectInfoEventArgs(control, null, controlPoint);
            if (GetActiveObjectInfo != null)
            {
                GetActiveObjectInfo(this, info);
            }
            ToolTipControllerShowEventArgs show = new ToolTipControllerShowEventArgs();
            show.SelectedControl = control;
            if (info.Info != null)
            {
                show.SelectedObject = info.Info.Object;
                show.ToolTip = info.Info.Text;
            }
            else
            {
                show.SelectedObject = control;
                show.ToolTip = GetToolTip(control);
                show.SuperTip = GetSuperTip(control);
            }
            if (BeforeShow != null)
            {
                BeforeShow(this, show);
            }
            string text = show.ToolTip;
            if (string.IsNullOrEmpty(text) && show.SuperTip != null)
            {
                // A super tip shows as its item texts, one a line, in a plain WinForms tool tip,
                // whereas DevExpress draws super tips in a formatted window of its own.
                text = show.SuperTip.ToString();
            }
            if (!show.Show || string.IsNullOrEmpty(text))
            {
                HideHint();
                return null;
            }
            if (control != mShownControl || !Equals(show.SelectedObject, mShownObject) || text != mShownText)
            {
                ShowHint(text, control, controlPoint);
                mShownObject = show.SelectedObject;
            }
            return text;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                foreach (Control control in mClients.ToArray())
                {
                    RemoveClientControl(control);
                }
                mToolTip.Dispose();
            }
            base.Dispose(disposing);
        }

        private void OnClientMouseMove(object sender, MouseEventArgs e)
        {
            ShowHintFor((Control)sender, e.Location);
        }

        private void OnClientMouseLeave(object sender, EventArgs e)
        {
            if (sender == mShownControl)
            {
                HideHint();
            }
        }

        private void OnClientDisposed(object sender, EventArgs e)
        {
            RemoveClientControl((Control)sender);
        }
    }

    /// <summary>A component that gives a form's controls one tool tip controller (its DefaultController).</summary>
    public class DefaultToolTipController : Component
    {
        private readonly ToolTipController mController = new ToolTipController();

        public DefaultToolTipController()
        {
        }

        public DefaultToolTipController(IContainer container) : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public ToolTipController DefaultController
        {
            get { return mController; }
        }

        public void SetAllowHtmlText(Control control, DefaultBoolean allow)
        {
            mController.SetAllowHtmlText(control, allow);
            mController.AddClientControl(control);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                mController.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
