// Stand-in for the host application's framework: the field-management command IDs.
namespace OblaVo.Bacchus.CommandsCore.ListDetails
{
    /// <summary>Command IDs of the list/details field management.</summary>
    public static class ListDetailsCommands
    {
        public const CommandLogicID NewFieldCommand = CommandLogicID.OccurrencesManagement_FieldManagement_New;
        public const CommandLogicID EditFieldCommand = CommandLogicID.OccurrencesManagement_FieldManagement_Edit;
        public const CommandLogicID DeleteFieldCommand = CommandLogicID.OccurrencesManagement_FieldManagement_Delete;
        public const CommandLogicID ArchiveReinstateFieldCommand = CommandLogicID.OccurrencesManagement_FieldManagement_Archive;
        public const CommandLogicID ArchiveFieldCommand = CommandLogicID.ClientServicesManagement_FieldManagement_Archive;
        public const CommandLogicID ReinstateFieldCommand = CommandLogicID.SafetyManagement_FieldManagement_Archive;
    }
}
