// Stand-in for the application's business objects: what a window gives the report renderer.
using System.ComponentModel;
using OblaVo.Bacchus.BusinessObjects.CommonTypes;

namespace OblaVo.Bacchus.BusinessObjects.Common
{
    /// <summary>A window that can be reported on: its data, data context and module.</summary>
    public interface IReportDataProvider
    {
        /// <summary>Which kind of data the report shows (register, form ...).</summary>
        int DataContext { get; }

        /// <summary>True when the user may design the report.</summary>
        bool EnableDesign { get; }

        ModuleKey ModuleKey { get; }

        /// <summary>The name of the module the data comes from.</summary>
        string ModuleName { get; }

        /// <summary>The rows to report, with their columns.</summary>
        ITypedList ReportData { get; }

        /// <summary>The window's title.</summary>
        string Text { get; }
    }
}
