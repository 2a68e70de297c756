/*
 * Recomputes its expanded height and lays out its contents on every layout pass, except while a
 * collapse is running.
 */
using System.Windows.Forms;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class OccurrenceDetailsViewPanel : OblaVo.CustomControls.CollapsablePanel
    {
        bool mCollapsing = false;
        protected override void OnLayout(LayoutEventArgs e)
        {
            if (!this.mCollapsing)
            {
                this.CalculateExpandedHeight();
                this.DoLayout();
            }
            base.OnLayout(e);
        }
        public bool IsCollapsing
        {
            get { return this.mCollapsing; }
        }
        protected override void Collapse()
        {
            // The flag is set around base.Collapse so layout passes it triggers skip the height
            // recalculation.
            this.mCollapsing = true;
            base.Collapse();
            this.mCollapsing = false;
        }
    }
}
