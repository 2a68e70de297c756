// Stand-in for the host application's framework: the report renderer (a plain stand-in that shows what was asked).
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using OblaVo.Bacchus.BusinessObjects.Common;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;

namespace OblaVo.Bacchus.Common.Reporting
{
    /// <summary>What a report request asked for.</summary>
    public enum ReportAction
    {
        Print,
        Preview,
        PrintUI,
        PreviewUI,
        DesignUI
    }

    /// <summary>A rendered report: the request and the rows as text.</summary>
    public class ReportRequest
    {
        internal ReportRequest(ReportAction action, string title, ModuleKey moduleKey, int dataContext, string objectName,
            bool enableDesign, int[] ids, IList<string> columns, IList<string[]> rows)
        {
            Action = action;
            Title = title;
            ModuleKey = moduleKey;
            DataContext = dataContext;
            ObjectName = objectName;
            EnableDesign = enableDesign;
            IDs = ids ?? new int[0];
            Columns = columns;
            Rows = rows;
        }

        public ReportAction Action { get; private set; }
        public string Title { get; private set; }
        public ModuleKey ModuleKey { get; private set; }
        public int DataContext { get; private set; }
        public string ObjectName { get; private set; }
        public bool EnableDesign { get; private set; }
        public int[] IDs { get; private set; }
        public IList<string> Columns { get; private set; }
        public IList<string[]> Rows { get; private set; }

        /// <summary>The report as plain text: a heading and one tab-separated line per row.</summary>
        public string ToText()
        {
            StringBuilder text = new StringBuilder();
            text.AppendLine(string.Format(CultureInfo.InvariantCulture, "{0}: {1} ({2}, data context {3}{4})", Action, Title,
                ModuleKey, DataContext, ObjectName != null ? ", " + ObjectName : string.Empty));
            if (IDs.Length > 0)
            {
                text.AppendLine("IDs: " + string.Join(", ", Array.ConvertAll(IDs, i => i.ToString(CultureInfo.InvariantCulture))));
            }
            text.AppendLine(string.Join("\t", new List<string>(Columns).ToArray()));
            foreach (string[] row in Rows)
            {
                text.AppendLine(string.Join("\t", row));
            }
            return text.ToString();
        }
    }

    /// <summary>
    /// Renders reports of windows. Each request is turned into a ReportRequest (title, module, data
    /// context and the rows of the window's report data), kept in LastRequest, raised through
    /// ReportRequested, and shown in a report window unless ShowReports is false.
    /// </summary>
    public static class Reports
    {
        private static readonly List<ReportRequest> sHistory = new List<ReportRequest>();

        static Reports()
        {
            ShowReports = true;
        }

        /// <summary>Raised for every request, before it is shown.</summary>
        public static event EventHandler<ReportRequestEventArgs> ReportRequested;

        /// <summary>False keeps requests from opening a window (tests).</summary>
        public static bool ShowReports { get; set; }

        /// <summary>The last request, or null.</summary>
        public static ReportRequest LastRequest
        {
            get
            {
                lock (sHistory)
                {
                    return sHistory.Count > 0 ? sHistory[sHistory.Count - 1] : null;
                }
            }
        }

        /// <summary>Every request so far.</summary>
        public static IList<ReportRequest> History
        {
            get
            {
                lock (sHistory)
                {
                    return sHistory.ToArray();
                }
            }
        }

        public static ReportRequest Print(IReportDataProvider provider) { return Render(ReportAction.Print, provider); }
        public static ReportRequest Preview(IReportDataProvider provider) { return Render(ReportAction.Preview, provider); }
        public static ReportRequest PrintUI(IReportDataProvider provider) { return Render(ReportAction.PrintUI, provider); }
        public static ReportRequest PreviewUI(IReportDataProvider provider) { return Render(ReportAction.PreviewUI, provider); }
        public static ReportRequest DesignUI(IReportDataProvider provider) { return Render(ReportAction.DesignUI, provider); }

