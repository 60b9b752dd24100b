/*
 * Two explicit values; Redirect, at 0, is the default-initialized value.
 */
namespace TelraVia.Cyclone
{
    [System.Serializable]
    public enum VelvimexCycloneValidationInvalidOutcomeAction
	{
        Redirect = 0,
        WriteToStatus = 1,
	}
}
