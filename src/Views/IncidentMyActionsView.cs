using OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.My_Actions;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    /// <summary>
    /// The incidents register's My Actions pane: the occurrences pane with its metric
    /// click-throughs turned into conditions by the incidents module's list cache.
    /// </summary>
    public class IncidentMyActionsView : OccurrenceMyActionsView
    {
        public IncidentMyActionsView()
        {
            this.Name = "IncidentMyActionsView";
        }

        protected override Condition GetMetricCondition(int clickThruID, out int metricRegister)
        {
            WorkloadMetric metric;
            Condition condition = OccurrenceIncidentsModule.OccurrenceIncidentsModuleListCache.GetMetricCondition(clickThruID, out metricRegister, out metric);
            // As in the occurrences pane, callers always receive a Conjunction.
            Conjunction conjunction = condition as Conjunction;
            if (conjunction == null)
            {
                conjunction = new Conjunction();
                conjunction.Add(condition);
            }
            return conjunction;
        }
    }
}
