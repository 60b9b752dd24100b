using System;

namespace TelraVia.Cyclone
{
	/// <summary>
	/// Working record for one value as it passes through the cleansing and matching steps; each
	/// step fills its own group of fields.
	/// </summary>
	class VelvimexTempResult
	{
		#region constants
		/// <summary>
		/// Values intended for Status; Status starts empty until a step sets it.
		/// </summary>
		public const string ST_MODIFIED = "MODIFIED";
		public const string ST_VALID = "VALID";
		public const string ST_INVALID = "INVALID";
		#endregion constants

		#region class properties
		/// <summary>
		/// Strings start empty rather than null, so later steps can compare or concatenate them
		/// without null checks.
		/// </summary>
		public string OriginalValue = string.Empty;
		public string NewValue = string.Empty;
		/// <summary>
		/// Starts false, and the Is flags below start false too, so a step counts as applied only
		/// after it sets its own flag.
		/// </summary>
		public bool Modified = false;
		public string Status = string.Empty;
		// fields used for standardization step
		public double MatchValueStandardize = 0;
		public int StandardizeColumnID = 0;
		// fields used for jaro winkler step
		public string MatchValue = string.Empty;
		public string JaroWinklerGroupName = string.Empty;
		public double Score = 0;
		public bool IsJaroWinkler = false;
		public bool IsStandardize = false;
		// fields used for double metaphone step
		public string PrimaryMetaphone = string.Empty;
		public string SecondaryMetaphone = string.Empty;
		public bool IsDoubleMetaphone = false;
		public string modifiedFinRelValue = string.Empty;
		public bool IsFindReplace = false;
		// fields used for matching algorithms
		public int DuplicateCount = 0;
		public bool IsSingleColumnMatch = false;
		// fields used for Single column fuzzy matching
		public bool IsSingleColumnFuzzy = false;
		// field used for concatenated column match
		public bool IsConcatenatedColumnMatch = false;
		public int ConcatenatedOutputValue = 0;
		// field used for concatenated fuzzy matching
		public bool IsConcatenatedFuzzy = false;
		// used for storing final results
		public bool IsProcessMapUserStat = false;
		#endregion class properties
	}
}
