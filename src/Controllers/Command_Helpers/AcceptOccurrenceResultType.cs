namespace OblaVo.Bacchus.Windows.Occurrences.Controllers.Command_Helpers
{
    /// <summary>
    /// The choices of the accept occurrence dialog, as its ResultType reports them: 0 makes the
    /// occurrences the basis of a new incident, 1 adds them to an incident the user specified and
    /// 2 adds them to the incident of a matching occurrence.
    /// </summary>
    public static class AcceptOccurrenceResultType
    {
        public const int MainOccurrence = 0;
        public const int UseExistingIncident = 1;
        public const int CreateNewIncident = 2;
    }
}
