// Stand-in for the application's business objects: the occurrence business objects' own message texts.
namespace OblaVo.Bacchus.BusinessObjects.Occurrences
{
    /// <summary>Message texts of the occurrence business objects.</summary>
    public static class Strings
    {
        /// <summary>A user-defined list item with a display column needs its key value and its name ({0}: the display column).</summary>
        public const string SDynamicAndNameMandatory = "Enter the key value and the name, separated by a comma, for an item of a list displayed by {0}.";
    }
}
