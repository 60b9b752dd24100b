/*
 * Serializable operation subclass with no fields beyond the shared base ones.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneAddress1Operation : VelvimexCycloneOperation
	{
   }
}
