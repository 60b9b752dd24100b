/*
 * Names six kinds, numbered from None at 0 to DupingConcatenatedMap at 5.
 */
namespace TelraVia.Business.Interfaces.Analysis
{
    public enum VelvimexMapType
    {
        None,
        DataMap,
        ProcessMap,
        AddressMap,
        DupingSingleColumnMap,
        DupingConcatenatedMap
    }
}
