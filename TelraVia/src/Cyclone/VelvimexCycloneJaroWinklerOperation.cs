/*
 * Operation holding a replacement type ID, a match threshold starting at 0.0, and enum settings
 * for comparison source and group name, which default to ToValue and StandardizeValue.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneJaroWinklerOperation : VelvimexCycloneOperation
	{
      #region Public Fields
      public Int32 ReplacementTypeID;
      public Double MatchThreshold = 0.0;
      public VelvimexCycloneJaroWinklerComparisonSource ComparisonSource = VelvimexCycloneJaroWinklerComparisonSource.ToValue;
		public VelvimexCycloneJaroWinklerGroupName StandardizeGroupName = VelvimexCycloneJaroWinklerGroupName.StandardizeValue;
		#endregion Public Fields
	}
}
