// Stand-in for the host application's filter controls: the events of the filter panes and the advanced search.
using System;
using System.Windows.Forms;
using OblaVo.Filters.Conditions;

namespace OblaVo.Filters.Controls
{
    /// <summary>A condition built by a filter pane.</summary>
    public class FilterEventArgs : EventArgs
    {
        public FilterEventArgs(Condition condition)
        {
            Condition = condition;
        }

        public Condition Condition { get; private set; }
    }

    public delegate void FilterEventHandler(object sender, FilterEventArgs e);

    public delegate void SearchClickedEventHandler(object sender, FilterEventArgs e);

    public delegate void AdvancedLinkClickedEventHandler(object sender, FilterEventArgs e);

    /// <summary>Asks for the help of the advanced search.</summary>
    public delegate void FilterHelpRequestedHandler(object sender, EventArgs e);

    /// <summary>The editor the advanced search made for a field's value (handlers may adjust or replace it).</summary>
    public class GetEditorEventArgs : EventArgs
    {
        public GetEditorEventArgs(string fieldName, Control editor)
        {
            FieldName = fieldName;
            Editor = editor;
        }

        public string FieldName { get; private set; }

        public Control Editor { get; set; }
    }

    public delegate void GetEditorEventHandler(SimpleFilter sender, GetEditorEventArgs e);

    /// <summary>Named date ranges (flags, so a filter can offer several).</summary>
    [Flags]
    public enum DatePeriod : long
    {
        None = 0,
        Today = 1L << 0,
        Yesterday = 1L << 1,
        Last7Days = 1L << 2,
        Last14Days = 1L << 3,
        Last30Days = 1L << 4,
        Last60Days = 1L << 5,
        Last90Days = 1L << 6,
        Last180Days = 1L << 7,
        Last365Days = 1L << 8,
        Last730Days = 1L << 9,
        WorkingWeek = 1L << 10,
        CurrentWeek = 1L << 11,
        LastWeek = 1L << 12,
        NextWeek = 1L << 13,
        ThisMonth = 1L << 14,
        CurrentMonth = ThisMonth,
        LastMonth = 1L << 15,
        NextMonth = 1L << 16,
        ThisQuarter = 1L << 17,
        CurrentQuarter = ThisQuarter,
        Q1 = 1L << 18,
        Q2 = 1L << 19,
        Q3 = 1L << 20,
        Q4 = 1L << 21,
        ThisYear = 1L << 22,
        CurrentYear = ThisYear,
        LastYear = 1L << 23,
        Now = 1L << 24,
        Past = 1L << 25,
        Next = 1L << 26,
        Day = 1L << 27,
        Week = 1L << 28,
        Month = 1L << 29,
        Year = 1L << 30,
        DaysAgo = 1L << 31,
        WeeksAgo = 1L << 32,
        MonthsAgo = 1L << 33,
        QuartersAgo = 1L << 34,
        YearsAgo = 1L << 35,
        NextDays = 1L << 36,
        NextWeeks = 1L << 37,
        NextMonths = 1L << 38,
        NextQuarters = 1L << 39,
        NextYears = 1L << 40,
        All = (1L << 41) - 1
    }

    /// <summary>The first and last day of the named date ranges.</summary>
    public static class DatePeriods
    {
        /// <summary>The range of a period relative to today (null for the relative-unit members).</summary>
        public static bool TryGetRange(DatePeriod period, DateTime today, out DateTime from, out DateTime to)
        {
            today = today.Date;
            from = today;
            to = today;
            int quarterStartMonth = ((today.Month - 1) / 3) * 3 + 1;
            int weekOffset = ((int)today.DayOfWeek + 6) % 7;
            switch (period)
            {
                case DatePeriod.Today: return true;
                case DatePeriod.Yesterday: from = to = today.AddDays(-1); return true;
                case DatePeriod.Last7Days: from = today.AddDays(-6); return true;
                case DatePeriod.Last14Days: from = today.AddDays(-13); return true;
                case DatePeriod.Last30Days: from = today.AddDays(-29); return true;
                case DatePeriod.Last60Days: from = today.AddDays(-59); return true;
                case DatePeriod.Last90Days: from = today.AddDays(-89); return true;
                case DatePeriod.Last180Days: from = today.AddDays(-179); return true;
                case DatePeriod.Last365Days: from = today.AddDays(-364); return true;
                case DatePeriod.Last730Days: from = today.AddDays(-729); return true;
                case DatePeriod.WorkingWeek: from = today.AddDays(-weekOffset); to = from.AddDays(4); return true;
                case DatePeriod.CurrentWeek: from = today.AddDays(-weekOffset); to = from.AddDays(6); return true;
                case DatePeriod.LastWeek: from = today.AddDays(-weekOffset - 7); to = from.AddDays(6); return true;
                case DatePeriod.NextWeek: from = today.AddDays(-weekOffset + 7); to = from.AddDays(6); return true;
                case DatePeriod.ThisMonth: from = new DateTime(today.Year, today.Month, 1); to = from.AddMonths(1).AddDays(-1); return true;
                case DatePeriod.LastMonth: from = new DateTime(today.Year, today.Month, 1).AddMonths(-1); to = from.AddMonths(1).AddDays(-1); return true;
                case DatePeriod.NextMonth: from = new DateTime(today.Year, today.Month, 1).AddMonths(1); to = from.AddMonths(1).AddDays(-1); return true;
                case DatePeriod.ThisQuarter: from = new DateTime(today.Year, quarterStartMonth, 1); to = from.AddMonths(3).AddDays(-1); return true;
                case DatePeriod.Q1: from = new DateTime(today.Year, 1, 1); to = from.AddMonths(3).AddDays(-1); return true;
                case DatePeriod.Q2: from = new DateTime(today.Year, 4, 1); to = from.AddMonths(3).AddDays(-1); return true;
                case DatePeriod.Q3: from = new DateTime(today.Year, 7, 1); to = from.AddMonths(3).AddDays(-1); return true;
                case DatePeriod.Q4: from = new DateTime(today.Year, 10, 1); to = from.AddMonths(3).AddDays(-1); return true;
                case DatePeriod.ThisYear: from = new DateTime(today.Year, 1, 1); to = new DateTime(today.Year, 12, 31); return true;
                case DatePeriod.LastYear: from = new DateTime(today.Year - 1, 1, 1); to = new DateTime(today.Year - 1, 12, 31); return true;
                default: return false;
            }
        }

        /// <summary>The text of a period ("Last 7 Days").</summary>
        public static string Describe(DatePeriod period)
        {
            string name = period.ToString();
            System.Text.StringBuilder text = new System.Text.StringBuilder();
            for (int i = 0; i < name.Length; i++)
            {
                if (i > 0 && (char.IsUpper(name[i]) || (char.IsDigit(name[i]) && !char.IsDigit(name[i - 1]) && name[i - 1] != 'Q')))
                {
                    text.Append(' ');
                }
                text.Append(name[i]);
            }
            return text.ToString();
        }
    }
}
