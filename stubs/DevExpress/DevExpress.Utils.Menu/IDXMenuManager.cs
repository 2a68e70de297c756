// Stand-in for DevExpress Utils.Menu: the menu manager interface that shows a control's popup menus.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils.Menu
{
    /// <summary>Shows popup menus for controls (a BarManager is one).</summary>
    public interface IDXMenuManager
    {
        /// <summary>Shows the menu at a point of the control.</summary>
        void ShowPopupMenu(DXPopupMenu menu, Control control, Point position);
    }
}
