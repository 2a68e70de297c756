// Stand-in for the host application's framework: completion events of list fetch helpers.
namespace OblaVo.Bacchus.Core.Components
{
    /// <summary>A list fetch finished.</summary>
    public delegate void WorkCompleteHandler(object sender, Gael.Threading.WorkCompleteEventArgs args);

    /// <summary>A list fetch failed.</summary>
    public delegate void WorkExceptionHandler(object sender, Gael.Threading.WorkExceptionEventArgs args);
}
