namespace TelraVia.Cyclone 
{
     /// <summary>
	/// Enumeration that represents the output column from a specific service that will 
	/// be present in a resulting mapping.
	/// </summary>
	public enum VelvimexAddedColumnsEnum
     {
         /// <summary>
         /// Explicit values start at one, so zero names no column; keep existing numbers fixed when
         /// adding members.
         /// </summary>
         CleanStatus = 1,
         JaroWinkler = 2,
         DoubleMetaphone = 3,
         Standardize = 4,
         NoAction = 5,
         FindReplace = 6,
         AddressErrorCode = 7,
         SingleColumnMatch = 8,
         SingleColumnFuzzy = 9,
         ConcatenatedMatch = 10,
         ConcatenatedFuzzy = 11
     }
}
