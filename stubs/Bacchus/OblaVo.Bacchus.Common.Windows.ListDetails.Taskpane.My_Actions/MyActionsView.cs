// Stand-in for the host application's framework: the "my actions" panel of a task pane (workload metrics of the user).
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Nodes;
using OblaVo.Bacchus.Common.Windows.Core;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.Common.Windows.ListDetails.Taskpane.My_Actions
{
    /// <summary>A count of the user's records that need attention; clicking it searches for them.</summary>
    public class WorkloadMetric
    {
        public int ID { get; set; }

        public int ParentID { get; set; }

        public string Name { get; set; }

        public int Count { get; set; }

        /// <summary>The register the metric's records are shown in.</summary>
        public int Register { get; set; }

        /// <summary>The condition of the metric's records.</summary>
        public Condition Condition { get; set; }

        public override string ToString()
        {
            return Name + " (" + Count + ")";
        }
    }

    /// <summary>A metric chosen in the my actions panel: the condition and register to search.</summary>
    public class MetricClickedEventArgs : EventArgs
    {
        public MetricClickedEventArgs(Condition condition, int register)
        {
            Condition = condition;
            Register = register;
        }

        public Condition Condition { get; private set; }

        public int Register { get; private set; }
    }

    /// <summary>The my actions panel.</summary>
    public interface IMyActionsView
    {
        object DataSource { get; set; }

        Control Control { get; }

        event EventHandler<MetricClickedEventArgs> MetricClicked;
    }

    /// <summary>
    /// Shows the metrics (ID, ParentID, Name) in a tree; a double-click on a metric raises
    /// MetricClicked with the condition GetMetricCondition gives for it.
    /// </summary>
    [ToolboxItem(false)]
    public class MyActionsView : AppViewBase, IMyActionsView
    {
        protected TreeList mWorkloadTreeView;

        public MyActionsView()
        {
            mWorkloadTreeView = new TreeList();
            mWorkloadTreeView.Name = "mWorkloadTreeView";
            mWorkloadTreeView.Dock = DockStyle.Fill;
            mWorkloadTreeView.KeyFieldName = "MetricClickThruID";
            mWorkloadTreeView.Columns.AddField("Caption").Caption = "Name";
            mWorkloadTreeView.Columns.AddField("Value").Caption = "Count";
            mWorkloadTreeView.GetNodeDisplayValue += delegate(object sender, GetNodeDisplayValueEventArgs e) { OnWorkloadTreeViewGetNodeDisplayValue(sender, e); };
            mWorkloadTreeView.DoubleClick += WorkloadTreeView_DoubleClick;
            Controls.Add(mWorkloadTreeView);
        }

        public event EventHandler<MetricClickedEventArgs> MetricClicked;

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public object DataSource
        {
            get { return mWorkloadTreeView.DataSource; }
            set { mWorkloadTreeView.DataSource = value; }
        }

        /// <summary>Lets the view change a node's text.</summary>
        protected virtual void OnWorkloadTreeViewGetNodeDisplayValue(object sender, GetNodeDisplayValueEventArgs e)
        {
        }

        /// <summary>The condition and register of a metric (by the metric's click-through ID).</summary>
        protected virtual Condition GetMetricCondition(int clickThruID, out int metricRegister)
        {
            metricRegister = -1;
            IList metrics = DataSource as IList;
            if (metrics != null)
            {
                foreach (object item in metrics)
                {
                    WorkloadMetric metric = item as WorkloadMetric;
                    if (metric != null && metric.ID == clickThruID)
                    {
                        metricRegister = metric.Register;
                        return metric.Condition;
                    }
                }
            }
            return null;
        }

        /// <summary>Raises MetricClicked for the metric with the ID.</summary>
        public void PerformMetricClick(int clickThruID)
        {
            int register;
            Condition condition = GetMetricCondition(clickThruID, out register);
            EventHandler<MetricClickedEventArgs> handler = MetricClicked;
            if (condition != null && handler != null)
            {
                handler(this, new MetricClickedEventArgs(condition, register));
            }
        }

        private void WorkloadTreeView_DoubleClick(object sender, EventArgs e)
        {
            TreeListNode node = mWorkloadTreeView.FocusedNode;
            if (node == null)
            {
                return;
            }
            object id = node.GetValue("MetricClickThruID");
            if (id != null)
            {
                PerformMetricClick(Convert.ToInt32(id));
            }
        }
    }

    /// <summary>Feeds the my actions panel and passes its metric clicks on.</summary>
    public class MyActionsViewController
    {
        private readonly IMyActionsView mView;

        public MyActionsViewController(IMyActionsView view)
        {
            mView = view;
            if (mView != null)
            {
                mView.MetricClicked += delegate(object sender, MetricClickedEventArgs e)
                {
                    EventHandler<MetricClickedEventArgs> handler = MetricClicked;
                    if (handler != null)
                    {
                        handler(this, e);
                    }
                };
            }
        }

        public event EventHandler<MetricClickedEventArgs> MetricClicked;

        /// <summary>The metrics shown.</summary>
        public object Datasource
        {
            get { return mView != null ? mView.DataSource : null; }
            set
            {
                if (mView != null)
                {
                    mView.DataSource = value;
                }
            }
        }
    }
}
