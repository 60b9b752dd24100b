/*
 * Serializable operation subclass adding no fields to the base.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexDupingSingleColumnFuzzyOperation : VelvimexCycloneOperation
	{
   }
}
