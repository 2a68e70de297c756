namespace OblaVo.Garnoro.Windows.Occurrences.Views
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
        RiskAssessments
    }

    public delegate void ViewSelectionChangedHandler(object sender, SelectionChangedEventArgs e);
}