        /// <summary>Prints the report of the given objects (by ID) of a module.</summary>
        public static ReportRequest PrintUI(string title, ModuleKey moduleKey, int dataContext, string objectName, bool enableDesign, int[] ids)
        {
            List<string[]> rows = new List<string[]>();
            foreach (int id in ids ?? new int[0])
            {
                rows.Add(new[] { objectName, id.ToString(CultureInfo.InvariantCulture) });
            }
            return Handle(new ReportRequest(ReportAction.PrintUI, title, moduleKey, dataContext, objectName, enableDesign, ids,
                new[] { "Object", "ID" }, rows));
        }

        private static ReportRequest Render(ReportAction action, IReportDataProvider provider)
        {
            if (provider == null)
            {
                throw new ArgumentNullException("provider");
            }
            List<string> columns = new List<string>();
            List<string[]> rows = new List<string[]>();
            ITypedList data = provider.ReportData;
            if (data != null)
            {
                PropertyDescriptorCollection properties = data.GetItemProperties(null);
                foreach (PropertyDescriptor property in properties)
                {
                    columns.Add(property.DisplayName);
                }
                IEnumerable items = data as IEnumerable;
                if (items != null)
                {
                    foreach (object item in items)
                    {
                        string[] row = new string[properties.Count];
                        for (int i = 0; i < properties.Count; i++)
                        {
                            object value = item != null ? properties[i].GetValue(item) : null;
                            OblaVo.Bacchus.BusinessObjects.Core.IBacchusGenericBusinessBase record = value as OblaVo.Bacchus.BusinessObjects.Core.IBacchusGenericBusinessBase;
                            row[i] = record != null ? record.FriendlyName : Convert.ToString(value, CultureInfo.CurrentCulture);
                        }
                        rows.Add(row);
                    }
                }
            }
            return Handle(new ReportRequest(action, provider.Text, provider.ModuleKey, provider.DataContext, null,
                provider.EnableDesign, null, columns, rows));
        }

        private static ReportRequest Handle(ReportRequest request)
        {
            lock (sHistory)
            {
                sHistory.Add(request);
            }
            EventHandler<ReportRequestEventArgs> handler = ReportRequested;
            if (handler != null)
            {
                handler(null, new ReportRequestEventArgs(request));
            }
            if (ShowReports)
            {
                ShowReport(request);
            }
            return request;
        }

        private static void ShowReport(ReportRequest request)
        {
            Form form = new Form();
            form.Text = string.Format("{0} - {1}", request.Action, request.Title);
            form.Size = new Size(720, 480);
            form.StartPosition = FormStartPosition.CenterScreen;
            DataGridView grid = new DataGridView();
            grid.Dock = DockStyle.Fill;
            grid.ReadOnly = true;
            grid.AllowUserToAddRows = false;
            foreach (string column in request.Columns)
            {
                grid.Columns.Add(column, column);
            }
            if (request.Columns.Count > 0)
            {
                foreach (string[] row in request.Rows)
                {
                    grid.Rows.Add(row);
                }
            }
            Label heading = new Label();
            heading.Dock = DockStyle.Top;
            heading.AutoSize = false;
            heading.Height = 40;
            heading.Text = string.Format(CultureInfo.CurrentCulture, "{0} of '{1}' ({2}, data context {3}){4}: {5} row(s)",
                request.Action, request.Title, request.ModuleKey, request.DataContext,
                request.Action == ReportAction.DesignUI ? (request.EnableDesign ? ", design allowed" : ", design not allowed") : string.Empty,
                request.Rows.Count);
            form.Controls.Add(grid);
            form.Controls.Add(heading);
            form.Show();
        }
    }

    /// <summary>Carries a report request.</summary>
    public class ReportRequestEventArgs : EventArgs
    {
        public ReportRequestEventArgs(ReportRequest request)
        {
            Request = request;
        }

        public ReportRequest Request { get; private set; }
    }
}
