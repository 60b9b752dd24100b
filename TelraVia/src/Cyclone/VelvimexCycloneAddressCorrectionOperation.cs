/*
 * Serializable operation holding seven integer input IDs: first and last name, two street lines,
 * city, state and zip, each starting at 0.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneAddressCorrectionOperation : VelvimexCycloneOperation
	{
      #region Public Fields
      public Int32 inputAddresseeFNameID = 0;
      public Int32 inputAddresseeLNameID = 0;
      public Int32 inputStreetAddress1ID = 0;
      public Int32 inputStreetAddress2ID = 0;
      public Int32 inputCityID = 0;
      public Int32 inputStateID = 0;
      public Int32 inputZipID = 0;
      #endregion Public Fields
	}
}
