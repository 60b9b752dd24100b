/*
 * Operation holding a replacement type ID, a match threshold starting at 0.0 and a comparison
 * source defaulting to ToValue.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneStandardizeOperation : VelvimexCycloneOperation
	{
      #region Public Fields
      public Int32 ReplacementTypeID;
      public Double MatchThreshold = 0.0;
      public VelvimexCycloneStandardizeComparisonSource ComparisonSource = VelvimexCycloneStandardizeComparisonSource.ToValue;
      #endregion Public Fields
	}
}
