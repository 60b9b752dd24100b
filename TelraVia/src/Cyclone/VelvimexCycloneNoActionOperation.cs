/*
 * Serializable operation subclass with only the inherited base fields.
 */
namespace TelraVia.Cyclone
{
   using System;

   [Serializable]
   public class VelvimexCycloneNoActionOperation : VelvimexCycloneOperation
	{
   }
}
