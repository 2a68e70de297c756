// Stand-in for DevExpress Data: sort order, unbound column and summary kinds, and the selection-changed event.
using System;
using System.ComponentModel;

namespace DevExpress.Data
{
    /// <summary>The sort direction of a column.</summary>
    public enum ColumnSortOrder
    {
        None,
        Ascending,
        Descending
    }

    /// <summary>The value type of a column that is not bound to a data field.</summary>
    public enum UnboundColumnType
    {
        Bound,
        Integer,
        Decimal,
        DateTime,
        String,
        Boolean,
        Object
    }

    /// <summary>The aggregate a summary computes.</summary>
    public enum SummaryItemType
    {
        Sum,
        Min,
        Max,
        Count,
        Average,
        Custom,
        None
    }

    /// <summary>Data of a SelectionChanged event: what happened and to which row.</summary>
    public class SelectionChangedEventArgs : EventArgs
    {
        private readonly CollectionChangeAction mAction;
        private readonly int mControllerRow;

        /// <summary>A general change of the selection (Refresh, no particular row).</summary>
        public SelectionChangedEventArgs() : this(CollectionChangeAction.Refresh, int.MinValue)
        {
        }

        public SelectionChangedEventArgs(CollectionChangeAction action, int controllerRow)
        {
            mAction = action;
            mControllerRow = controllerRow;
        }

        /// <summary>Add, Remove or Refresh.</summary>
        public CollectionChangeAction Action
        {
            get { return mAction; }
        }

        /// <summary>The row handle added or removed (int.MinValue for a general change).</summary>
        public int ControllerRow
        {
            get { return mControllerRow; }
        }
    }

    public delegate void SelectionChangedEventHandler(object sender, SelectionChangedEventArgs e);
}
