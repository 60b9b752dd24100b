/*
 * Names six value kinds, numbered 0 to 5 by declaration order.
 */
namespace TelraVia.Business.Interfaces.Analysis
{
    public enum UserStatDataType
    {
        UserStatInteger,
        UserStatDouble,
        UserStatLong,
        UserStatString,
        UserStatDate,
        UserStatBoolean
    }
}
