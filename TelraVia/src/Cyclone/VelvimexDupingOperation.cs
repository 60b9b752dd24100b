/*
 * Operation holding four input IDs for single-column and concatenated match and fuzzy steps, each
 * starting at 0.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexDupingOperation : VelvimexCycloneOperation
	{
      #region Public Fields
      public Int32 inputSingleColumnMatchID = 0;
      public Int32 inputSingleColumnFuzzyID = 0;
      public Int32 inputConcatenatedMatchID = 0;
      public Int32 inputConcatenatedFuzzyID = 0;
      #endregion Public Fields
	}
}
