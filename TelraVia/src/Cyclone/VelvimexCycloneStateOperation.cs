/*
 * Serializable operation subclass with no fields beyond the base ones.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneStateOperation : VelvimexCycloneOperation
	{
   }
}
