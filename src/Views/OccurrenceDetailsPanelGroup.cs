/*
 * A collapsable panel group whose panel-added and resize overrides only defer to
 * CollapsablePanelGroup and add no behavior of their own.
 */
using System.Windows.Forms;
using OblaVo.CustomControls;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class OccurrenceDetailsPanelGroup : CollapsablePanelGroup
    {
        protected override void OnCollapsablePanelAdded(CollapsablePanelEventArgs e)
        {
            base.OnCollapsablePanelAdded(e);
        }

        protected override void OnResize(System.EventArgs e)
        {
            base.OnResize(e);
        }
    }
}
