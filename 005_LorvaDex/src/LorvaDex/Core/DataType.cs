/*
 * Value kinds a data item can carry, from Unknown at 0 to B64String at 12.
 */
namespace BrireTo.SDK.LorvaDex.Core
{
    public enum DataType
    {
        Unknown,
        Int,
        UInt,
        Float,
        FloatSeries,
        FloatWithFlags,
        String,
        ByteSeries,
        UIntSeries,
        Enumeration,
        UIntWithFlags,
        AnyDataSeries,
        B64String
    }
}
