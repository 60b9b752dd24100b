/*
 * Serializable operation subclass adding nothing to the base operation's fields.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneAddress2Operation : VelvimexCycloneOperation
	{
   }
}
