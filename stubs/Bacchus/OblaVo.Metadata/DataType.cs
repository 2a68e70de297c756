// Stand-in for the application's business objects: the data types of the searchable fields.
namespace OblaVo.Metadata
{
    /// <summary>The data type of a field (decides the operators and the value editor of a search).</summary>
    public enum DataType
    {
        None = 0,
        String,
        Text,
        OneLine,
        AlphaString,
        Code,
        Number,
        Int,
        Double,
        Decimal,
        Currency,
        Date,
        DateTime,
        Boolean,
        Bool,
        YesNo,
        ReferenceNumber,
        VariableReference,
        DepartmentID,
        LookupList
    }
}
