using OblaVo.Bacchus.Common.Windows.ListDetails;

namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    /// <summary>
    ///  Represents a list view whose commands can be enabled or disabled.
    /// </summary>
    public interface IFormManagementView : IListView
    {
        /// <summary>
        /// Enables or disables the commands of the whole form together.
        /// </summary>
        void EnableCommands();
        void DisableCommands();
    }
}
