// Stand-in for the application's business objects: the kinds of folders.
namespace OblaVo.Bacchus.BusinessObjects.CoreCommon
{
    /// <summary>A "My" folder of chosen records, or a saved search.</summary>
    public enum FolderType
    {
        Virtual = 0,
        Search = 1
    }
}
