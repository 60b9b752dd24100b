/*
 * Two explicit values; FromValue, at 0, is the default-initialized value.
 */
namespace TelraVia.Cyclone
{
    [System.Serializable]
    public enum VelvimexCycloneJaroWinklerComparisonSource
	{
		FromValue = 0,
		ToValue = 1
	}
}
