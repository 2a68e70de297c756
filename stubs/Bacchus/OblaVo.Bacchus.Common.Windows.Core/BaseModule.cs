// Stand-in for the host application's framework: the base of a plug-in module.
using System;
using System.Reflection;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.NewCommonInterfaces;

namespace OblaVo.Bacchus.Common.Windows.Core
{
    /// <summary>
    /// Base of the modules: keeps the host, its UI control and shared lists for the module's caches,
    /// and gives the About box.
    /// </summary>
    public abstract class BaseModule
    {
        /// <summary>The host's UI control (set by the module from IHost.Control).</summary>
        protected internal static Control mControl;

        /// <summary>The lists the host shares between modules.</summary>
        protected internal static ISharedDataListCache mSharedDataCache;

        private IHost mHost;

        /// <summary>The host the module was initialised with, or null.</summary>
        public IHost Host
        {
            get { return mHost; }
        }

        /// <summary>Remembers the host; modules call it first.</summary>
        public virtual void Initialise(IHost host)
        {
            if (host == null)
            {
                throw new ArgumentNullException("host");
            }
            mHost = host;
            if (mControl == null)
            {
                mControl = host.Control;
            }
            ISharedDataListCache shared = host as ISharedDataListCache;
            if (shared != null)
            {
                mSharedDataCache = shared;
            }
        }

        /// <summary>Ends the module's work; modules call it first.</summary>
        public virtual void FinalizePlugin()
        {
            mHost = null;
        }

        /// <summary>The module's settings object.</summary>
        public abstract ISettingsBase GetModuleSettings();

        /// <summary>The business object type of the module's main windows.</summary>
        protected abstract Type GetBOType();

        /// <summary>Text of the About box for a window: application, window and version.</summary>
        public static string GetAboutText(Form owner)
        {
            Assembly assembly = owner != null ? owner.GetType().Assembly : Assembly.GetEntryAssembly() ?? typeof(BaseModule).Assembly;
            AssemblyName name = assembly.GetName();
            return string.Format("{0}\r\nVersion {1}\r\n{2}", name.Name, name.Version, owner != null ? owner.Text : string.Empty).TrimEnd();
        }

        /// <summary>Shows the About box over a window.</summary>
        public static void ShowAbout(Form owner)
        {
            MessageBox.Show(owner, GetAboutText(owner), "About", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
