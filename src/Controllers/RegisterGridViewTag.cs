namespace OblaVo.Bacchus.Windows.Occurrences.Controllers
{
    /// <summary>
    /// Keys of the incident register's list view controllers. Each equals the matching
    /// <see cref="IncidentsViewType"/> value, so the register list, the default register setting
    /// and the controllers all use the same numbers.
    /// </summary>
    public static class RegisterGridViewTag
    {
        public const int Incidents = (int)IncidentsViewType.Incidents;
        public const int Stages = (int)IncidentsViewType.Stages;
        public const int Actions = (int)IncidentsViewType.Actions;
    }
}
