// Stand-in for the host application's host window: what the launchpad does with a tile.
using System.Windows.Forms;
using OblaVo.Bacchus.Common.Windows.Launchpad;

namespace OblaVo.Bacchus.HostStandIn
{
    /// <summary>Tells tiles (BaseTile) about launchpad events; tiles load their own data when shown or expanded.</summary>
    internal static class TileServices
    {
        /// <summary>Tells a tile that the launchpad settings changed.</summary>
        public static void PreferencesChanged(Control tile)
        {
            BaseTile baseTile = tile as BaseTile;
            if (baseTile != null)
            {
                baseTile.PreferencesChanged();
            }
        }
    }
}
