// Stand-in for the host application's framework: the data types of described fields.
namespace OblaVo.Bacchus.Common.Windows.Core
{
    /// <summary>The type of a described field.</summary>
    public enum FieldDataType
    {
        String = 0,
        Numeric,
        Boolean,
        Date,
        DateTime,
        List
    }
}
