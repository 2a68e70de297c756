// Stand-in for the host application's framework: priorities of background work requests.
namespace OblaVo.CommonStructures
{
    /// <summary>How urgent a piece of background work is.</summary>
    public enum RequestPriority
    {
        Low = 0,
        FormBackgroundPriority = 1,
        Normal = 2,
        Medium = 3,
        Interactive = 4
    }
}
