// Stand-in for the host application's framework: the base of the application's windows.
using System;
using System.ComponentModel;
using System.Windows.Forms;
using OblaVo.Bacchus.CommonTypes;
using OblaVo.Bacchus.NewCommonInterfaces;
using OblaVo.Bacchus.Common.Windows.WindowManagement;

namespace OblaVo.Bacchus.Common.Windows.Core
{
    /// <summary>
    /// Base of the application's windows: creates its form controller (CreateFormController), runs
    /// InitForm and activates the controller when first shown, deactivates it when closed, and takes
    /// part in the window manager's window list.
    /// </summary>
    public class BaseForm : DevExpress.XtraEditors.XtraForm, ICommonDataForm
    {
        protected AppControllerBase mFormController;
        private bool mControllerCreated;
        private bool mInitialised;

        public BaseForm()
        {
        }

        /// <summary>The form's controller (created on first use by CreateFormController).</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AppControllerBase FormController
        {
            get
            {
                if (!mControllerCreated && !DesignMode)
                {
                    mControllerCreated = true;
                    mFormController = CreateFormController();
                    if (mFormController != null)
                    {
                        mFormController.ParentForm = this;
                    }
                }
                return mFormController;
            }
        }

        /// <summary>The module the window belongs to (used by "close all module windows").</summary>
        [Browsable(false)]
        public virtual ModuleKeys WindowModuleKey
        {
            get { return default(ModuleKeys); }
        }

        /// <summary>The key the window was registered under in the window manager.</summary>
        [Browsable(false)]
        public string WindowKey { get; internal set; }

        /// <summary>True: a window exists for the key it was asked for.</summary>
        [Browsable(false)]
        public bool WindowExists
        {
            get { return !IsDisposed; }
        }

        /// <summary>Creates the form's controller; null for a window without one.</summary>
        protected virtual AppControllerBase CreateFormController()
        {
            return null;
        }

        /// <summary>The form's one-time set-up, after its controller was initialised and before it is activated.</summary>
        protected virtual void InitForm()
        {
        }

        protected override void OnLoad(EventArgs e)
        {
            EnsureInitialised();
            base.OnLoad(e);
        }

        /// <summary>
        /// The form's one-time set-up (registration, controller initialisation, InitForm, activation).
        /// Runs when the form loads, or earlier when a details window's object is opened before it is shown.
        /// </summary>
        internal void EnsureInitialised()
        {
            if (!mInitialised && !DesignMode)
            {
                mInitialised = true;
                OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.Register(this);
                AppControllerBase controller = FormController;
                if (controller != null)
                {
                    controller.InitializeAppController();
                }
                InitForm();
                if (controller != null)
                {
                    controller.Activate(true);
                }
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            AppControllerBase controller = mFormController;
            if (controller != null && controller.IsActive)
            {
                controller.Activate(false);
            }
            base.OnFormClosed(e);
            OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.Unregister(this);
        }

        /// <summary>Closes every open window of the module (this one last, when it is one of them).</summary>
        public void CloseAllWindows(ModuleKeys moduleKey)
        {
            foreach (BaseForm form in OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.GetOpenWindows())
            {
                if (form != this && Equals(form.WindowModuleKey, moduleKey))
                {
                    form.Close();
                }
            }
            if (Equals(WindowModuleKey, moduleKey))
            {
                Close();
            }
        }

        /// <summary>Closes every open window registered under the key (this one last, when it is one of them).</summary>
        public void CloseAllWindows(string windowKey)
        {
            foreach (BaseForm form in OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.GetOpenWindows())
            {
                if (form != this && string.Equals(form.WindowKey, windowKey, StringComparison.Ordinal))
                {
                    form.Close();
                }
            }
            if (string.Equals(WindowKey, windowKey, StringComparison.Ordinal))
            {
                Close();
            }
        }

        /// <summary>Arranges the open windows side by side.</summary>
        public void TileWindows()
        {
            OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.TileWindows();
        }

        /// <summary>Arranges the open windows in a cascade.</summary>
        public void CascadeWindows()
        {
            OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager.Instance.CascadeWindows();
        }
    }
}
