namespace OblaVo.Bacchus.Windows.Occurrences.DesignerUndo
{
    /// <summary>
    /// type of snapshot to save
    /// </summary>
    public enum SnapshotType
    {
        /// <summary>
        /// save everything - used for when layout changed
        /// </summary>
        LayoutChanged,

        /// <summary>
        /// number of fields added - used by incident designer
        /// </summary>
        FieldsAdded,

        /// <summary>
        /// number of fields removed - used by incident designer
        /// </summary>
        FieldsRemoved,

        /// <summary>
        /// properties of controls changed
        /// </summary>
        PropertiesChanged
    }
}
