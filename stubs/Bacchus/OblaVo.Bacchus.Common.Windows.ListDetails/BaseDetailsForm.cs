// Stand-in for the host application's framework: the details window of one business object.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Collections.Generic;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;
using OblaVo.Bacchus.Common.Windows.Controls.Alerts;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.ListDetails
{
    /// <summary>
    /// Base of the details windows: shows the object its BaseDetailsFormController edits, marks it as
    /// modified, and asks whether to save the changes when it closes with a modified object.
    /// </summary>
    public class BaseDetailsForm : BaseForm
    {
        protected IBacchusGenericBusinessBase mEditObject;
        protected CommandManager mCommandManager;
        protected BusinessObjectSelection mSelection = new BusinessObjectSelection();
        private readonly List<IBacchusGenericBusinessBase> mOtherMRUItems = new List<IBacchusGenericBusinessBase>();
        private bool mClosingAfterSave;

        public BaseDetailsForm()
        {
            mCommandManager = new CommandManager();
            mCommandManager.Selection = mSelection;
        }

        /// <summary>The manager of the window's commands (they act on the edited object).</summary>
        [Browsable(false)]
        public CommandManager CommandManager
        {
            get { return mCommandManager; }
        }

        /// <summary>Other records shown in the window; they join the recent list when it closes.</summary>
        [Browsable(false)]
        protected IList<IBacchusGenericBusinessBase> OtherMRUItems
        {
            get { return mOtherMRUItems; }
        }

        /// <summary>The form's controller as details controller.</summary>
        [Browsable(false)]
        public BaseDetailsFormController DetailsFormController
        {
            get { return FormController as BaseDetailsFormController; }
        }

        /// <summary>The object shown.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IBacchusGenericBusinessBase EditObject
        {
            get { return mEditObject; }
        }

        /// <summary>The bar that shows the object's alerts (null when the form has none).</summary>
        [Browsable(false)]
        public virtual AlertPanel AlertPanel
        {
            get { return null; }
        }

        /// <summary>True while the caption marks the object as modified.</summary>
        [Browsable(false)]
        public bool ShowsModified { get; private set; }

        /// <summary>Called by the controller when it edits another object.</summary>
        internal void SetEditObject(IBacchusGenericBusinessBase editObject)
        {
            // BeforeEditObjectChange is told about the object being replaced, so it runs only when there is one.
            if (mEditObject != null)
            {
                BeforeEditObjectChange();
            }
            mEditObject = editObject;
            mSelection.BeginUpdate();
            mSelection.Clear();
            if (editObject != null)
            {
                mSelection.Add(editObject);
            }
            mSelection.EndUpdate();
            AfterEditObjectChange();
            UpdateBusinessObjectStatusIndicator();
        }

        /// <summary>Called before the object shown changes.</summary>
        protected virtual void BeforeEditObjectChange()
        {
            AlertPanel alerts = AlertPanel;
            if (alerts != null)
            {
                alerts.DataSource = null;
            }
        }

        /// <summary>Called after the object shown changed.</summary>
        protected virtual void AfterEditObjectChange()
        {
            AlertPanel alerts = AlertPanel;
            if (alerts != null)
            {
                alerts.DataSource = mEditObject;
            }
        }

        /// <summary>Shows whether the object has unsaved changes (a trailing " *" in the caption).</summary>
        public virtual void UpdateBusinessObjectStatusIndicator()
        {
            bool modified = mEditObject != null && mEditObject.IsDirty;
            string text = Text ?? string.Empty;
            if (text.EndsWith(" *"))
            {
                text = text.Substring(0, text.Length - 2);
            }
            Text = modified ? text + " *" : text;
            ShowsModified = modified;
        }

        /// <summary>Removes the data bindings of the form's editors.</summary>
        public virtual void ClearBindings()
        {
            BaseDetailsFormController controller = DetailsFormController;
            if (controller != null)
            {
                controller.ClearBindings();
            }
        }

        /// <summary>
        /// Asks whether to save the changes: Yes, No or Cancel. A window that is not on screen (never
        /// shown, or hidden) is not asked about: its changes are dropped (No).
        /// </summary>
        public virtual DialogResult ShowSavePrompt()
        {
            if (!Visible)
            {
                return DialogResult.No;
            }
            string name = mEditObject != null && !string.IsNullOrEmpty(mEditObject.FriendlyName) ? mEditObject.FriendlyName : Text;
            return MessageBox.Show(this, "Do you want to save the changes to " + name + "?", Text,
                MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        /// <summary>Closes the window once the current event has been handled.</summary>
        public void BeginClose()
        {
            mClosingAfterSave = true;
            if (IsHandleCreated && !IsDisposed)
            {
                BeginInvoke(new MethodInvoker(Close));
            }
            else if (!IsDisposed)
            {
                Close();
            }
        }

        protected override void OnFormClosing(FormClosingEventArgs e)
        {
            BaseDetailsFormController controller = DetailsFormController;
            if (!e.Cancel && !mClosingAfterSave && controller != null && !controller.ConfirmLeaveObject())
            {
                e.Cancel = true;
            }
            mClosingAfterSave = false;
            base.OnFormClosing(e);
            if (!e.Cancel)
            {
                foreach (IBacchusGenericBusinessBase item in mOtherMRUItems)
                {
                    OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.AddToMRU(item);
                }
            }
        }
    }
}
