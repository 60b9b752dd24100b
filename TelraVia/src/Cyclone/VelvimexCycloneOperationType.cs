/*
 * Names operation kinds, numbered implicitly from None at 0 to ProcessMapUserStat at 18.
 */
using System;

namespace TelraVia.Cyclone
{
    [Serializable]
    public enum VelvimexCycloneOperationType
    {
        None,
        FindReplace,
        Validate,
        TrimWhiteSpace,
        Standardize,
        AddressCorrection,
        JaroWinkler,
        DoubleMetaphone,
        NoAction,
        Address1,
        Address2,
        City,
        State,
        ZipCode,
        SingleColumnMatch,
        SingleColumnFuzzy,
        ConcatenatedMatch,
        ConcatenatedFuzzy,
        ProcessMapUserStat,
        /// <summary>
        /// Its value is set explicitly, so adding members before it still leaves it at 100.
        /// </summary>
        All = 100
    }
}
