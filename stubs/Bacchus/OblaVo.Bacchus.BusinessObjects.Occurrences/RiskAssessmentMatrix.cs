// Stand-in for the application's business objects: risk assessment matrices (X and Y values, results, the cells that map them).
using System;
using System.Collections.Generic;
using System.Data;
using OblaVo.Bacchus.BusinessObjects.Core;
using OblaVo.Filters.Conditions;

namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>A matrix: the result of each pair of X (likelihood) and Y (severity) values.</summary>
    [Serializable]
    public class RiskAssessmentMatrix : BacchusBusinessBase<RiskAssessmentMatrix>
    {
        private string mName = String.Empty;
        private string mDescription = String.Empty;
        private string mXAxisTitle = "Likelihood";
        private string mYAxisTitle = "Severity";
        private MatrixXValuesCollection mXValues = new MatrixXValuesCollection();
        private MatrixYValuesCollection mYValues = new MatrixYValuesCollection();
        private MatrixResultsCollection mResults = new MatrixResultsCollection();
        private MatrixCellsCollection mCells = new MatrixCellsCollection();

        protected RiskAssessmentMatrix()
        {
            AdoptChild(mXValues);
            AdoptChild(mYValues);
            AdoptChild(mResults);
        }

        public static RiskAssessmentMatrix NewRiskAssessmentMatrix()
        {
            return CreateChecked();
        }

        /// <summary>A new 3 x 3 matrix (low/medium/high) to start from.</summary>
        public static RiskAssessmentMatrix GetDefaultRiskAssessmentMatrix()
        {
            RiskAssessmentMatrix matrix = NewRiskAssessmentMatrix();
            string[] levels = { "Low", "Medium", "High" };
            List<MatrixResult> results = new List<MatrixResult>();
            foreach (string level in levels)
            {
                MatrixXValue x = matrix.mXValues.AddNew(level);
                MatrixYValue y = matrix.mYValues.AddNew(level);
                MatrixResult result = MatrixResult.NewMatrixResult();
                result.Name = level;
                matrix.mResults.Add(result);
                results.Add(result);
            }
            for (int xi = 0; xi < levels.Length; xi++)
            {
                for (int yi = 0; yi < levels.Length; yi++)
                {
                    matrix.mCells.Set(matrix.mXValues[xi].TempID, matrix.mYValues[yi].TempID, results[Math.Min(2, (xi + yi + 1) / 2)].TempID);
                }
            }
            matrix.ValidationRules.CheckRules();
            return matrix;
        }

        public static RiskAssessmentMatrix GetRiskAssessmentMatrix(int id)
        {
            return FetchByID(id);
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Name", "A matrix needs a name.");
            AddRule("Name", () => !FetchAllFromStore().Exists(m => m.ID != ID && String.Equals(m.Name, mName, StringComparison.OrdinalIgnoreCase)), "Another matrix has this name.");
        }

        public override string FriendlyName
        {
            get { return mName; }
        }

        public string Name
        {
            get { return mName; }
            set { SetField(ref mName, value); }
        }

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }

        public string XAxisTitle
        {
            get { return mXAxisTitle; }
            set { SetField(ref mXAxisTitle, value); }
        }

        public string YAxisTitle
        {
            get { return mYAxisTitle; }
            set { SetField(ref mYAxisTitle, value); }
        }

        public MatrixXValuesCollection MatrixXValuesCollection
        {
            get { return mXValues; }
        }

        public MatrixYValuesCollection MatrixYValuesCollection
        {
            get { return mYValues; }
        }

        public MatrixResultsCollection MatrixResultsCollection
        {
            get { return mResults; }
        }

        public MatrixCellsCollection MatrixCellsCollection
        {
            get { return mCells; }
        }

        /// <summary>
        /// The matrix as a table: one row per Y value (in order), one column per X value named by it,
        /// each cell the TempID of the result; editing a cell changes the matrix.
        /// </summary>
        public DataTable BindableMatrix
        {
            get
            {
                DataTable table = new DataTable("Matrix");
                List<MatrixXValue> xs = mXValues.InOrder();
                List<MatrixYValue> ys = mYValues.InOrder();
                foreach (MatrixXValue x in xs)
                {
                    table.Columns.Add(x.Name, typeof(int));
                }
                foreach (MatrixYValue y in ys)
                {
                    DataRow row = table.NewRow();
                    foreach (MatrixXValue x in xs)
                    {
                        MatrixCell cell = mCells.ItemByPosition(x.TempID, y.TempID);
                        row[x.Name] = cell == null ? (object)DBNull.Value : cell.MatrixResultID;
                    }
                    table.Rows.Add(row);
                }
                table.AcceptChanges();
                table.ColumnChanged += delegate(object sender, DataColumnChangeEventArgs e)
                {
                    int rowIndex = table.Rows.IndexOf(e.Row);
                    int colIndex = e.Column.Ordinal;
                    if (rowIndex < 0 || rowIndex >= ys.Count || colIndex >= xs.Count)
                    {
                        return;
                    }
                    if (e.ProposedValue == null || e.ProposedValue is DBNull)
                    {
                        mCells.Clear(xs[colIndex].TempID, ys[rowIndex].TempID);
                    }
                    else
                    {
                        mCells.Set(xs[colIndex].TempID, ys[rowIndex].TempID, Convert.ToInt32(e.ProposedValue));
                    }
                    MarkDirty();
                };
                return table;
            }
        }

        public override bool IsDirty
        {
            get { return base.IsDirty || mXValues.IsDirty || mYValues.IsDirty || mResults.IsDirty; }
        }

        public override bool IsValid
        {
            get { return base.IsValid && mXValues.IsValid && mYValues.IsValid && mResults.IsValid; }
        }

        /// <summary>After the values got IDs, the cells refer to them by ID (their TempIDs become the IDs).</summary>
        public override void AcceptSaved()
        {
            foreach (MatrixXValue x in mXValues)
            {
                mCells.RemapX(x.TempID, x.ID);
                x.TempID = x.ID;
            }
            foreach (MatrixYValue y in mYValues)
            {
                mCells.RemapY(y.TempID, y.ID);
                y.TempID = y.ID;
            }
            foreach (MatrixResult result in mResults)
            {
                mCells.RemapResult(result.TempID, result.ID);
                result.TempID = result.ID;
            }
            mCells.RemoveOrphans(mXValues, mYValues, mResults);
            base.AcceptSaved();
        }
    }

    /// <summary>An X or Y value of a matrix.</summary>
    [Serializable]
    public abstract class MatrixValueBase<T> : BacchusBusinessBase<T> where T : MatrixValueBase<T>
    {
        private static int mNextTempID = -1000;
        private string mName = String.Empty;
        private string mDescription = String.Empty;
        private int mSortOrder;
        private int mTempID;

        protected MatrixValueBase()
        {
            MarkAsChild();
            mTempID = System.Threading.Interlocked.Decrement(ref mNextTempID);
        }

        protected override void AddBusinessRules()
        {
            AddRequiredRule("Name", "A value needs a name.");
        }

        public override string FriendlyName
        {
            get { return mName; }
        }

        public string Name
        {
            get { return mName; }
            set { SetField(ref mName, value); }
        }

        public string Description
        {
            get { return mDescription; }
            set { SetField(ref mDescription, value); }
        }

        public int SortOrder
        {
            get { return mSortOrder; }
            set { SetField(ref mSortOrder, value); }
        }

        /// <summary>The key cells use (negative until saved, then the ID).</summary>
        public int TempID
        {
            get { return mTempID; }
            set { mTempID = value; }
        }
    }

    /// <summary>An X (likelihood) value.</summary>
    [Serializable]
    public class MatrixXValue : MatrixValueBase<MatrixXValue>
    {
        public static MatrixXValue NewMatrixXValue()
        {
            return new MatrixXValue();
        }
    }

    /// <summary>A Y (severity) value.</summary>
    [Serializable]
    public class MatrixYValue : MatrixValueBase<MatrixYValue>
    {
        public static MatrixYValue NewMatrixYValue()
        {
            return new MatrixYValue();
        }
    }

    /// <summary>A result (risk level) of a matrix.</summary>
    [Serializable]
    public class MatrixResult : MatrixValueBase<MatrixResult>
    {
        private int mDefaultActionID = -1;

        public static MatrixResult NewMatrixResult()
        {
            return new MatrixResult();
        }

        /// <summary>The action the result suggests, -1 when none.</summary>
        public int DefaultActionID
        {
            get { return mDefaultActionID; }
            set { SetField(ref mDefaultActionID, value); }
        }
    }

    /// <summary>Values of a matrix axis.</summary>
    [Serializable]
    public abstract class MatrixValuesCollectionBase<T, C> : BacchusBusinessListBase<T, C>
        where T : MatrixValuesCollectionBase<T, C>
        where C : MatrixValueBase<C>
    {
        protected MatrixValuesCollectionBase()
        {
            MarkAsChild();
        }

        /// <summary>The sort order for a value added at the end.</summary>
        public int NextSortOrder
        {
            get
            {
                int max = 0;
                foreach (C item in this)
                {
                    max = Math.Max(max, item.SortOrder);
                }
                return max + 1;
            }
        }

        public C ItemByName(string name)
        {
            foreach (C item in this)
            {
                if (String.Equals(item.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return item;
                }
            }
            return null;
        }

        public C ItemByTempID(int tempID)
        {
            foreach (C item in this)
            {
                if (item.TempID == tempID)
                {
                    return item;
                }
            }
            return null;
        }

        public C ItemByID(int id)
        {
            return FindByID(id);
        }

        /// <summary>The values by sort order.</summary>
        public List<C> InOrder()
        {
            List<C> items = new List<C>(this);
            items.Sort((a, b) => a.SortOrder.CompareTo(b.SortOrder));
            return items;
        }
    }

    /// <summary>The X values of a matrix.</summary>
    [Serializable]
    public class MatrixXValuesCollection : MatrixValuesCollectionBase<MatrixXValuesCollection, MatrixXValue>
    {
        internal MatrixXValue AddNew(string name)
        {
            MatrixXValue value = MatrixXValue.NewMatrixXValue();
            value.Name = name;
            value.SortOrder = NextSortOrder;
            Add(value);
            return value;
        }
    }

    /// <summary>The Y values of a matrix.</summary>
    [Serializable]
    public class MatrixYValuesCollection : MatrixValuesCollectionBase<MatrixYValuesCollection, MatrixYValue>
    {
        internal MatrixYValue AddNew(string name)
        {
            MatrixYValue value = MatrixYValue.NewMatrixYValue();
            value.Name = name;
            value.SortOrder = NextSortOrder;
            Add(value);
            return value;
        }
    }

    /// <summary>The results of a matrix.</summary>
    [Serializable]
    public class MatrixResultsCollection : MatrixValuesCollectionBase<MatrixResultsCollection, MatrixResult>
    {
    }

    /// <summary>The result of one X/Y pair.</summary>
    [Serializable]
    public class MatrixCell
    {
        public int XValueID { get; internal set; }
        public int YValueID { get; internal set; }

        /// <summary>The TempID (ID once saved) of the result.</summary>
        public int MatrixResultID { get; internal set; }
    }

    /// <summary>The cells of a matrix.</summary>
    [Serializable]
    public class MatrixCellsCollection : List<MatrixCell>
    {
        /// <summary>The cell of the X and Y values (by TempID or ID), or null.</summary>
        public MatrixCell ItemByPosition(int xValueID, int yValueID)
        {
            return Find(c => c.XValueID == xValueID && c.YValueID == yValueID);
        }

        internal void Set(int x, int y, int result)
        {
            MatrixCell cell = ItemByPosition(x, y);
            if (cell == null)
            {
                cell = new MatrixCell { XValueID = x, YValueID = y };
                Add(cell);
            }
            cell.MatrixResultID = result;
        }

        internal void Clear(int x, int y)
        {
            RemoveAll(c => c.XValueID == x && c.YValueID == y);
        }

        internal void RemapX(int from, int to)
        {
            ForEach(c => { if (c.XValueID == from) c.XValueID = to; });
        }

        internal void RemapY(int from, int to)
        {
            ForEach(c => { if (c.YValueID == from) c.YValueID = to; });
        }

        internal void RemapResult(int from, int to)
        {
            ForEach(c => { if (c.MatrixResultID == from) c.MatrixResultID = to; });
        }

        internal void RemoveOrphans(MatrixXValuesCollection xs, MatrixYValuesCollection ys, MatrixResultsCollection results)
        {
            RemoveAll(c => xs.ItemByTempID(c.XValueID) == null || ys.ItemByTempID(c.YValueID) == null || results.ItemByTempID(c.MatrixResultID) == null);
        }
    }

    /// <summary>The matrices (list form rows and lookup of matrices by name).</summary>
    [Serializable]
    public class RiskAssessmentMatrixList : BacchusBusinessListBase<RiskAssessmentMatrixList, RiskAssessmentMatrix>, IBacchusRootListBase
    {
        [field: NonSerialized]
        public event EventHandler DataLoaded;

        private RiskAssessmentMatrixList()
        {
        }

        public static RiskAssessmentMatrixList NewRiskAssessmentMatrixList()
        {
            return new RiskAssessmentMatrixList();
        }

        public static RiskAssessmentMatrixList GetRiskAssessmentMatrixList()
        {
            return GetRiskAssessmentMatrixList(null);
        }

        public static RiskAssessmentMatrixList GetRiskAssessmentMatrixList(Condition condition)
        {
            RiskAssessmentMatrixList list = new RiskAssessmentMatrixList();
            List<RiskAssessmentMatrix> matrices = RiskAssessmentMatrix.FetchAllFromStore().FindAll(m => condition == null || condition.Evaluate(m));
            matrices.Sort((a, b) => String.Compare(a.Name, b.Name, StringComparison.CurrentCultureIgnoreCase));
            list.Load(matrices);
            return list;
        }

        /// <summary>A page of the matrices that meet the condition.</summary>
        public static RiskAssessmentMatrixList PageRiskAssessmentMatrixList(Condition condition, int pageIndex, int pageSize)
        {
            RiskAssessmentMatrixList all = GetRiskAssessmentMatrixList(condition);
            RiskAssessmentMatrixList page = new RiskAssessmentMatrixList();
            List<RiskAssessmentMatrix> items = new List<RiskAssessmentMatrix>();
            for (int i = pageIndex * pageSize; i < all.Count && (pageSize <= 0 || i < (pageIndex + 1) * pageSize); i++)
            {
                items.Add(all[i]);
            }
            page.Load(items);
            return page;
        }

        /// <summary>The ID of the matrix with the name, -1 when none.</summary>
        public int FindIDByName(string name)
        {
            foreach (RiskAssessmentMatrix matrix in this)
            {
                if (String.Equals(matrix.Name, name, StringComparison.OrdinalIgnoreCase))
                {
                    return matrix.ID;
                }
            }
            return -1;
        }

        /// <summary>Adds the rows of a fetched page (not those already there) and raises DataLoaded.</summary>
        public void ApplyList(RiskAssessmentMatrixList fetched)
        {
            Load(new List<RiskAssessmentMatrix>(fetched).FindAll(item => FindByID(item.ID) == null));
            EventHandler handler = DataLoaded;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }
}
