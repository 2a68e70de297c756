// Stand-in for the host application's framework: the controller half of the view/controller pairs.
using System.Collections.Generic;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.CommandsCore;
using OblaVo.Bacchus.Common.UI;

namespace OblaVo.Bacchus.Common.Windows.Core
{
    /// <summary>What every controller offers to its form and to its parent controller.</summary>
    public interface IAppController
    {
        AppViewBase View { get; }
        Form ParentForm { get; set; }
        bool IsInitialized { get; }
        bool IsActive { get; }
        void InitializeAppController();
        void Activate(bool makeActive);
        void ExecuteCommand(Command command, BusinessObjectSelection selection);
        void UpdateCommand(Command command, BusinessObjectSelection selection);
        void CommitValues();
    }

    /// <summary>
    /// Base of the controllers: initialised once, activated and deactivated with their form, holding
    /// child controllers, receiving the commands of their view.
    /// </summary>
    public abstract class AppControllerBase : IAppController
    {
        private readonly List<AppControllerBase> mAppControllers = new List<AppControllerBase>();
        private Form mParentForm;
        private bool mIsInitialized;
        private bool mIsActive;
        private IBacchusGenericBusinessBase mDataSource;

        /// <summary>The view the controller drives (null for a controller without a view of its own).</summary>
        public virtual AppViewBase View
        {
            get { return null; }
        }

        /// <summary>The object the controller works on.</summary>
        public virtual IBacchusGenericBusinessBase DataSource
        {
            get { return mDataSource; }
            set { mDataSource = value; }
        }

        /// <summary>The child controllers.</summary>
        public List<AppControllerBase> AppControllers
        {
            get { return mAppControllers; }
        }

        /// <summary>The form that hosts the controller's view; setting it passes it to the children.</summary>
        public Form ParentForm
        {
            get { return mParentForm; }
            set
            {
                mParentForm = value;
                OnParentFormSet();
            }
        }

        public bool IsInitialized
        {
            get { return mIsInitialized; }
        }

        public bool IsActive
        {
            get { return mIsActive; }
        }

        /// <summary>Initialises the controller once (InitializeAppControllerCore).</summary>
        public void InitializeAppController()
        {
            if (mIsInitialized)
            {
                return;
            }
            mIsInitialized = true;
            InitializeAppControllerCore();
        }

        /// <summary>The controller's own initialisation; call InitializeAppController instead.</summary>
        public virtual void InitializeAppControllerCore()
        {
        }

        /// <summary>Activates (or deactivates) the controller: ActivateCore runs when the state changes.</summary>
        public virtual void Activate(bool makeActive)
        {
            if (makeActive && !mIsInitialized)
            {
                InitializeAppController();
            }
            ActivateCore(makeActive);
            mIsActive = makeActive;
        }

        /// <summary>The controller's own (de)activation work.</summary>
        public virtual void ActivateCore(bool makeActive)
        {
            mIsActive = makeActive;
        }

        /// <summary>Runs a command on the selection; the base passes it to the child controllers.</summary>
        public virtual void ExecuteCommand(Command command, BusinessObjectSelection selection)
        {
            foreach (AppControllerBase controller in mAppControllers.ToArray())
            {
                controller.ExecuteCommand(command, selection);
            }
        }

        /// <summary>Sets a command's state for the selection; the base asks the child controllers.</summary>
        public virtual void UpdateCommand(Command command, BusinessObjectSelection selection)
        {
            foreach (AppControllerBase controller in mAppControllers.ToArray())
            {
                controller.UpdateCommand(command, selection);
            }
        }

        /// <summary>Writes the values being edited in the view into the bound object.</summary>
        public virtual void CommitValues()
        {
            AppViewBase view = View;
            if (view != null)
            {
                view.CommitValues();
            }
        }

        /// <summary>Shows the broken rules of the edited object in the view.</summary>
        public virtual void ProcessBrokenRules()
        {
            foreach (AppControllerBase controller in mAppControllers.ToArray())
            {
                controller.ProcessBrokenRules();
            }
        }

        /// <summary>Binds the lookup lists of the view (the base asks the child controllers).</summary>
        protected virtual void BindLists()
        {
            foreach (AppControllerBase controller in mAppControllers.ToArray())
            {
                controller.BindLists();
            }
        }

        /// <summary>Deactivates the controller and closes the window of its view when the view is a window.</summary>
        public virtual void Close()
        {
            if (mIsActive)
            {
                Activate(false);
            }
            Form form = View != null ? View.FindForm() : null;
            if (form != null && form == (Control)View)
            {
                form.Close();
            }
        }

        /// <summary>Called when ParentForm was set; the base passes the form to the children.</summary>
        public virtual void OnParentFormSet()
        {
            foreach (AppControllerBase controller in mAppControllers.ToArray())
            {
                if (controller.ParentForm != mParentForm)
                {
                    controller.ParentForm = mParentForm;
                }
            }
        }
    }
}
