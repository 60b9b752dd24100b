/*
 * Two explicit values; StandardizeValue, at 0, is the default-initialized value.
 */
namespace TelraVia.Cyclone
{
    [System.Serializable]
    public enum VelvimexDupingSingleColFuzzyGroupName
	{
        StandardizeValue = 0,
		MatchValue = 1
	}
}
