// Stand-in for the host application's framework: the user views (saved grid layouts) of a list window.
using OblaVo.Bacchus.BusinessObjects.CommonTypes;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.Views
{
    /// <summary>Gives the user view chosen in a list window.</summary>
    public interface ICurrentViewProvider
    {
        /// <summary>The view chosen (null when none).</summary>
        UserViewInfo GetCurrentUserView();

        /// <summary>The view with the name, or the view chosen when name is null.</summary>
        UserViewInfo GetExistingUserView(string viewName);

        /// <summary>The module the views belong to.</summary>
        ModuleKey ModuleKey { get; }

        /// <summary>The module's cache of views.</summary>
        IViewsListCache ViewsListCache { get; }
    }
}
