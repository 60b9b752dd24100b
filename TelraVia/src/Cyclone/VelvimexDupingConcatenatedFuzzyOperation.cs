/*
 * Operation holding a duping stand type ID, a match threshold starting at 0.0 and a comparison
 * source defaulting to ToValue.
 */
namespace TelraVia.Cyclone
{
	using System;

	[Serializable]
	public class VelvimexDupingConcatenatedFuzzyOperation : VelvimexCycloneOperation
	{
		public Int32 DupingStandTypeID;
		public Double MatchThreshold = 0.0;
		public VelvimexDupingConcatenatedFuzzyComparisonSource ComparisonSource = VelvimexDupingConcatenatedFuzzyComparisonSource.ToValue;
	}
}
