/*
 * Serializable operation subclass that adds no fields to the base operation.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneCityOperation : VelvimexCycloneOperation
	{
   }
}
