/*
 * Adapts the base my-actions view for occurrences through two overrides. Tree node names are
 * rewritten through token resolution before they are displayed. Metric filter conditions are
 * fetched from the occurrences module list cache and returned as a conjunction. Setup creates a
 * component container, which Dispose releases.
 */
using DevExpress.XtraTreeList;
using DevExpress.XtraNavBar;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.My_Actions;
using OblaVo.Filters;
using OblaVo.Filters.Conditions;
using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.Filter;
using OblaVo.Bacchus.Common.Customisation;
using OblaVo.Bacchus.BusinessObjects.Common;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public class OccurrenceMyActionsView : MyActionsView
    {
        private System.ComponentModel.IContainer components;

        public OccurrenceMyActionsView()
        {
            InitializeComponent();
            mWorkloadTreeView.BackColor = System.Drawing.Color.White;
        }

        protected override void OnWorkloadTreeViewGetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
            // Only the Name column is rewritten; null values are left alone, which avoids calling
            // ToString on null.
            if (e.Column.FieldName == "Name" && e.Value != null)
                e.Value = TokenCustomiser.ResolveTokens(e.Value.ToString());                
        }

        protected override Condition GetMetricCondition(int clickThruID, out int metricRegister)
        {
            WorkloadMetric metric;
            Conjunction conjunction = new Conjunction();        
            Condition condition = OccurrencesModule.OccurrencesModuleListCache.GetMetricCondition(clickThruID, out metricRegister, out metric);            
            // A conjunction from the cache is returned as that same instance; any other condition
            // becomes the sole member of a new conjunction, so callers always receive a
            // Conjunction.
            if (condition is Conjunction)
                conjunction = (Conjunction)condition;
            else
                conjunction.Add(condition);
            return conjunction;
        }

        protected override void Dispose(bool disposing)
        {
            // The null check guards disposal of the container; base disposal runs in every case.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.SuspendLayout();
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "OccurrenceMyActionsView";
            this.Size = new System.Drawing.Size(150, 63);
            this.ResumeLayout(false);
        }
    }
}
