/*
 * Operation holding integer find pattern, replace pattern and group IDs; none has an initializer,
 * so each starts at 0.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneFindReplaceOperation : VelvimexCycloneOperation
	{
      #region Public Fields
      public Int32 FindPatternID;
      public Int32 ReplacePatternID;
	  public Int32 GroupID;
      #endregion Public Fields
	}
}
