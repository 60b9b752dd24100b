/*
 * Serializable operation subclass with no fields of its own.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexDupingConcatenatedMatchOperation : VelvimexCycloneOperation
	{
   }
}
