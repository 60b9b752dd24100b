/*
 * Names six value kinds, numbered implicitly 0 through 5 in declaration order.
 */
namespace TelraVia.Business.Interfaces.Analysis
{
    public enum ProcessMapUserStatDataType
    {
        ProcessMapUserStatInteger,
        ProcessMapUserStatDouble,
        ProcessMapUserStatLong,
        ProcessMapUserStatString,
        ProcessMapUserStatDate,
        ProcessMapUserStatBoolean
    }
}
