// Stand-in for the host application's framework: the view half of the view/controller pairs.
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace OblaVo.Bacchus.Common.Windows.Core
{
    /// <summary>What a form needs from a view it hosts.</summary>
    public interface IAppView
    {
        /// <summary>The view's control, to put on a form.</summary>
        Control Control { get; }

        AppControllerBase Controller { get; set; }

        void Activate(bool makeActive);

        void SuspendBindings();

        void ResumeBindings();
    }

    /// <summary>
    /// Base of the views: a user control driven by an AppControllerBase, activated with it, whose
    /// data bindings can be suspended while the controller changes the data.
    /// </summary>
    [ToolboxItem(false)]
    public class AppViewBase : DevExpress.XtraEditors.XtraUserControl, IAppView
    {
        protected AppControllerBase mController;
        private bool mIsActive;

        public AppViewBase()
        {
        }

        /// <summary>The controller of the view; setting it calls OnSetController.</summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public AppControllerBase Controller
        {
            get { return mController; }
            set
            {
                mController = value;
                OnSetController();
            }
        }

        [Browsable(false)]
        public Control Control
        {
            get { return this; }
        }

        /// <summary>True between Activate(true) and Activate(false).</summary>
        [Browsable(false)]
        public bool IsActive
        {
            get { return mIsActive; }
        }

        /// <summary>Called after the controller was set.</summary>
        protected virtual void OnSetController()
        {
        }

        /// <summary>Activates or deactivates the view (ActivateCore).</summary>
        public virtual void Activate(bool makeActive)
        {
            ActivateCore(makeActive);
        }

        /// <summary>The view's own (de)activation work.</summary>
        public virtual void ActivateCore(bool makeActive)
        {
            mIsActive = makeActive;
        }

        /// <summary>Stops the bound controls from following their data sources.</summary>
        public virtual void SuspendBindings()
        {
            foreach (BindingManagerBase manager in GetBindingManagers(this))
            {
                manager.SuspendBinding();
            }
        }

        /// <summary>Lets the bound controls follow their data sources again and re-reads the values.</summary>
        public virtual void ResumeBindings()
        {
            foreach (BindingManagerBase manager in GetBindingManagers(this))
            {
                manager.ResumeBinding();
            }
        }

        /// <summary>Writes the values of the bound editors into their data sources.</summary>
        public virtual void CommitValues()
        {
            Validate();
            foreach (Binding binding in GetBindings(this))
            {
                if (binding.IsBinding)
                {
                    binding.WriteValue();
                }
            }
        }

        private static List<Binding> GetBindings(Control root)
        {
            List<Binding> result = new List<Binding>();
            foreach (Binding binding in root.DataBindings)
            {
                result.Add(binding);
            }
            foreach (Control child in root.Controls)
            {
                result.AddRange(GetBindings(child));
            }
            return result;
        }

        private static List<BindingManagerBase> GetBindingManagers(Control root)
        {
            List<BindingManagerBase> result = new List<BindingManagerBase>();
            foreach (Binding binding in GetBindings(root))
            {
                BindingManagerBase manager = binding.BindingManagerBase;
                if (manager != null && !result.Contains(manager))
                {
                    result.Add(manager);
                }
            }
            return result;
        }
    }
}
