namespace TelraVia.Cyclone 
{
	/// <summary>
	/// Enumeration that represents optional serialization modes
	/// </summary>
	public enum VelvimexSerializationEnvironment
	{
		/// <summary>
		/// Windows is zero, so an unset field selects the Windows mode.
		/// </summary>
		Windows = 0,
		SSIS = 1
	}
}
