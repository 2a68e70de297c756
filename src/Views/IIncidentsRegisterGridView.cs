namespace OblaVo.Bacchus.Windows.Occurrences.Views
{
    using DevExpress.Data;

    /// <summary>
    /// Identifies each grid tab of the incidents register; the enum values are consecutive from
    /// zero in declaration order, so reordering changes them.
    /// </summary>
    public enum IncidentsRegisterGridViewTag
    {
        Incidents,
        Stages,
        Actions,
        Findings,
        TeamMembers,
        Attachments,
        Occurrences,
        Classifications,
        RiskAssessments,

        /// <summary>
        /// The main grid of a register, the first tab; the same value as Incidents, so a tag of
        /// another register's first tab compares equal to it.
        /// </summary>
        Main = Incidents
    }

    public delegate void ViewSelectionChangedHandler(object sender, SelectionChangedEventArgs e);
}
