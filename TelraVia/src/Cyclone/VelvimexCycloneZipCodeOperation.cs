/*
 * Serializable operation subclass carrying only the inherited base fields.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneZipCodeOperation : VelvimexCycloneOperation
	{
   }
}
