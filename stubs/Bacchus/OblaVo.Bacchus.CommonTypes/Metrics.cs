// Stand-in for the host application's framework: the "My Actions" metric counts a launchpad tile shows.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace OblaVo.Bacchus.CommonTypes
{
    /// <summary>A metric a user can click through to (grouped under GroupID/SubGroupID, -1 when not grouped).</summary>
    public class MetricClickThru
    {
        public MetricClickThru(int id, string name, int groupID, int subGroupID)
        {
            ID = id;
            Name = name;
            GroupID = groupID;
            SubGroupID = subGroupID;
        }

        public int ID { get; private set; }
        public string Name { get; private set; }
        public int GroupID { get; private set; }
        public int SubGroupID { get; private set; }
    }

    /// <summary>The click-through metrics by ID.</summary>
    public class MetricClickThruList : Collection<MetricClickThru>
    {
        /// <summary>The metric with the ID, or null.</summary>
        public MetricClickThru GetMetricClickThruByID(int id)
        {
            foreach (MetricClickThru metric in this)
            {
                if (metric.ID == id)
                {
                    return metric;
                }
            }
            return null;
        }
    }

    /// <summary>A counted metric: which click-through it belongs to and its count.</summary>
    public class TransformedNode
    {
        public TransformedNode(int metricClickThruID, string caption, int value)
        {
            MetricClickThruID = metricClickThruID;
            Caption = caption;
            Value = value;
        }

        public int MetricClickThruID { get; private set; }
        public string Caption { get; private set; }
        public int Value { get; set; }
    }

    /// <summary>The counted metrics of a module, with their click-through definitions.</summary>
    public class TransformedNodeList : List<TransformedNode>
    {
        private readonly MetricClickThruList mMetricClickThruList = new MetricClickThruList();

        public MetricClickThruList MetricClickThruList
        {
            get { return mMetricClickThruList; }
        }

        /// <summary>Sum of the counts of the ungrouped metrics.</summary>
        public int SumOfUngrouped()
        {
            int sum = 0;
            foreach (TransformedNode node in this)
            {
                MetricClickThru metric = mMetricClickThruList.GetMetricClickThruByID(node.MetricClickThruID);
                if (metric != null && metric.GroupID == -1 && metric.SubGroupID == -1)
                {
                    sum += node.Value;
                }
            }
            return sum;
        }
    }
}
