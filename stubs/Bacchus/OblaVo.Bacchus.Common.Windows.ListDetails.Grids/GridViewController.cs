// Stand-in for the host application's framework: the controller of one register grid view.
using System;
using System.Collections;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Common.Windows.ListDetails.Grids
{
    /// <summary>
    /// Drives a register grid view: hooks its master-detail, sort, layout and double-click events
    /// while initialised and answers them through overridable handlers. By default a master row has
    /// one relation, named mRelationName, whose rows are the list property of that name.
    /// </summary>
    public class GridViewController
    {
        protected IGridView mGridView;
        protected string mRelationName = string.Empty;
        private bool mInitialised;

        public GridViewController(IGridView gridView)
        {
            mGridView = gridView;
        }

        /// <summary>Raised when a row of the view is double-clicked.</summary>
        public event GridDoubleClickedEventHandler GridDoubleClicked;

        /// <summary>The grid view the controller drives.</summary>
        public IGridView GridView
        {
            get { return mGridView; }
        }

        /// <summary>The name of the relation of the master rows.</summary>
        public string RelationName
        {
            get { return mRelationName; }
        }

        public bool IsInitialised
        {
            get { return mInitialised; }
        }

        public int DataRowCount
        {
            get { return mGridView.DataRowCount; }
        }

        /// <summary>Starts handling the view's events.</summary>
        public virtual void Initialise()
        {
            if (mInitialised || mGridView == null)
            {
                return;
            }
            mInitialised = true;
            mGridView.MasterRowGetRelationCount += GetMasterDetailRowRelationCount;
            mGridView.MasterRowGetRelationName += GetMasterDetailRelationName;
            mGridView.MasterRowEmpty += IsMasterDetailRowEmpty;
            mGridView.MasterRowGetChildList += GetMasterDetailChildList;
            mGridView.MasterRowExpanding += HandleMasterDetailGetCanExpandRow;
            mGridView.CustomColumnSort += HandleCustomColumnSort;
            mGridView.LayoutUpgrade += HandleLayoutUpgrade;
            mGridView.DoubleClicked += HandleDoubleClicked;
        }

        /// <summary>Stops handling the view's events.</summary>
        public virtual void Uninitialise()
        {
            if (!mInitialised)
            {
                return;
            }
            mInitialised = false;
            mGridView.MasterRowGetRelationCount -= GetMasterDetailRowRelationCount;
            mGridView.MasterRowGetRelationName -= GetMasterDetailRelationName;
            mGridView.MasterRowEmpty -= IsMasterDetailRowEmpty;
            mGridView.MasterRowGetChildList -= GetMasterDetailChildList;
            mGridView.MasterRowExpanding -= HandleMasterDetailGetCanExpandRow;
            mGridView.CustomColumnSort -= HandleCustomColumnSort;
            mGridView.LayoutUpgrade -= HandleLayoutUpgrade;
            mGridView.DoubleClicked -= HandleDoubleClicked;
        }

        public void SelectAll()
        {
            mGridView.SelectAll();
        }

        public void ClearSelection()
        {
            mGridView.ClearSelection();
        }

        public void SelectDefaultRow()
        {
            mGridView.SelectDefaultRow();
        }

        public void CustomizeColumns()
        {
            mGridView.CustomizeColumns();
        }

        public void ShowNestedView(int relationIndex, bool enable, bool expandAll)
        {
            mGridView.ShowNestedView(relationIndex, enable, expandAll);
        }

        public bool IsNestedViewEnabled(int relationIndex)
        {
            return mGridView.IsNestedViewEnabled(relationIndex);
        }

        /// <summary>The number of relations of a master row: one when a relation name is set.</summary>
        protected virtual void GetMasterDetailRowRelationCount(object sender, MasterRowGetRelationCountEventArgs e)
        {
            e.RelationCount = string.IsNullOrEmpty(mRelationName) ? 0 : 1;
        }

        /// <summary>The name of a relation: mRelationName.</summary>
        protected virtual void GetMasterDetailRelationName(object sender, MasterRowGetRelationNameEventArgs e)
        {
            e.RelationName = e.RelationIndex == 0 ? mRelationName : string.Empty;
        }

        /// <summary>A master row is empty when its relation list has no rows.</summary>
        protected virtual void IsMasterDetailRowEmpty(object sender, MasterRowEmptyEventArgs e)
        {
            IList list = GetRelationList(e.RowHandle, e.RelationIndex);
            e.IsEmpty = list == null || list.Count == 0;
        }

        /// <summary>The rows of a relation: the master row's list property named by the relation.</summary>
        protected virtual void GetMasterDetailChildList(object sender, MasterRowGetChildListEventArgs e)
        {
            e.ChildList = GetRelationList(e.RowHandle, e.RelationIndex);
        }

        /// <summary>A master row can be expanded when its relation has rows.</summary>
        protected virtual void HandleMasterDetailGetCanExpandRow(object sender, MasterRowCanExpandEventArgs e)
        {
            IList list = GetRelationList(e.RowHandle, e.RelationIndex);
            e.Allow = list != null && list.Count > 0;
        }

        /// <summary>Sorts a custom-sorted column by comparing its values (numbers by value, text ignoring case).</summary>
        protected virtual void HandleCustomColumnSort(object sender, CustomColumnSortEventArgs e)
        {
            e.Result = CompareValues(e.Value1, e.Value2);
            e.Handled = true;
        }

        /// <summary>Called after a saved layout of an older version was restored.</summary>
        protected virtual void HandleLayoutUpgrade(object sender, LayoutUpgradeEventArgs e)
        {
            if (string.IsNullOrEmpty(e.PreviousVersion))
            {
                mGridView.AllowOnlyOneMasterRowExpanded = true;
            }
        }

        /// <summary>Raises GridDoubleClicked.</summary>
        protected virtual void HandleDoubleClicked(object sender, DoubleClickEventArgs e)
        {
            GridDoubleClickedEventHandler handler = GridDoubleClicked;
            if (handler != null)
            {
                handler(this, e);
            }
        }

        private IList GetRelationList(int rowHandle, int relationIndex)
        {
            if (relationIndex != 0 || string.IsNullOrEmpty(mRelationName) || rowHandle < 0)
            {
                return null;
            }
            object row = mGridView.GetRow(rowHandle);
            if (row == null)
            {
                return null;
            }
            System.Reflection.PropertyInfo property = row.GetType().GetProperty(mRelationName);
            return property != null ? property.GetValue(row, null) as IList : null;
        }

        /// <summary>Compares two cell values: numbers and dates by value, text numerically where possible.</summary>
        internal static int CompareValues(object value1, object value2)
        {
            if (value1 == null || value1 is DBNull)
            {
                return value2 == null || value2 is DBNull ? 0 : -1;
            }
            if (value2 == null || value2 is DBNull)
            {
                return 1;
            }
            string text1 = value1 as string;
            string text2 = value2 as string;
            if (text1 != null && text2 != null)
            {
                return NumericTextComparer.Compare(text1, text2);
            }
            IComparable comparable = value1 as IComparable;
            if (comparable != null && value1.GetType() == value2.GetType())
            {
                return comparable.CompareTo(value2);
            }
            return string.Compare(Convert.ToString(value1), Convert.ToString(value2), StringComparison.CurrentCultureIgnoreCase);
        }
    }

    /// <summary>Compares texts so that runs of digits compare by value ("2" before "10").</summary>
    internal static class NumericTextComparer
    {
        public static int Compare(string x, string y)
        {
            int i = 0;
            int j = 0;
            while (i < x.Length && j < y.Length)
            {
                if (char.IsDigit(x[i]) && char.IsDigit(y[j]))
                {
                    int si = i;
                    int sj = j;
                    while (i < x.Length && char.IsDigit(x[i]))
                    {
                        i++;
                    }
                    while (j < y.Length && char.IsDigit(y[j]))
                    {
                        j++;
                    }
                    string a = x.Substring(si, i - si).TrimStart('0');
                    string b = y.Substring(sj, j - sj).TrimStart('0');
                    if (a.Length != b.Length)
                    {
                        return a.Length.CompareTo(b.Length);
                    }
                    int c = string.CompareOrdinal(a, b);
                    if (c != 0)
                    {
                        return c;
                    }
                }
                else
                {
                    int c = char.ToUpperInvariant(x[i]).CompareTo(char.ToUpperInvariant(y[j]));
                    if (c != 0)
                    {
                        return c;
                    }
                    i++;
                    j++;
                }
            }
            return (x.Length - i).CompareTo(y.Length - j);
        }
    }
}
