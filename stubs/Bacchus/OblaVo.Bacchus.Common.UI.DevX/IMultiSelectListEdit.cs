// Stand-in for the host application's framework: an editor that picks several items of a list.
using System.Collections;

namespace OblaVo.Bacchus.Common.UI.DevX
{
    /// <summary>An editor whose value is several items chosen from DataSource, shown in columns.</summary>
    public interface IMultiSelectListEdit
    {
        IList DataSource { get; set; }

        /// <summary>The hint shown over the editor.</summary>
        string ToolTip { get; set; }

        /// <summary>Adds a column showing the member of the items.</summary>
        void AddColumn(string caption, string fieldName);
    }
}
