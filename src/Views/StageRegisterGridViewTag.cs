/*
 * Tags that identify the grids of a stage register.
 */
namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    public enum StageRegisterGridViewTag
    {
        /// <summary>
        /// Stages is zero here, but one in IncidentsRegisterGridViewTag.
        /// </summary>
        Stages,
        Actions,
        Findings,
        TeamMembers
    }
}
