// Stand-in for the host application's framework: the double-click of a register grid row.
using System;

namespace OblaVo.Bacchus.Common.Windows.Core
{
    /// <summary>A double-click on a grid row.</summary>
    public class DoubleClickEventArgs : EventArgs
    {
        public DoubleClickEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        /// <summary>The handle of the row clicked.</summary>
        public int RowHandle { get; private set; }

        /// <summary>The row object clicked.</summary>
        public object Row { get; private set; }
    }

    /// <summary>Handles a double-click on a grid row.</summary>
    public delegate void GridDoubleClickedEventHandler(object sender, DoubleClickEventArgs e);
}
