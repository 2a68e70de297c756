using OblaVo.Bacchus.BusinessObjects.Occurrences;
using OblaVo.Bacchus.Common.Windows.Core;

namespace OblaVo.Bacchus.Windows.Occurrences.StageData
{
    /// <summary>
    /// Delegate for do visibility changed
    /// </summary>
    /// <param name="sender">sender - The Controller.</param>
    /// <param name="isVisible">The visible value.</param>
    public delegate void ViewVisibilityChangedEventHandler(object sender, bool isVisible);

    /// <summary>
    /// interface for stage data collection controllers
    /// </summary>
    public interface ISupportsStageDataView
    {
        #region Data


        /// <summary>
        /// The stage display option that this data view is tied to.
        /// </summary>
        StageDisplayOptions AssociatedDisplayValue { get; } 



        /// <summary>
        /// gets the view
        /// </summary>
        AppViewBase View { get; }
        #endregion

        #region names

        /// <summary>
        /// display name
        /// </summary>
        string DisplayName { get; }
        #endregion

        #region Visibility

        /// <summary>
        /// Does this override display option ?
        /// </summary>
        bool OverrideDisplayOptions { get; }
        #endregion

        #region commands
        /// <summary>
        /// add an item to the data collection
        /// </summary>
        void AddItem(object additionalData);
        #endregion
    }
}
