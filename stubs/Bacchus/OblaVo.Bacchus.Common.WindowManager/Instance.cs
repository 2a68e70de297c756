// Stand-in for the host application's framework: the application-level window lookup, reached as
// OblaVo.Bacchus.Common.WindowManager.Instance (a namespace and a static class, so that code importing both
// OblaVo.Bacchus.Common and OblaVo.Bacchus.Common.Windows.WindowManagement still sees one WindowManager type).
using System;
using OblaVo.Bacchus.Common.Windows.MRU;
using OblaVo.Bacchus.NewCommonInterfaces;
using ModuleWindows = OblaVo.Bacchus.Common.Windows.WindowManagement.WindowManager;

namespace OblaVo.Bacchus.Common.WindowManager
{
    /// <summary>Opens registered windows by key, through the module window manager.</summary>
    public static class Instance
    {
        /// <summary>Opens (or brings forward) the window registered under the key.</summary>
        public static ICommonDataForm GetWindow(string key)
        {
            return ModuleWindows.Instance.GetWindow(key);
        }

        /// <summary>Opens the window registered under the key for the data (an ID, an object, a condition ...).</summary>
        public static ICommonDataForm GetWindow(string key, object data)
        {
            return ModuleWindows.Instance.GetWindow(key, data);
        }

        public static ICommonDataForm GetWindow(string key, object data, object context)
        {
            return ModuleWindows.Instance.GetWindow(key, data, context);
        }

        /// <summary>The recently used objects of a business object type.</summary>
        public static MRUCollection GetMRUList(Type businessObjectType)
        {
            return ModuleWindows.Instance.GetMRUList(businessObjectType);
        }
    }
}
