// Stand-in for the host application's controls: the "status" filter (open or completed) of stage and action lists.
using System;
using DevExpress.XtraEditors;
using OblaVo.Filters.Conditions;
using OblaVo.Filters.Controls;

namespace OblaVo.Bacchus.Windows.OccurrencesControls
{
    /// <summary>The status choices of a completed-date filter: Open (0) and Completed (1).</summary>
    [Serializable]
    public class CompletedNameValueList : Csla.NameValueListBase<string, int>
    {
        public const int Open = 0;
        public const int Completed = 1;

        private CompletedNameValueList()
        {
            IsReadOnly = false;
            Add(new NameValuePair("Open", Open));
            Add(new NameValuePair("Completed", Completed));
            IsReadOnly = true;
        }

        /// <summary>The list of status choices.</summary>
        public static CompletedNameValueList GetCompletedNameValueList()
        {
            return new CompletedNameValueList();
        }
    }

    /// <summary>
    /// Filters records by whether their completion date is set: Completed gives "date is set",
    /// Open gives "date is not set" (on ConditionAddition, else FieldName).
    /// </summary>
    public class CompletedDateFilter : LookupFilterControl
    {
        private readonly LookUpEdit mEdit = new LookUpEdit();

        public CompletedDateFilter()
        {
            DisplayMember = "Key";
            ValueMember = "Value";
            HookEditor();
        }

        public override LookUpEditBase Editor2
        {
            get { return mEdit; }
        }

        protected override Condition BuildCondition()
        {
            object value = Value;
            string field = string.IsNullOrEmpty(ConditionAddition) ? FieldName : ConditionAddition;
            if (value == null || string.IsNullOrEmpty(field))
            {
                return null;
            }
            bool completed = Convert.ToInt32(value) == CompletedNameValueList.Completed;
            SimpleCondition condition = new SimpleCondition(field, completed ? Operator.IsNotNull : Operator.IsNull);
            condition.Description = Describe(mEdit.Text);
            return condition;
        }

        protected override void ApplyCondition(Condition condition)
        {
            SimpleCondition simple = condition as SimpleCondition;
            string field = string.IsNullOrEmpty(ConditionAddition) ? FieldName : ConditionAddition;
            if (simple != null && simple.FieldName == field)
            {
                mEdit.EditValue = simple.Code == Operator.IsNotNull ? CompletedNameValueList.Completed : CompletedNameValueList.Open;
            }
        }
    }
}
